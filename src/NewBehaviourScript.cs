using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Has no behaviour; attaching it changes nothing.
/// </summary>
public class NewBehaviourScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
}
