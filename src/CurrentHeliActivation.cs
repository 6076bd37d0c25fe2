/*
 * Shows the helicopter saved under the HeliNum preference by activating one of five scene objects
 * when this component wakes.
 */
using UnityEngine;

public class CurrentHeliActivation : MonoBehaviour {
	public GameObject Appache;
	public GameObject Tiger;
	public GameObject Cobra;
	public GameObject Havoc;
	public GameObject Mi17;
	// Use this for initialization
	void Awake () {
		// A missing key gives 1 and activates Appache, a value outside 1 to 5 activates nothing,
		// and no object is ever deactivated here.
		int heliNum = PlayerPrefs.GetInt("HeliNum", 1);
		if(heliNum == 1)
		{
			Appache.SetActive(true);
		} else if(heliNum == 2) {
			Tiger.SetActive(true);
		} else if(heliNum == 3) {
			Cobra.SetActive(true);
		} else if(heliNum == 4) {
			Havoc.SetActive(true);
		} else if(heliNum == 5) {
			Mi17.SetActive(true);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
