/*
 * Runs a timed speed boost for the player jet, drawing on a boost stock saved in PlayerPrefs under
 * "boosts" and seeded to 4 on first run. BoostStart and BoostStop start and pause the timer.
 * Update works out the time left from Time.time, raises JetController.sp and motion blur while
 * time remains, and spends one stored boost when the timer runs out, refilling it if any remain.
 * With no boosts left, BoostStart pauses time and opens BoosterBundle, and HideBoosterBundle
 * resumes time and reloads the count.
 */
using UnityEngine;

public class Booster1 : MonoBehaviour {
	public float BoostTime;
	private float elapsed;
	private float boostStart;
	public float RemainingTime;
	bool boost;
	public GameObject Player;
	public int Forwarddeviation;
	public int forwardLimit;
	public UnityEngine.UI.Image BoosterImage;
	float fullBoostTime;
	public MotionBlur mb1,mb2;
	public int BoosterCount;

	public GameObject BoosterBundle,topBar;

	public AudioSource BoosterSound;

	public UnityEngine.UI.Text bst;


	void Start()
	{


		Player = GameObject.FindGameObjectWithTag ("Player");
		if (!PlayerPrefs.HasKey("boosts"))
		{
			PlayerPrefs.SetInt("boosts", 4 );
		}
		BoosterCount = PlayerPrefs.GetInt ("boosts");


		// fullBoostTime keeps the length of one whole boost, while BoostTime later holds only what
		// is left after BoostStop.
		fullBoostTime = BoostTime;
		RemainingTime = BoostTime;

		Invoke ("MBactive", 1f);

		if (BoosterCount == 0) {
			BoosterImage.fillAmount = 0;
			RemainingTime = 0;
		} else {
			BoosterImage.fillAmount = RemainingTime / fullBoostTime;
		}
	}

	void MBactive()
	{
	}

	void Update () 
	{
		if (RemainingTime > 0) 
		{
			BoosterImage.fillAmount = RemainingTime/fullBoostTime;
		}
		else if (RemainingTime <= 0 ) 
		{
			boost = false;
			mb1.blurAmount = 0f;
			BoosterImage.fillAmount = 0;
		}

		if (boost) 
		{					
			// Time left counts down from BoostTime since the last BoostStart, so stopping and
			// restarting resumes the paused boost.
			elapsed = Time.time - boostStart;
			RemainingTime = BoostTime - elapsed;

		}

		if (boost && RemainingTime > 0 && BoosterCount > 0) 
		{
			// Each boosting frame multiplies sp by 1.1 while it is below 1.3 times speedmax; with
			// both at 100, sp reaches 110, 121, then 133.1 and stops growing.
			if (Player.GetComponent<JetController> ().sp < Player.GetComponent<JetController> ().speedmax * 1.3f) {
				Player.GetComponent<JetController> ().sp *= 1.1f;
			}
			mb1.enabled = true;
			mb1.blurAmount = Mathf.Lerp(0,1, Time.deltaTime*40);	
		} 
		else if (RemainingTime <= 0.1 && BoosterCount>0)
		{
			BoosterCount--;
			if (PlayerPrefs.GetInt ("boosts") > 0) {
				PlayerPrefs.SetInt ("boosts", PlayerPrefs.GetInt ("boosts") - 1);
				BoosterCount = PlayerPrefs.GetInt ("boosts");
				Debug.Log ("boosts_cycle" + PlayerPrefs.GetInt ("boosts"));
			}
			if (BoosterCount > 0) {
				BoostTime = fullBoostTime;
				RemainingTime = BoostTime;
				boostStart = Time.time;
			}
		}

		if (!boost) {
			
			if (Player != null) {
				mb1.enabled = false;
			}
			mb1.blurAmount = 0f;


		}
	}

	public void BoostStart()
	{
		 
		boost = true;
		boostStart = Time.time;


		if (BoosterCount == 0 || PlayerPrefs.GetInt("boosts")==0)
		{
			if (!gui1.MFail && !gui1.MComp) {
				showBoosterBundle ();
			}
		} 
		else
		{
			BoosterSound.enabled = true;
		}
	}

	public void BoostStop()
	{
		
		boost = false;
		BoostTime = RemainingTime;

		BoosterSound.enabled = false;

	}


	public void showBoosterBundle()
	{
		Time.timeScale = 0;
		BoosterBundle.SetActive (true);
		topBar.SetActive (false);
	}

	public void HideBoosterBundle()
	{
		boost = false;
		Time.timeScale = 1;
		BoosterCount = PlayerPrefs.GetInt ("boosts");
		Debug.Log ("boosts_hide" + PlayerPrefs.GetInt("boosts"));
		if (BoosterCount > 0) {
			fullBoostTime = 5f;
			BoostTime = fullBoostTime;
			// For 3 boosts this stores 15 seconds and a fill ratio of 3, which Image clamps to
			// full; the next boosting frame recomputes RemainingTime from a BoostTime of 5.
			RemainingTime = BoosterCount*fullBoostTime;
			BoosterImage.fillAmount = RemainingTime / fullBoostTime;
		}
		BoosterBundle.SetActive (false);
		topBar.SetActive (true);
	}
}
