using UnityEngine;

public class DialogSounds : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnEnable()
    {
        AudioListener.pause = true;
    }
    void OnDisable()
    {
        AudioListener.pause = false;
    }
}
