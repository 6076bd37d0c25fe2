/*
 * Each frame after other updates, eases this object's rotation toward player_homove_parent's per
 * axis using LerpAngle, faster on x and z than on y.
 */
using UnityEngine;

public class turning : MonoBehaviour

{
    
	public GameObject player_homove_parent;

	void Start () 
	{
		
	}

	void LateUpdate ()
	{
		transform.eulerAngles=new Vector3(Mathf.LerpAngle (transform.eulerAngles.x, player_homove_parent.transform.eulerAngles.x, 6f*Time.deltaTime),Mathf.LerpAngle (transform.eulerAngles.y, player_homove_parent.transform.eulerAngles.y, 4f*Time.deltaTime),Mathf.LerpAngle (transform.eulerAngles.z, player_homove_parent.transform.eulerAngles.z, 6f*Time.deltaTime));
	}

    
}
