using UnityEngine;

public class translation : MonoBehaviour 
{

	public Animator x;

	void Start()
	{
		Invoke ("StartMultiroll", 2f);
	}

	// Update is called once per frame
	void Update () {
		transform.Translate (Vector3.forward * Time.deltaTime*50f);
	}

	void StartMultiroll()
	{
		x.SetBool ("Multiroling",true);
        }
}
