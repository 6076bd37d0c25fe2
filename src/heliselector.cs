using UnityEngine;

public class heliselector : MonoBehaviour {

	public GameObject[] helis ;
	int i ;

	// Use this for initialization
	void Awake () {
		i = PlayerPrefs.GetInt ("helinum", 0);
		helis [i].SetActive (true);
	}
	void Start()
	{i = 5 ;
	}
	// Update is called once per frame
	void Update () {
		
	}
}
