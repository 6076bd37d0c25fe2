/*
 * Spins its transform every frame by speed degrees per second about one axis: z when z is set,
 * else x when x is set, else y.
 */
using UnityEngine;

public class TigerRotorRotation : MonoBehaviour {

	public int speed;
	public bool x,y,z;
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (z) 
			transform.Rotate (0f, 0f, Time.deltaTime * speed);

		else if(x)
			transform.Rotate (Time.deltaTime * speed, 0f, 0f);
		else
			transform.Rotate (0f, Time.deltaTime * speed, 0f);
	}
}
