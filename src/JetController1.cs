/*
 * Keeps the aircraft inside a box instead of flying it forward. Input is built and clamped the
 * same way as in JetController, and drives the pitch, roll, stabilizer and control-surface angles.
 * It also slides the local position sideways and vertically, limited to LowerX..UpperX and
 * LowerY..UpperY. For an object tagged Player, Start also schedules random rolls that clear
 * themselves after 3 seconds. Start and Update use stablizers, both ailerons and Radr without null
 * checks, so these must be assigned.
 */
using UnityEngine;

public class JetController1 : MonoBehaviour {

	/// <summary>
	/// Cached starting angles. Update eases them and writes them back as absolute angles.
	/// </summary>
	Vector3 rot,srot;
	Vector3 input;

	public  Texture roll;
	public float UpperY;
	public float LowerY;
	public float UpperX;
	public float LowerX;
	public float speedmin;
	public float speedmax;



	public Transform stablizers;
	public Transform stablizers1;
	public Animator F16;
	public Transform LeftAlliron;
	public Transform RightAlliron;
	Vector3 LArot;
	Vector3 RArot;
	public Transform Radr;
	public Transform Radr2;
	Vector3 RadrRot;
	Vector3 RadrRot2;
	public Transform joystick;
	//For SWIPE
	Vector2 Mag = new Vector2();
	Vector2 Previous = new Vector2();
	Vector2 Current = new Vector2();

	void Start () {

		// With no second rudder assigned, both rudder writes go to Radr.
		if (Radr2 == null) {
			Radr2 = Radr;
		}
		rot = transform.localEulerAngles;
		srot = stablizers.localEulerAngles;
		LArot = LeftAlliron.localEulerAngles;
		RArot = RightAlliron.localEulerAngles;
		RadrRot = Radr.localEulerAngles;
		RadrRot2 = Radr2.localEulerAngles;
		
		//---Swipe----
		
		TouchHandler.stimulateMouseTouches = true;
		TouchHandler.SharedHandler().onTouchesBegin += Begin2;
		TouchHandler.SharedHandler().onTouchesEnded += Ended2;
		TouchHandler.SharedHandler().onTouchesCancelled += Cancelled2;
		TouchHandler.SharedHandler().onTouchesMoved += Moved2;
		TouchHandler.SharedHandler().onTouchesStationary += Stationary2;
		// Calibration runs once now and again after 0.5 seconds.
		Invoke ("callib" , 0.5f);
		AccelerometerCalibrator.Calliberate();
		if(gameObject.tag == "Player"){
			// The first roll comes after 10 seconds. The repeat interval is picked once by the int
			// overload of Random.Range, giving 10 to 14 seconds, and stays fixed for the object's
			// lifetime.
			InvokeRepeating("Rolling",10f,Random.Range(10,15));
		}
	}
	void Rolling(){
		// The int overload of Random.Range excludes the maximum, so dir is 0 or 1 with equal odds.
		int dir = Random.Range(0,2);
		if(dir == 0){
			F16.SetBool("MultirolingN", false);
			F16.SetBool("Multiroling", true);
		}else{
			F16.SetBool("MultirolingN", true);
			F16.SetBool("Multiroling", false);
		}
		Invoke ("ResetAnimator",3f);
	}
	//----Swipe-----
	void Begin2(int fid, Vector2 pos)
	{
		Mag = Vector2.zero;
		Previous = pos;
	}
	
	void Ended2(int fid, Vector2 pos)
	{
		Invoke("ResetAnimator",1.5f);
		Mag = Vector2.zero;
	}
	void Cancelled2(int fid, Vector2 pos)
	{
		Invoke("ResetAnimator",1.5f);
		Mag = Vector2.zero;
	}
	void Moved2(int fid, Vector2 pos)
	{
		if (Input.GetButton ("Fire1")) {
			Current = pos;
			
			
			if (Current.x > Previous.x && Mag.x > 30f) {
				
			}
			if (Current.x < Previous.x && Mag.x < -30f) {
			}
			if (Current.y > Previous.y) {
			}
			if (Current.y < Previous.y) {
			}
			// Accumulates swipe movement after the direction checks, as in JetController.
			Mag += Current - Previous;
			Previous = Current;
		}
	}
	void Stationary2(int fid, Vector2 pos)
	{
		Invoke("ResetAnimator",1.5f);
		Mag = Vector2.zero;
	}
	
	void OnDestroy()
	{	
		TouchHandler.SharedHandler().onTouchesBegin -= Begin2;
		TouchHandler.SharedHandler().onTouchesEnded -= Ended2;
		TouchHandler.SharedHandler().onTouchesCancelled -= Cancelled2;
		TouchHandler.SharedHandler().onTouchesMoved -= Moved2;
		TouchHandler.SharedHandler().onTouchesStationary -= Stationary2;
	}
	void ResetAnimator()
	{
		F16.SetBool("Multiroling", false);
		F16.SetBool("MultirolingN", false);
		
	}

	void Update () {
		// The factor of 4 makes small tilts saturate: a tilt of 0.25 already reaches 1 after
		// clamping.
		input = Application.platform == RuntimePlatform.Android ?
						AccelerometerCalibrator.CalliberatedInput*4 :
						new Vector3 (Input.GetAxis ("Horizontal"), Input.GetAxis ("Vertical"), 0);

		if (joystick) {
			input += new Vector3 (joystick.gameObject.GetComponent<Joystick>().position.x, joystick.gameObject.GetComponent<Joystick>().position.y,0);
		}
		input.x = Mathf.Clamp (input.x, -1,1);
		input.y = Mathf.Clamp (input.y, -1,1);

		// Pitch eases toward input.y*50 at deltaTime, and roll toward input.x*-45 at twice that
		// rate.
		rot.x = Mathf.LerpAngle (rot.x, input.y*50, Time.deltaTime * 1f );
		rot.z = Mathf.LerpAngle (rot.z, input.x * -45, Time.deltaTime * 2f);
		if (input.x != 0f ) {
			
		}
		transform.localEulerAngles = rot;
		
		
		srot.x = Mathf.LerpAngle (srot.x, -input.y * 40, Time.deltaTime * 1.5f );
		stablizers.localEulerAngles = srot;
		if (stablizers1 != null) {
						stablizers1.localEulerAngles = srot;
						
				}
		if (input.x > 0f) {
			LArot.x = Mathf.LerpAngle (LArot.x, input.x*45, Time.deltaTime * 1.5f );
			RArot.x = Mathf.LerpAngle (RArot.x, -input.x*45, Time.deltaTime * 1.5f );
			RadrRot.y = Mathf.LerpAngle (RadrRot.y, -input.x*40, Time.deltaTime * 1.5f );
			RadrRot2.y = Mathf.LerpAngle (RadrRot2.y, -input.x*40, Time.deltaTime * 1.5f );
		}
		else if (input.x < 0f) {
			LArot.x = Mathf.LerpAngle (LArot.x, input.x*45, Time.deltaTime * 1.5f );
			RArot.x = Mathf.LerpAngle (RArot.x, -input.x*45, Time.deltaTime * 1.5f );
			RadrRot.y = Mathf.LerpAngle (RadrRot.y, -input.x*40, Time.deltaTime * 1.5f );
			RadrRot2.y = Mathf.LerpAngle (RadrRot2.y, -input.x*40, Time.deltaTime * 1.5f );
		}else{
			LArot.x = Mathf.LerpAngle (LArot.x, 0, Time.deltaTime * 1.5f );
			RArot.x = Mathf.LerpAngle (RArot.x, 0, Time.deltaTime * 1.5f );
			RadrRot.y = Mathf.LerpAngle (RadrRot.y, 0, Time.deltaTime * 1.5f );
			RadrRot2.y = Mathf.LerpAngle (RadrRot2.y, 0, Time.deltaTime * 1.5f );
		}
		LeftAlliron.localEulerAngles = LArot;
		RightAlliron.localEulerAngles = RArot;
		Radr.localEulerAngles = RadrRot;
		Radr2.localEulerAngles = RadrRot2;


		if (input.x != 0f) {
						// Sideways motion is 75 units per second at full input, and only while x
						// is inside its bounds. Translate moves along the rolled local axis, so y
						// is put back afterwards to keep the move sideways.
						if (transform.localPosition.x >= LowerX) {
				if (transform.localPosition.x <= UpperX) {
					float lPos =  transform.localPosition.y;
					transform.Translate (Vector3.right * input.x * Time.deltaTime * 75);
					transform.localPosition = new Vector3(transform.localPosition.x,lPos, transform.localPosition.z);
							}
			}
		}
		if (input.y != 0f) {
						
				// Positive input.y moves the aircraft down at 25 units per second. x is restored
				// the same way after the Translate.
				if (transform.localPosition.y >= LowerY) {
						if (transform.localPosition.y <= UpperY) {
							float lPos =  transform.localPosition.x;
								transform.Translate (Vector3.down * input.y * Time.deltaTime * 25);
							transform.localPosition = new Vector3(lPos,transform.localPosition.y, transform.localPosition.z);
								}
				}
		}
				
		// X is clamped exactly to its bound. That value still passes the >= and <= checks above,
		// so movement back inward works on the next frame.
		if (transform.localPosition.x <= LowerX) {
				transform.localPosition = new Vector3(LowerX,transform.localPosition.y, transform.localPosition.z);
		}
		if (transform.localPosition.x >= UpperX) {
			transform.localPosition = new Vector3(UpperX,transform.localPosition.y, transform.localPosition.z);
		}
		// Y is set 0.1 inside the bound rather than onto it.
		if (transform.localPosition.y <= LowerY) {
						transform.localPosition = new Vector3(transform.localPosition.x, LowerY + 0.1f, transform.localPosition.z);
				} else if (transform.localPosition.y >= UpperY) {
						transform.localPosition = new Vector3(transform.localPosition.x, UpperY - 0.1f, transform.localPosition.z);
				}

	}

	void OnCollisionEnter(Collision col) {

	}

	void OnCollisionExit() {

	}

	void OnGUI()
	{
	
	}
	void callib()
	{
		AccelerometerCalibrator.Calliberate();
	}
}
