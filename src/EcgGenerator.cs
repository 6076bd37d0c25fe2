using UnityEngine;

public class EcgGenerator : MonoBehaviour {

	public GameObject EcgPulse;
	// Use this for initialization
	void Start () {
		InvokeRepeating("Gen",0,6);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void Gen()
	{
		Instantiate(EcgPulse, transform.position, Quaternion.identity);
	}
}
