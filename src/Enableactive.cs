using UnityEngine;

public class Enableactive : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public GameObject Bg,title;
	void OnEnable()
	{
		Bg.SetActive(false);
		if(title)title.SetActive(false);
	}
	void OnDisable()
	{
		if(Bg)Bg.SetActive(true);
		if(title)title.SetActive(true);
	}
}
