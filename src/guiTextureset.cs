/*
 * Awake scales the GUITexture inset by Screen.height/470 and centers it: at a height of 940, a
 * 100x50 inset becomes 200x100 at (-100,-50).
 */
using UnityEngine;

public class guiTextureset : MonoBehaviour {

	void Awake () {
	
		Rect input = this.GetComponent<GUITexture>().pixelInset;
	
		input.width *= Screen.height/470f;
		input.height *= Screen.height/470f;
	
		input.x = -input.width/2;  
		input.y = -input.height/2;
		  
		this.GetComponent<GUITexture>().pixelInset = input;
	
	
	
	}
	
	void Start () {
	}
	void Update () {
	
	}
}
