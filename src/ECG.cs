/*
 * Moves a pulse marker to the right and, every delay seconds, snaps its height to a random value,
 * giving a jagged trace only while A is held; the marker destroys itself after 10 seconds.
 */
using UnityEngine;

public class ECG : MonoBehaviour {
	float lastJump;
	public float delay, Lower_val, Upper_val,zMovementSpeed=5;
	// Use this for initialization
	void Start () {
		lastJump = Time.time;
		Destroy(gameObject, 10);
	}
	
	// Update is called once per frame
	void Update () {
        // With A released both limits are 0, so Random.Range(0, 0) returns 0 and the trace stays
        // flat.
        if (Input.GetKey(KeyCode.A))
        {
            Lower_val = -3;
            Upper_val = 3;
        }
        else { 
		Lower_val=0;
		Upper_val = 0;
        }
		transform.Translate(Vector3.right *Time.deltaTime *zMovementSpeed);
		if(Time.time > lastJump+delay){
			transform.position = new Vector3(transform.position.x, Random.Range(Lower_val, Upper_val), transform.position.z);
			lastJump = Time.time;
		}
		
	}
}
