/*
 * Toggles the player's flight controls and engine effects together from one button handler.
 */
using UnityEngine;

public class EngineController : MonoBehaviour {

	public GameObject slider,Brake;
	public JetController jc;
	public GameObject EngineThrust,WingLine1,WingLine2;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void Engine()
	{
		// The slider's state picks the direction: when it is inactive in the hierarchy, including
		// when a parent is hidden, every object is shown and jc enabled; otherwise all are hidden
		// and jc disabled.
		if(!slider.activeInHierarchy)
		{
			slider.SetActive(true);
			Brake.SetActive(true);
			jc.enabled = true;
            EngineThrust.SetActive(true);
            WingLine1.SetActive(true);
            WingLine2.SetActive(true);
        }
        else
		{
            slider.SetActive(false);
			Brake.SetActive(false);
			jc.enabled = false;
            EngineThrust.SetActive(false);
            WingLine1.SetActive(false);
            WingLine2.SetActive(false);
        }
	}
}
