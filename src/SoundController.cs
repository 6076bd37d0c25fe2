using UnityEngine;
using UnityEngine.UI;

public class SoundController : MonoBehaviour {

	// Use this for initialization
	
		void Awake(){
				// Volume comes from "sound", which is 0 when never saved.
				if (GetComponent <AudioSource> ()) {
				GetComponent<AudioSource>().volume=PlayerPrefs.GetFloat("sound");
				}
		}

		void Start () {

		}
		
		// Update is called once per frame
		void Update () {
	
		}
}
