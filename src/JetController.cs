/*
 * Flies the aircraft each frame. Update reads tilt or axis input plus an optional on-screen
 * joystick and clamps it to [-1,1]. It eases the pitch, yaw and roll held in rot, moves the
 * aircraft forward by sp, and swings the control surfaces from the same input. A Landed state
 * levels the aircraft, allows braking and ends once sp passes 400. LateUpdate then refreshes the
 * speed and height text, drives the engine particles from the throttle slider, and shows or hides
 * the landing gear button. Touch swipes and the g key set the animator's roll bools, and
 * ResetAnimator clears them. Start must cache the starting angles before Update, because every
 * angle field is written back as an absolute value.
 */
using UnityEngine;
public class JetController : MonoBehaviour
{
	/// <summary>
	/// Pitch (x), yaw (y) and roll (z) that Update eases and then writes in full to
	/// localEulerAngles each frame. Start seeds it from the transform.
	/// </summary>
	public Vector3 rot;
	/// <summary>
	/// Seeded from stablizers in Start. Only x is driven, and the result is applied to stablizers1.
	/// </summary>
	Vector3  srot;
	Vector3 input;
	public float updownSensitivity = 10f ;
	public Texture roll;
	public float UpperY;
	public float LowerY;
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
	/// <summary>
	/// Forward speed. It is shown with a KN suffix and moves the aircraft 0.2*sp units per second.
	/// LateUpdate raises it to speedmin whenever it falls to or below that value.
	/// </summary>
	public float sp = 0f;
	public UnityEngine.UI.Slider Throtle;
	/// <summary>
	/// Static, so the value is shared by every instance and is not reset by Start before
	/// LandingMechanism reads it.
	/// </summary>
	public static bool Landed;
	bool Brake;
	public GameObject Brks;
	public ParticleSystem EngineThrust;
	public ParticleSystem EngineThrust2;


	public UnityEngine.UI.Text  heightText;
	public UnityEngine.UI.Text  SpeedText;
	public GameObject Ftire;
	public GameObject Rtire;
	public GameObject Ltire;
	public GameObject LandGear;
	public GameObject LandGearButton;
	public UnityEngine.UI.Image LGtext;
	public AudioSource LandingGearSound;
	public bool AirStart;
	/// <summary>
	/// Running total of swipe movement since the last touch begin. It is zeroed on begin, end,
	/// cancel and stationary events.
	/// </summary>
	private	Vector2 Mag = new Vector2();
	private Vector2 Previous = new Vector2();
	private	Vector2 Current = new Vector2();
	public GameObject FireButton;
	public GameObject Boost;
	/// <summary>
	/// True while the gear is retracted. LateUpdate reads it to choose the Boost visibility and the
	/// LGtext position.
	/// </summary>
	bool LandngGearup;
	void Start()
	{
		AirStart = true;
		Throtle.normalizedValue = 0.9f;
		// Toggles the gear from its current state. It runs before Landed is assigned below, so it
		// sees whatever value Landed already held.
		LandingMechanism();
		if (AirStart){
			Landed = false;
		}
		else{
			Landed = true;
		}
		// Runs AccelerometerCalibrator.Calliberate one second after Start.
		Invoke ("calliberate" , 1f);
		rot = transform.localEulerAngles;
		if (stablizers) {
			srot = stablizers.localEulerAngles;
		}
		if (LeftAlliron) {
			LArot = LeftAlliron.localEulerAngles;
		}
		if (RightAlliron) {
			RArot = RightAlliron.localEulerAngles;
		}
		if (Radr) {
			RadrRot = Radr.localEulerAngles;
		}
		if (Radr2) {
			RadrRot2 = Radr2.localEulerAngles;
		}
		
		//---Swipe----
		
		TouchHandler.stimulateMouseTouches = true;
		// Each subscription here has a matching removal in OnDestroy, so the shared handler stops
		// calling this object once it is gone.
		TouchHandler.SharedHandler().onTouchesBegin += Begin2;
		TouchHandler.SharedHandler().onTouchesEnded += Ended2;
		TouchHandler.SharedHandler().onTouchesCancelled += Cancelled2;
		TouchHandler.SharedHandler().onTouchesMoved += Moved2;
		TouchHandler.SharedHandler().onTouchesStationary += Stationary2;
		// Reads the gear state that LandingMechanism just left behind.
		if(LandGear.activeInHierarchy){
			LandngGearup = false;
		}
		else{
			LandngGearup = true;
		}
	}
	
	//----Swipe-----
	void Begin2(int fid, Vector2 pos)
	{
		Mag = Vector2.zero;
		Previous = pos;
	}
	
	void Ended2(int fid, Vector2 pos)
	{
		// Clears both roll bools 1.5 seconds after the finger lifts.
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
		// Swipe rolls only work while Fire1 is held and the aircraft is above height 40.
		if (Input.GetButton ("Fire1")) {
			if (transform.position.y > 40){
				Current = pos;
				
				// The test uses Mag from before this event. Take steady 30-pixel moves to the
				// right: Mag reads 0, 30, 60 and 90 on the first four events, so the roll starts
				// on the fifth event, when Mag is 120.
				if (Current.x > Previous.x && Mag.x > 90f) {
					
					F16.SetBool("MultirolingN", false);
					F16.SetBool("Multiroling", true);
					
					
				}
				if (Current.x < Previous.x && Mag.x < -90f) {
					F16.SetBool("Multiroling", false);
					F16.SetBool("MultirolingN", true);
					
				}
				if (Current.y > Previous.y) {
				}
				if (Current.y < Previous.y) {
				}
				// Accumulating after the tests means each event is judged on the movement up to
				// the previous one.
				Mag += Current - Previous;
				Previous = Current;
			}
		}
	}
	void Stationary2(int fid, Vector2 pos)
	{
		Invoke("ResetAnimator",1.5f);
		Mag = Vector2.zero;
	}
	void ResetAnimator()
	{
		F16.SetBool("Multiroling", false);
		F16.SetBool("MultirolingN", false);
	}
	void OnDestroy()
	{	
		TouchHandler.SharedHandler().onTouchesBegin -= Begin2;
		TouchHandler.SharedHandler().onTouchesEnded -= Ended2;
		TouchHandler.SharedHandler().onTouchesCancelled -= Cancelled2;
		TouchHandler.SharedHandler().onTouchesMoved -= Moved2;
		TouchHandler.SharedHandler().onTouchesStationary -= Stationary2;
	}
	void odee()
	{
	}
	void LateUpdate()
	{
		
		if (sp <= speedmin) {
			sp = speedmin;
		}
		
		// The int cast truncates, so an sp of 512.7 is shown as "512KN".
		SpeedText.text = ((int)sp).ToString() + "KN";
		heightText.text = ((int)transform.position.y).ToString()+ "ft";
		
		// Particle size runs from 8 at zero throttle to 14 at full throttle.
		EngineThrust.startSize = Throtle.normalizedValue * 6 + 8;
		// The array is sized to the current live count on every frame.
		ParticleSystem.Particle[] particleArray = new ParticleSystem.Particle[EngineThrust.particleCount];
		int count = EngineThrust.GetParticles(particleArray);
		for (int i = 0; i < count; i++){
			ParticleSystem.Particle particle = particleArray[i];
			// Every live particle gets a z velocity of -12 times the throttle, for example -10.8
			// at 0.9. This overwrites the velocity each frame.
			float val = (Throtle.normalizedValue * 100 * 0.12f) * -1;
			particle.velocity = new Vector3(0,0,val);
			particleArray[i] = particle;
		}
		EngineThrust.SetParticles(particleArray, count);
		// The second emitter is optional and gets the same treatment as the first.
		if(EngineThrust2 != null){
			EngineThrust2.startSize = Throtle.normalizedValue * 6 + 8;
			ParticleSystem.Particle[] particleArray1 = new ParticleSystem.Particle[EngineThrust2.particleCount];
			int count1 = EngineThrust2.GetParticles(particleArray1);
			for (int i = 0; i < count1; i++){
				ParticleSystem.Particle particle = particleArray1[i];
				float val = (Throtle.normalizedValue * 100 * 0.12f) * -1;
				particle.velocity = new Vector3(0,0,val);
				particleArray1[i] = particle;
			}
			EngineThrust2.SetParticles(particleArray1, count1);
		}
		// With the gear down, Boost is hidden and LGtext is moved to y -60. With the gear up,
		// Boost is shown and LGtext sits at y 20.
		if(!LandngGearup){
			if(Boost){
				Boost.SetActive(false);
			}
			if(LGtext != null){
				LGtext.rectTransform.localPosition = new Vector3(LGtext.rectTransform.localPosition.x,-60f,LGtext.rectTransform.localPosition.z);
			}
		}
		else{
			if(LGtext != null){
				LGtext.rectTransform.localPosition = new Vector3(LGtext.rectTransform.localPosition.x,20f,LGtext.rectTransform.localPosition.z);
			}
			if(Boost){
				Boost.SetActive(true);
			}
		}
		// While airborne below height 60, the button is hidden under height 10 with the gear down
		// and shown otherwise. Above 60 with the gear down, the button keeps its current state.
		// Every other case hides it, including landed, gear up above 60, and exactly y 60.
		if (transform.position.y < 60 && Landed == false)
		{
			if(transform.position.y < 10 && LandGear.activeInHierarchy){
				LandGearButton.SetActive(false) ;
				
				
			}
			else{
				LandGearButton.SetActive(true) ;
				
				
			}
		}
		else if (transform.position.y > 60 && LandGear.activeInHierarchy== true)
		{
		}
		else
		{
			LandGearButton.SetActive(false) ;
			
			
		}
		
		
	}
	void Update()
	{
		// The floor clamp applies only while airborne. Both clamps put the aircraft 0.1 inside the
		// limit.
		if (transform.position.y <= LowerY && Landed == false) {
			transform.position = new Vector3(transform.position.x, LowerY + 0.1f, transform.position.z);
		}
		if (transform.position.y >= UpperY) {
			transform.position = new Vector3(transform.position.x, UpperY -0.1f, transform.position.z);
		}
		
		// On Android the calibrated accelerometer input is scaled by 1.3. Other platforms use the
		// Horizontal and Vertical axes.
		input = Application.platform == RuntimePlatform.Android ?
			AccelerometerCalibrator.CalliberatedInput  * 1.3f :
				new Vector3 (Input.GetAxis ("Horizontal"), Input.GetAxis ("Vertical"), 0);
		
		if (joystick) {
			input += new Vector3 (joystick.gameObject.GetComponent<Joystick>().position.x, joystick.gameObject.GetComponent<Joystick>().position.y,0);
		}
		// Above height 25, nose-down tilt on Android is multiplied by 1.6 before clamping, so -0.5
		// becomes -0.8.
		if(Application.platform == RuntimePlatform.Android){
			if(input.y < 0){
				if(this.transform.position.y > 25){
					input.y = input.y * 1.6f;
				}
			}
		}
		// Clamping after all the sums keeps joystick plus tilt within [-1,1].
		input.x = Mathf.Clamp (input.x, -1,1);
		input.y = Mathf.Clamp (input.y, -1,1);
		
		if (!Landed) {
			// The pitch target is input.y*80 below speed 600 and input.y*60 at or above it, eased
			// at 0.3*deltaTime.
			if(sp < 600){
				rot.x = Mathf.LerpAngle (rot.x, input.y*80, Time.deltaTime  * 0.3f);
			}else{
				rot.x = Mathf.LerpAngle (rot.x, input.y*60, Time.deltaTime  * 0.3f);
			}
			
			// The roll target is input.x*-45 degrees, eased at 0.75*deltaTime.
			rot.z = Mathf.LerpAngle (rot.z, input.x * -45, Time.deltaTime * 0.75f);	
		}
		if (input.x != 0f ) {
			if (!Landed) {
				// The target is offset from the current rot.y, so the heading keeps turning for as
				// long as input.x is nonzero instead of settling. Turning is slower on the ground.
				rot.y = Mathf.LerpAngle (rot.y, input.x*40*updownSensitivity + rot.y, Time.deltaTime*2f);
			}
			else{
				rot.y = Mathf.LerpAngle (rot.y, input.x*30*updownSensitivity + rot.y, Time.deltaTime*0.5f);
				
			}
			
		}
		if (!Landed) {
			// Above 0.4 throttle, sp eases toward speedmax times the throttle and drag eases
			// toward 50. At or below 0.4, drag eases toward 2 and the target gains
			// Mathf.Lerp(200,0,dt*7), which is 172 at dt 0.02.
			if(Throtle.normalizedValue > 0.4f)
			{
				sp = Mathf.Lerp (sp, speedmax*Throtle.normalizedValue , Time.deltaTime * 0.05f);
				GetComponent<Rigidbody>().drag = Mathf.Lerp(GetComponent<Rigidbody>().drag, 50, Time.deltaTime);
			}
			else{
				sp = Mathf.Lerp (sp, speedmax*Throtle.normalizedValue + Mathf.Lerp(200, 0, Time.deltaTime *7) , Time.deltaTime * 0.05f);
				GetComponent<Rigidbody>().drag = Mathf.Lerp(GetComponent<Rigidbody>().drag, 2, Time.deltaTime);
				
			}	
			
			FireButton.SetActive(true);
		}
		else {
			// On the ground, pitch and roll level toward 0.
			rot.x = Mathf.LerpAngle (rot.x, 0, Time.deltaTime);
			rot.z = Mathf.LerpAngle (rot.z, 0, Time.deltaTime);
			Brks.SetActive(true);
			
			// A slow coast-down that applies on every landed frame.
			sp = Mathf.Lerp (sp, 0, Time.deltaTime * 0.0005f);
			// Brake, set by StartBrake and StopBrake, takes precedence over the throttle.
			if(Brake){
				sp = Mathf.Lerp (sp, 0, Time.deltaTime * 0.4f);
			}
			else if(Throtle.normalizedValue > 0.05f)
			{
				sp = Mathf.Lerp (sp, speedmax*Throtle.normalizedValue , Time.deltaTime * 0.05f);
				// Taking off needs sp above 400. Crossing it clears Landed and hides the brake
				// object.
				if(sp > 400){
					Landed = false;
					Brks.SetActive(false);
				}
			}	
			
			FireButton.SetActive(false);
		}
		// Pitch follows the slider's raw value plus 0.3, not its normalized value.
		GetComponent<AudioSource>().pitch = Throtle.value + 0.3f;
		// Translate uses local space, which still holds last frame's rotation, because rot is
		// applied on the next line.
		transform.Translate (Vector3.forward * Time.deltaTime *0.2f * sp);
		transform.localEulerAngles = rot;
		
		// The stabilizer deflects opposite to the pitch input by up to 40 degrees.
		srot.x = Mathf.LerpAngle (srot.x, -input.y * 40, Time.deltaTime * 1.5f );
		if (stablizers1) {
			stablizers1.localEulerAngles = srot;
			
		}
		// The two ailerons deflect in opposite directions by up to 45 degrees, and both rudders by
		// input.x*-40. All of them ease back to 0 when input.x is zero.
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
		if (LeftAlliron) {
			LeftAlliron.localEulerAngles = LArot;
		}
		if (RightAlliron) {
			
			RightAlliron.localEulerAngles = RArot;
		}
		if (Radr) {
			Radr.localEulerAngles = RadrRot;
		}
		if (Radr2) {
			Radr2.localEulerAngles = RadrRot2;
		}
		
		// Holding g rolls the aircraft in the direction of input.x, with zero counted as positive.
		// Releasing g clears both roll bools.
		if(Input.GetKey("g") && input.x >= 0f ){
			F16.SetBool ("MultirolingN",false);
			F16.SetBool ("Multiroling", true);
		}else if(Input.GetKey("g") && input.x < 0f ){
			F16.SetBool ("Multiroling", false);
			F16.SetBool ("MultirolingN", true);
		}else if(Input.GetKeyUp("g")){
			F16.SetBool ("Multiroling", false);
			F16.SetBool ("MultirolingN", false);
		}
	}
	
	void OnCollisionEnter(Collision col) {
	}
	void OnCollisionExit() {
	}
	
	/// <summary>
	/// Sets the flag that the landed branch of Update reads.
	/// </summary>
	public void StartBrake(){
		Brake = true;
	}
	
	public void  StopBrake(){
		Brake = false;
	}
	/// <summary>
	/// Called by name through Invoke in Start.
	/// </summary>
	void calliberate()
	{
		AccelerometerCalibrator.Calliberate();
	}
	
	/// <summary>
	/// If the gear is inactive, it is deployed by playing each wheel clip backward from its end
	/// (normalizedTime 1, speed -1). If the gear is active and Landed is false, the clips play
	/// forward and disableTyres hides the gear a second later. If the gear is active and Landed is
	/// true, nothing happens.
	/// </summary>
	public void LandingMechanism(){
		
		if(!LandGear.activeInHierarchy){
			LandingGearSound.Play();
			LandGear.SetActive(true);
			Ftire.SetActive(true);
			Rtire.SetActive(true);
			Ltire.SetActive(true);
			Rtire.GetComponent<Animation>()["Rightwheel"].normalizedTime = 1f;   
			Rtire.GetComponent<Animation>()["Rightwheel"].speed = -1f; 
			Rtire.GetComponent<Animation>().Play("Rightwheel");
			Ftire.GetComponent<Animation>()["FrontWheel"].normalizedTime = 1f;
			Ftire.GetComponent<Animation>()["FrontWheel"].speed = -1f; 
			Ftire.GetComponent<Animation>().Play("FrontWheel");
			Ltire.GetComponent<Animation>()["LeftWheel"].normalizedTime = 1f;  
			Ltire.GetComponent<Animation>()["LeftWheel"].speed = -1f; 
			Ltire.GetComponent<Animation>().Play("LeftWheel");
			LandngGearup = false;
		}else if(LandGear.activeInHierarchy && Landed == false) {
			LandingGearSound.Play();
			Invoke("disableTyres",1f);
			Rtire.GetComponent<Animation>()["Rightwheel"].speed = 1f;
			Rtire.GetComponent<Animation>().Play();
			Ftire.GetComponent<Animation>()["FrontWheel"].speed = 1f;
			Ftire.GetComponent<Animation>().Play();
			Ltire.GetComponent<Animation>()["LeftWheel"].speed = 1f;  
			Ltire.GetComponent<Animation>().Play();
			LandngGearup = true;
		}
		
	}
	/// <summary>
	/// Hides the gear and all three tires once the retract clips have had a second to play.
	/// </summary>
	void disableTyres(){
		LandGear.SetActive(false);
		Ftire.SetActive(false);
		Rtire.SetActive(false);
		Ltire.SetActive(false);
	}
	void OnGUI()
	{
	}
}
