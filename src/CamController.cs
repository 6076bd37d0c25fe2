/*
 * Tilts the camera and moves it along z from player input: calibrated accelerometer input on
 * Android, keyboard axes elsewhere. Rotation eases toward angles scaled from the clamped input.
 * While the jet is not landed, input beyond 0.35 on either axis pulls the camera back, and any
 * other input eases it back to its starting z.
 */
using UnityEngine;

public class CamController : MonoBehaviour {

	private	Vector3 rot, input;
	private float startZ;

	void Start () 
	{
		rot = transform.localEulerAngles;
		startZ = transform.localPosition.z;
	}
	
	void Update () 
	{				
		input = Application.platform == RuntimePlatform.Android ? AccelerometerCalibrator.CalliberatedInput : new Vector3(Input.GetAxis("Horizontal"),Input.GetAxis("Vertical"),.0f);
		
		// Android pitch is scaled by 1.6 before clamping, so a tilt of 0.5 becomes 0.8.
		if(Application.platform == RuntimePlatform.Android)
		input.y = input.y*1.6f;
		
		input.x = Mathf.Clamp(input.x,-1f,1f);
		input.y = Mathf.Clamp(input.y,-1f,1f);
			
		rot.x = Mathf.LerpAngle(rot.x,input.y*12f,Time.deltaTime*5);
		rot.y = Mathf.LerpAngle(rot.y,input.x*20,Time.deltaTime*1.5f);
		rot.z = Mathf.LerpAngle(rot.z,input.x*50,Time.deltaTime*1.5f);
		
		transform.localEulerAngles = rot;	
		if(!JetController.Landed)
		{
			if(input.y>=0.35f || input.y<=-0.35f || input.x>=0.35f || input.x<=-0.35f)
			{
					// Pulling back stops once z reaches -20, which sets how far back the camera
					// can go.
					if(transform.localPosition.z>-20f)
			transform.localPosition= new Vector3(transform.localPosition.x,transform.localPosition.y,Mathf.Lerp(transform.localPosition.z,transform.localPosition.z-2f,Time.deltaTime*3f));	
			}
			
			else if(input.y<0.35f || input.y>-0.35f || input.x<0.35f || input.x>-0.35f)
			{
			transform.localPosition= new Vector3(transform.localPosition.x,transform.localPosition.y,Mathf.Lerp(transform.localPosition.z,startZ,Time.deltaTime*3f));	
			}
		}

	}
		
}
