using UnityEngine;

public class pause_EnableAcrtive : MonoBehaviour {

    public GameObject Bg;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Runs on every activation, not once, so Bg is hidden again each time.
    /// </summary>
    void OnEnable()
    {
        Bg.SetActive(false);
        gui1.paused = false;
    }
}
