/*
 * While this object is enabled, the radar on the object tagged "Player" is switched off, and it
 * comes back on when this object is disabled.
 */
using UnityEngine;

public class RadarDisable : MonoBehaviour {

	private RadarSystem rd;

	// Use this for initialization
	void Start () {
		if (GameObject.FindGameObjectWithTag ("Player") != null) {
			rd = GameObject.FindGameObjectWithTag ("Player").GetComponent<RadarSystem> ();
				}
		}

	void OnEnable(){
		if (GameObject.FindGameObjectWithTag ("Player") != null) {
			rd = GameObject.FindGameObjectWithTag ("Player").GetComponent<RadarSystem> ();
			rd.enabled=false;
		}
	}

	void OnDisable(){
		// rd is null when no Player was found, so nothing is re-enabled.
		if (rd != null) {
				rd.enabled = true;
		}
	}

	// Update is called once per frame
		void Update () {
	
		}
}
