/*
 * Eases the camera's local rotation toward angles scaled from player input, using the
 * accelerometer on Android and keyboard axes elsewhere. The input is not clamped, and an input of
 * 1 aims for 42 degrees of pitch and 70 of yaw.
 */
using UnityEngine;

public class CamController1 : MonoBehaviour {

	private  Vector3 rot , input;
	
	void Start () 
	{
		rot = transform.localEulerAngles;
	}
	
	void Update () 
	{
		input = Application.platform == RuntimePlatform.Android ? AccelerometerCalibrator.CalliberatedInput : new Vector3(Input.GetAxis("Horizontal"),Input.GetAxis("Vertical"),.0f);
		
		rot.x = Mathf.LerpAngle(rot.x,input.y*42,Time.deltaTime*1.75f);
		rot.y = Mathf.LerpAngle(rot.y,input.x*70,Time.deltaTime*1.5f);
		rot.z = Mathf.LerpAngle(rot.z,input.x*50,Time.deltaTime*1.5f);
		
		transform.localEulerAngles = rot;	
	}
		
}
