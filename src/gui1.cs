/*
 * Drives the in-mission HUD and the end of a jet mission. Start reads the stored guided-missile
 * count and the player's health. Update handles Escape, the loading bar and the cash and ammo
 * labels. LateUpdate checks win and loss each frame and refreshes altitude, speed and missile-side
 * indicators. Winning or losing sets the shared static flags MComp or MFail and marks missionEnded
 * so the outcome is handled once; it then shows the MC or MF panel, freezes time and requests
 * banner and level ads. Pause, resume, replay, menu, exit and guided firing are public methods
 * called from UI buttons, and several of their steps are delayed with Invoke or coroutines.
 */
using System.Collections;
using System.Collections.Generic ;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class gui1 : MonoBehaviour
{
	

    /// <summary>
    /// Set once the completion ads have been requested; every completion path checks it so
    /// LevelCompleteAD is requested only once, and replay clears it.
    /// </summary>
    public static bool MCbool = false;
    /// <summary>
    /// Same once-only guard for the failure ads requested in MFsound.
    /// </summary>
    public static bool MFbool;
    public GameObject MC ;
	public GameObject MF;
	public Text speedText ;
	public Text AltitudeText ;
    public GameObject Altmeter ;
    public GameObject Speedmeter ;
    public Image Lmissile;
    public Image Rmissile ;
    /// <summary>
    /// Static pause state; LateUpdate does not declare failure while it is true.
    /// </summary>
    public static bool paused ;
	public GameObject PauseMenu;
	public GameObject gamePlay;
	public GameObject TopBar;
    /// <summary>
    /// Set when either outcome has been processed, so the per-frame checks in LateUpdate do not run
    /// the win or fail branch again.
    /// </summary>
    private bool missionEnded;
    /// <summary>
    /// Static outcome flags; pause refuses while either is set, and FireGMissile offers the bundle
    /// only while both are false.
    /// </summary>
    public static bool MFail ;
	public static bool MComp;
    public WeaponLauncher GuidedMissile;
	public Button GuidedFire ;
	public Button GuidedFireFiller ;
    public GameObject GMissileBundle;
	public GameObject MissileBundle ;
	public GameObject BoostBundle ;
	/// <summary>
	/// Added to the stored guided count in Start, e.g. 3 stored plus 2 here gives 5 rounds.
	/// </summary>
	public int guidedMissileNum;
	public Animator Filler ;
	/// <summary>
	/// Time of the last accepted guided-fire press, compared in FireGMissile to enforce a 1.5
	/// second interval.
	/// </summary>
	private float lastGuidedShot ;

	private bool chk ;
	/// <summary>
	/// Ensures the one-target-remaining voice cue is scheduled only once per run.
	/// </summary>
	private bool oneRemainingCued ;
	private bool timeStopped ;

	public GameObject finalCam;
    public GameObject Crshr;
    public GameObject Player;
    public Image PlayerHealth;
	private float StartHealth;
    public Text txtCash;
    public Text guided_missile_no;

    public static gui1 instance;

	public GameObject findGuided;
    /// <summary>
    /// Seconds for the loading bar to fill; Update adds 1/waittime per second, so 9 fills it in
    /// about 9 seconds, the same delay ExitMenu waits before loading the menu.
    /// </summary>
    public float waittime = 9f;
	public AudioClip ButtonClick ;

	public GameObject soundCameraClick ;

	public GameObject maincamera;

	/// <summary>
	/// While true, Update advances loadingBarImage.fillAmount every frame.
	/// </summary>
	public bool loadbar;

	public GameObject loadingPanel;
	public Image loadingBarImage;

	void Awake ()
	{
	}
    // Start is called before the first frame update
    void Start()
    {
		
        // Static fields and timeScale carry over between scene loads, so every mission start
        // resets them here.
        instance = this;
        MCbool = false;
        MFbool = false;
		if (PlayerPrefs.GetInt ("remove_ads") == 0) {
		}

		Crshr = GameObject.FindGameObjectWithTag ("Crosshair");
		Player = GameObject.FindGameObjectWithTag ("Player");
        Time.timeScale = 1f;
		MComp = false ;
		MFail = false ;
		paused = false ;
		lastGuidedShot = Time.time ; 
		// Needs an object tagged "guided" with a WeaponLauncher.
		GuidedMissile = GameObject.FindGameObjectWithTag("guided").GetComponent<WeaponLauncher>() ;
        GuidedMissile.Ammo = PlayerPrefs.GetInt ("guidedmissile") + guidedMissileNum;
        print (GuidedMissile.Ammo);
        // An empty launcher shows the fire button at half alpha.
        if (GuidedMissile.Ammo == 0) 
		{
			GuidedFire.image.color =  new Vector4 (GuidedFire.image.color.r, GuidedFire.image.color.g, GuidedFire.image.color.b, 0.5f)	;
		}

		// The fill animation runs for one second, then disFiller turns it off.
		Filler.SetBool ("fill", true);
		Invoke ("disFiller", 1f);

        // StartHealth is read only when a Player-tagged object was found.
        if (Player)
        {
            StartHealth = Player.GetComponent<DamageManager>().HP;
        }
		AdsManager.Instance.hideBanner();

	

    }
	public void GetGuidedMissiles()
	{
		PlayerPrefs.SetInt ("GetGuidedMiss", 1);
	}
	public void GetMissiles()
	{
		PlayerPrefs.SetInt ("GetMiss", 1);
	}
    // Update is called once per frame
    void Update() 
	{
		// Escape opens the pause menu only when no outcome or pause panel is showing, and closes
		// it when it is open; LateUpdate also reacts to Escape for the bundles and loading panel.
		if (Input.GetKeyDown (KeyCode.Escape)) 
		{
			if(!MC.activeInHierarchy && !MF.activeInHierarchy && !PauseMenu.activeInHierarchy)
			{
				pause();

			}
			else if (PauseMenu.activeInHierarchy)
			{
				
				unpause();
				Debug.Log("Unpause");
          }
		}


		if (loadbar) {			
			// With waittime 9 this adds about 0.111 per second of scaled time.
			loadingBarImage.fillAmount += 1.0f / waittime * Time.deltaTime ;
		}


		if (Player && GuidedMissile) {
            GuidedMissile = GameObject.FindGameObjectWithTag("guided").GetComponent<WeaponLauncher>();
			

        }
        // Cash comes straight from the stored "cash" value, defaulting to 0.
        txtCash.text = PlayerPrefs.GetInt("cash", 0).ToString();
        guided_missile_no.text = GuidedMissile.Ammo.ToString();
		

    }
	private void LateUpdate() 
	{

		
		

		// The filler overlay is hidden whenever guided ammo is zero.
		if (GuidedMissile.Ammo == 0) 
		{
				GuidedFireFiller.image.enabled = false ;

			}
			else
			{
				GuidedFireFiller.image.enabled = true ;

			}
        // In these two scenes, once exactly one EnemyJet remains, the voice cue plays 2.1 seconds
        // later.
        if (SceneManager.GetActiveScene().name == "Scene_5" || SceneManager.GetActiveScene().name == "Scene4") 
		{
			if (!oneRemainingCued && GameObject.FindGameObjectsWithTag ("EnemyJet").Length == 1) {
				Invoke ("OneRemaining", 2.1f);
				oneRemainingCued = true;
			}
		}

		// Landing missions, whose scene names end in "d", complete only after touchdown below
		// speed 10. No EnemyBase may remain, and the failure panel and both purchase bundles must
		// be closed.
		if (SceneManager.GetActiveScene().name.EndsWith ("d") && JetController.Landed == true && Player.GetComponent<JetController>().sp < 10f)  {
        
				if (GameObject.FindGameObjectWithTag("EnemyBase") == null && MF.activeInHierarchy == false && missionEnded == false && MissileBundle.activeInHierarchy == false && GMissileBundle.activeInHierarchy == false)
				{
					MComp = true ;
					// With a MissionComplete-tagged object present, the top bar hides and dialg
					// shows the panel one second later; otherwise the panel appears at once.
					if (GameObject.FindGameObjectWithTag ("MissionComplete") != null) {
						TopBar.SetActive(false);
						Invoke ("dialg", 1f);


					} else {
						MC.SetActive (true);

						 if (!MCbool) {
                        MCbool = true;
                        AdsManager.Instance.showBanner();
                        AdsManager.Instance.LevelCompleteAD();

					}
					}



                    missionEnded = true;

                // Landing scene N raises UnLockedLevel to N+1 only when it is lower, so replaying
                // an earlier level never lowers progress. The star value is remaining time over
                // total time, e.g. 30 of 120 seconds stores 0.25.
                if (SceneManager.GetActiveScene().name == "Scene1d")
                    {
                        if (PlayerPrefs.GetInt("UnLockedLevel", 1) < 2)
                        {
                            PlayerPrefs.SetInt("UnLockedLevel", 2);
                        }
                   PlayerPrefs.SetFloat("star1", GetComponent<Timer> ().RemainingTime / GetComponent<Timer> ().gameTime);
                    }
					else if (SceneManager.GetActiveScene().name == "Scene2d")
                    {
                        if (PlayerPrefs.GetInt("UnLockedLevel", 1) < 3)
                        {
                            PlayerPrefs.SetInt("UnLockedLevel", 3);
                        }
				PlayerPrefs.SetFloat("star2", GetComponent<Timer> ().RemainingTime / GetComponent<Timer> ().gameTime);
                    }
                    else if (SceneManager.GetActiveScene().name == "Scene3d")
                    {
                        if (PlayerPrefs.GetInt("UnLockedLevel", 1) < 4)
                        {
                            PlayerPrefs.SetInt("UnLockedLevel", 4);
                        }
				PlayerPrefs.SetFloat("star3", GetComponent<Timer> ().RemainingTime / GetComponent<Timer> ().gameTime);
                    }
                    else if (SceneManager.GetActiveScene().name == "Scene4d")
                    {
                        if (PlayerPrefs.GetInt("UnLockedLevel", 1) < 5)
                        {
                            PlayerPrefs.SetInt("UnLockedLevel", 5);
                        }
				PlayerPrefs.SetFloat("star4", GetComponent<Timer> ().RemainingTime / GetComponent<Timer> ().gameTime);
                    }
                    else if (SceneManager.GetActiveScene().name == "Scene5d")
                    {
                        if (PlayerPrefs.GetInt("UnLockedLevel", 1) < 6)
                        {
                            PlayerPrefs.SetInt("UnLockedLevel", 6);
                        }
				PlayerPrefs.SetFloat("star5", GetComponent<Timer> ().RemainingTime / GetComponent<Timer> ().gameTime);
                    }
                    else if (SceneManager.GetActiveScene().name == "Scene6d")
                    {
                        
                    }
                }
            }
            else if (GameObject.FindGameObjectWithTag("EnemyJet") == null && MF.activeInHierarchy == false && missionEnded == false && MissileBundle.activeInHierarchy == false && GMissileBundle.activeInHierarchy == false) 
			{
				 // Reached whenever the landing condition above is false, including in landing
				 // scenes before touchdown; here completion needs no EnemyJet left plus the same
				 // panel and bundle checks.
				 MComp= true;


				// dialg plays the completion voice, shows MC, disables finalCam and freezes time.
				Invoke ("dialg", 2f);
				if (GameObject.FindGameObjectWithTag ("MissionComplete") != null) {
					Invoke ("dialg", 2f);


				} else {
					MC.SetActive (true);                   
					if (!MCbool) {
						MCbool = true;
						AdsManager.Instance.showBanner();
						AdsManager.Instance.LevelCompleteAD();
					} 
				}
               



                missionEnded = true;

                // Scene_1 to Scene_5 store fixed SavedLevel values 3 to 7, while Scene_6 stores
                // its own build index.
                if (SceneManager.GetActiveScene().name == "Scene_1")
                {
                    PlayerPrefs.SetInt("SavedLevel", 3);

                    // buildIndex + 1 equals the scene count only for the last scene in the build,
                    // e.g. index 7 of 8, which then returns to the menu.
                    if (SceneManager.GetActiveScene().buildIndex + 1 == SceneManager.sceneCountInBuildSettings)
                    {
                        SceneManager.LoadScene("Scene_3Menu");
                    }
                }
                else if (SceneManager.GetActiveScene().name == "Scene_2")
                {
                    PlayerPrefs.SetInt("SavedLevel", 4);

                    if (SceneManager.GetActiveScene().buildIndex + 1 == SceneManager.sceneCountInBuildSettings)
                    {
                        SceneManager.LoadScene("Scene_3Menu");
                    }
                }

                else if (SceneManager.GetActiveScene().name == "Scene_3")
                {
                    PlayerPrefs.SetInt("SavedLevel", 5);

                    if (SceneManager.GetActiveScene().buildIndex + 1 == SceneManager.sceneCountInBuildSettings)
                    {
                        SceneManager.LoadScene("Scene_3Menu");
                    }
                    Debug.Log(".......Loaded Level is " + SceneManager.GetActiveScene().buildIndex.ToString());
                }
                else if (SceneManager.GetActiveScene().name == "Scene_4")
                {
                    PlayerPrefs.SetInt("SavedLevel", 6);

                    if (SceneManager.GetActiveScene().buildIndex + 1 == SceneManager.sceneCountInBuildSettings)
                    {
                        SceneManager.LoadScene("Scene_3Menu");
                    }
                    Debug.Log("......Loaded Level is " + SceneManager.GetActiveScene().buildIndex.ToString());
                }
                else if (SceneManager.GetActiveScene().name == "Scene_5")
                {
                    PlayerPrefs.SetInt("SavedLevel", 7);

                    if (SceneManager.GetActiveScene().buildIndex + 1 == SceneManager.sceneCountInBuildSettings)
                    {
                        SceneManager.LoadScene("Scene_3Menu");
                    }
                    Debug.Log("......Loaded Level is " + SceneManager.GetActiveScene().buildIndex.ToString());
                }
                else if (SceneManager.GetActiveScene().name == "Scene_6")
                {
                    PlayerPrefs.SetInt("SavedLevel", SceneManager.GetActiveScene().buildIndex);

                    if (SceneManager.GetActiveScene().buildIndex + 1 == SceneManager.sceneCountInBuildSettings)
                    {
                        SceneManager.LoadScene("Scene_3Menu");
                    }
                }


            }


		// Failure comes from the timer running out, MFail being set elsewhere, or the
		// Player-tagged object being gone. It is ignored while the completion panel or a bundle is
		// open, after an outcome, or while paused.
		if (GetComponent<Timer> ().RemainingTime <= 0f || MFail || GameObject.FindGameObjectWithTag ("Player") == null) 
		{
			if (MC.activeInHierarchy == false && missionEnded == false && MissileBundle.activeInHierarchy == false && GMissileBundle.activeInHierarchy == false  && !paused)
			{
				MFail = true ;
				// MFsound shows the failure panel and stops time one second later.
				Invoke ("MFsound", 1f);
				missionEnded = true;

			}

		}


        // Altitude and speed meters show only while CameraSwitch.c is false; altitude is the
        // player's y position truncated to an integer.
        if (GetComponent<CameraSwitch>().c == false)
        {
			
            Altmeter.SetActive(true);
			
            Speedmeter.SetActive(true);
			if (GameObject.FindGameObjectWithTag ("Player") != null) {
				AltitudeText.text = " " + ((int)GameObject.FindGameObjectWithTag ("Player").transform.position.y).ToString () + "ft";
			}
			if (Player != null) {
				speedText.text = ((int)Player.GetComponent<JetController> ().sp).ToString () + "KN"; 
			}
		} 
		else 
		{
            Altmeter.SetActive(false);
            Speedmeter.SetActive(false);
        }
		// currentOuter 0 marks the right missile red and 1 marks the left; any other value leaves
		// both colours as they are.
		if (GameObject.FindGameObjectWithTag ("Player") != null) {
			if (GameObject.FindGameObjectWithTag ("Player").GetComponentInChildren<WeaponLauncher> ().currentOuter == 0) 
			{
				Rmissile.color = Color.red;
				Lmissile.color = Color.white;
			} 
			else if (GameObject.FindGameObjectWithTag ("Player").GetComponentInChildren<WeaponLauncher> ().currentOuter == 1) 
			{
				Lmissile.color = Color.red;
				Rmissile.color = Color.white;
			}

		}


			
		// Escape closes an open guided bundle. If the loading panel is showing, the menu loads at
		// once; otherwise an open missile bundle is closed through FireController.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			if(GMissileBundle.activeInHierarchy)
			{
				closeGMissileBundle();
			}
			if (loadingPanel.activeInHierarchy) {
				SceneManager.LoadScene ("Scene_3Menu");
			} else if (MissileBundle.activeInHierarchy) {
				GetComponent<FireController>().closeMissileBundle();
			}
		}
		
			
    }

	/// <summary>
	/// WaitForSeconds counts scaled time, so callers set timeScale to 1 before starting this; the
	/// menu scene name is fixed in the body.
	/// </summary>
	IEnumerator openScene(string name,float delay)
	{
		print ("Opening Scene");
		yield return new WaitForSeconds (delay);
		SceneManager.LoadScene ("Scene_3Menu");
	}

	/// <summary>
	/// Shows an interstitial after the delay, counted in scaled time.
	/// </summary>
	IEnumerator ShowAd(string name,float delay)
	{
		print ("Showing Ad");
		yield return new WaitForSeconds (delay);
	    AdsManager.Instance.ShowInterstitail ();
	}


	/// <summary>
	/// Turns on the loading-bar fill after one second.
	/// </summary>
	IEnumerator ShowLoadingBarBeforeScene()
	{
		yield return new WaitForSeconds (1f);
		loadbar = true;


	}
 
    /// <summary>
    /// Invoked one second after failure. It plays the failure voice, freezes time and shows the
    /// panel, then requests ads once via MFbool.
    /// </summary>
    private void MFsound()
    {
        GameObject.FindGameObjectWithTag("cva").GetComponent<CommandSounds>().MissionFailed();
		if (PlayerPrefs.GetInt ("remove_ads") == 0) {
		}
        Time.timeScale = 0f;
        MF.SetActive(true);
        if (!MFbool)
        {
            MFbool = true;
            AdsManager.Instance.showBanner();
            AdsManager.Instance.LevelFailAd();
        }
    }
	/// <summary>
	/// Clears the ad guards so the next run can request ads again, and restores time before
	/// reloading the same scene.
	/// </summary>
	public void replay()
	{

		MCbool = false;
		MFbool = false;
		AudioSource.PlayClipAtPoint (ButtonClick, Camera.main.transform.position, PlayerPrefs.GetFloat ("sound"));
		Time.timeScale = 1f ;
		SceneManager.LoadScene (SceneManager.GetActiveScene().name);
	}
	public void Menu()
	{
		AudioSource.PlayClipAtPoint (ButtonClick, Camera.main.transform.position, PlayerPrefs.GetFloat ("sound"));
		Time.timeScale = 1f;
		SceneManager.LoadScene ("Scene_3Menu");
	}
	/// <summary>
	/// Time resumes first so the coroutines' scaled waits can elapse. The loading panel and bar
	/// start, the player and pause menu hide, an ad shows at 3 seconds and the menu loads at 9.
	/// </summary>
	public void ExitMenu()
	{
		AudioSource.PlayClipAtPoint (ButtonClick, Camera.main.transform.position, PlayerPrefs.GetFloat ("sound"));

		Time.timeScale = 1f;
		loadbar = true;
		loadingPanel.SetActive (true); 
		StartCoroutine ("ShowLoadingBarBeforeScene"); 
		GameObject.FindGameObjectWithTag ("Player").SetActive (false);
		PauseMenu.SetActive (false);
		StartCoroutine (ShowAd ("Scene_3Menu", 3f));
		StartCoroutine(openScene("Scene_3Menu",9f));
	}
    public void testsound()
    {
		AudioSource.PlayClipAtPoint (ButtonClick, Camera.main.transform.position, PlayerPrefs.GetFloat ("sound"));

    }
	/// <summary>
	/// Restores time before leaving for the level selection scene.
	/// </summary>
	public void next()
	{
		AudioSource.PlayClipAtPoint (ButtonClick, Camera.main.transform.position, PlayerPrefs.GetFloat ("sound"));

		Time.timeScale = 1f;
		SceneManager.LoadScene ("Scene_Levels");
		if (SceneManager.GetActiveScene().buildIndex + 1 == SceneManager.sceneCountInBuildSettings)
		{
			SceneManager.LoadScene ("Scene_3Menu");
		}

	}
	/// <summary>
	/// Sets a roll flag on the player's child Animator; RoleStop clears both roll flags.
	/// </summary>
	public void leftRole()
	{
		GameObject.FindGameObjectWithTag ("Player").GetComponentInChildren<Animator> ().SetBool ("MultirolingN", true);
	}
	public void RightRole()
	{
		GameObject.FindGameObjectWithTag ("Player").GetComponentInChildren<Animator> ().SetBool ("Multiroling", true);
	}
	void OneRemaining()
	{
		GameObject.FindGameObjectWithTag ("cva").GetComponent<CommandSounds>().OneTargetRemaining();
	}

	public void RoleStop()
	{
		GameObject.FindGameObjectWithTag ("Player").GetComponentInChildren<Animator> ().SetBool ("Multiroling", false);
		GameObject.FindGameObjectWithTag ("Player").GetComponentInChildren<Animator> ().SetBool ("MultirolingN", false);
	}
	/// <summary>
	/// Pauses only with no outcome set and no outcome or bundle panel open; it then freezes time
	/// and requests the pause ad.
	/// </summary>
	public void pause()
	{
		AudioSource.PlayClipAtPoint (ButtonClick, Camera.main.transform.position, PlayerPrefs.GetFloat ("sound"));
		if(!MComp && !MFail && !MF.activeInHierarchy  && !MC.activeInHierarchy && !MissileBundle.activeInHierarchy && !GMissileBundle.activeInHierarchy)
		{
			paused = true;
			TopBar.SetActive (false);
			PauseMenu.SetActive (true);
			Time.timeScale = 0f;
			AdsManager.Instance.showBanner();
			AdsManager.Instance.PauseAD();

		}


    }

	void mediation ()
	{
		if (PlayerPrefs.GetInt ("remove_ads") == 0) {

			
		}
		// timeStop freezes time 0.25 seconds later.
		Invoke ("timeStop", 0.25f);	
	}

	void Exitmediation()
	{
		loadbar = true;
		ShowLoadingBarBeforeScene ();
		StartCoroutine (ShowAd ("Scene_3Menu", 3f));
		StartCoroutine(openScene("Scene_3Menu",9f));
	}
	void timeStop()
	{
		Time.timeScale = 0f ;
		timeStopped = true ;
	}
	/// <summary>
	/// Resumes only when no outcome or bundle panel is open, recalibrating the accelerometer before
	/// play continues.
	/// </summary>
	public void unpause()
	{
		AudioSource.PlayClipAtPoint (ButtonClick, Camera.main.transform.position, PlayerPrefs.GetFloat ("sound"));
		if (!MF.activeInHierarchy && !MC.activeInHierarchy && !MissileBundle.activeInHierarchy && !GMissileBundle.activeInHierarchy) {
			TopBar.SetActive (true);
			PauseMenu.SetActive (false);
			Time.timeScale = 1f;
			paused = false;
			AccelerometerCalibrator.Calliberate ();
			AdsManager.Instance.hideBanner();
		}
	}

  	void FillAgain()
	{
		GuidedFire.image.fillAmount = 1f ;
	}

    /// <summary>
    /// Plays the completion voice, shows MC and freezes time, requesting completion ads only once
    /// through MCbool.
    /// </summary>
    void dialg()
    {
		
		if (PlayerPrefs.GetInt ("remove_ads") == 0) {

		}

		GameObject.FindGameObjectWithTag("cva").GetComponent<CommandSounds>().MissionComplete();
		MC.SetActive(true);
		finalCam.SetActive (false);
		Time.timeScale = 0f;
        if (!MCbool)
        {
           MCbool = true;
           AdsManager.Instance.showBanner();
            AdsManager.Instance.LevelCompleteAD();
		}
    }

	/// <summary>
	/// Presses count at most once per 1.5 seconds, e.g. after a press at 10.0 the next accepted one
	/// is after 11.5. The timestamp also updates when an empty press opens the bundle. A shot
	/// lowers the stored count only while it is above zero, so it never goes negative.
	/// </summary>
	public void FireGMissile()
	{
	    if (Time.time > lastGuidedShot + 1.5f) 
		{
				if (GuidedMissile.Ammo > 0) {
				
					GuidedMissile.Shoot ();
					if(PlayerPrefs.GetInt("guidedmissile")>0)
						
					PlayerPrefs.SetInt ("guidedmissile", PlayerPrefs.GetInt ("guidedmissile") - 1);
				    Filler.SetBool ("fill", true);
				    Invoke ("disFiller", 0.4f);
				} 
				else if (!MFail && !MComp)
				{
					StartCoroutine ("showbundle");

				}
			if(GuidedMissile.Ammo == 0)
			{
				GuidedFire.image.color =  new Vector4 (GuidedFire.image.color.r, GuidedFire.image.color.g, GuidedFire.image.color.b, 0.5f)	;

			}
	
				lastGuidedShot = Time.time ;
				print (GuidedMissile.Ammo);
            }
		
			print ("IN PREFS:  " +PlayerPrefs.GetInt ("guidedmissile"));
        print ("GuidedMissile.Ammo: " + GuidedMissile.Ammo);

        }

	/// <summary>
	/// Shows the guided-missile bundle for 4 seconds of scaled time, then hides it.
	/// </summary>
	IEnumerator showbundle()
	{
		GMissileBundle.SetActive (true);
		yield return new WaitForSeconds (4F);
		GMissileBundle.SetActive (false);

	}
	public void SceneToload(string name)
	{
		AudioSource.PlayClipAtPoint (ButtonClick, Camera.main.transform.position, PlayerPrefs.GetFloat ("sound"));

		SceneManager.LoadScene(name);
	}

	/// <summary>
	/// Resumes time and resets ammo to the stored count alone, without guidedMissileNum. The button
	/// returns to full alpha and the fill animation replays when any rounds remain.
	/// </summary>
	public void closeGMissileBundle()
    {
        Time.timeScale = 1f;
       
		GuidedMissile.Ammo = PlayerPrefs.GetInt("guidedmissile");

        if (GuidedMissile.Ammo > 0)
		{
				GuidedFire.image.color =  new Vector4 (GuidedFire.image.color.r, GuidedFire.image.color.g, GuidedFire.image.color.b, 1f);	

				Filler.SetBool ("fill", true);
				Invoke ("disFiller", 0.4f);
		}

		GMissileBundle.SetActive (false);
	}

	/// <summary>
	/// Ends the fill animation started by Start, FireGMissile or closeGMissileBundle.
	/// </summary>
	void disFiller()
	{
		Filler.SetBool ("fill", false);
	}

}
