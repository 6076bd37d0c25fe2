using UnityEngine;

public class loader : MonoBehaviour {

	// Use this for initialization
	void Start () {
	print("before");
	// After four seconds, loads Scene_3Menu by name, which must be in the build.
	Invoke("openScene",4f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void openScene(){
	print("afterloading");
	Application.LoadLevel("Scene_3Menu");
	}
	
}
