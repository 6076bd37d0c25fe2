using UnityEngine;

public class LevelSoundmanger : MonoBehaviour {

	public AudioSource[] Soundaudio;
	public float[] Soun;
	private float musicVolumeTemp;

	// Use this for initialization
	void Start () {
		for(int i=0;i< Soundaudio.Length;i++){
			Soun[i] = Soundaudio[i].GetComponent<AudioSource>().volume;
		}
		for(int i=0;i< Soundaudio.Length;i++){
			Soundaudio[i].GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat ("sound");
		}
	}
	// Update is called once per frame
	void Update () {
	
	}
}
