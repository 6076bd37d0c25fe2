using UnityEngine;

public class Disable : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}
    void OnDisable()
    {
        gameObject.GetComponent<UnityEngine.UI.Image>().fillAmount = 1f;
    }
}
