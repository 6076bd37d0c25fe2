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
		// z wins over x. Rotation is about y only when neither is set. speed is in degrees per
		// second.
		if (z) 
			base.transform.Rotate (0f, 0f, Time.deltaTime * (float)this.speed);

		else if(x)
			base.transform.Rotate (Time.deltaTime * (float)this.speed, 0f, 0f);
		else
			base.transform.Rotate (0f, Time.deltaTime * (float)this.speed, 0f);
	}
}
