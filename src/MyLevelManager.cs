/*
 * Runs a level-select menu: Start reads saved progress from PlayerPrefs key "SavedLevel" and uses
 * it to unlock level buttons, show one side panel and enable only the matching button's Animator.
 * The btnLevelN handlers later move that selection with a click sound. SceneToLoad, LoadLevel and
 * loadLevelFunction change scene, and each sets up the loading panel differently. Update fills the
 * bar in one of two ways: from the progress of the AsyncOperation stored in asyncvar, or by a
 * timed fill over waittime seconds once loadbar is set. The static adcheck flag is shared across
 * instances and scene loads in one run, so the delayed ad-then-load path runs on the first
 * SceneToLoad call only, until something resets it.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class MyLevelManager : MonoBehaviour {
	/// <summary>
	/// Set only by LoadLevel; while it is non-null, Update overwrites the bar fill from its
	/// progress every frame.
	/// </summary>
	private AsyncOperation asyncvar;


		public Texture2D emptyProgressBar; // Set this in inspector.
		public Texture2D fullProgressBar;
        public GameObject loadingPanel;
        public Image loadingBarImage;
        /// <summary>
        /// Static, so it survives scene changes within the same run; SceneToLoad sets it true after
        /// taking the ad path.
        /// </summary>
        public static bool adcheck = false;

        /// <summary>
        /// Seconds the timed fill in Update takes to go from 0 to 1; 9 matches the 9-second delay
        /// SceneToLoad passes to openScene, so the bar ends full about when the scene loads.
        /// </summary>
        public float waittime = 9;
        public static float op;

        public AudioClip ButtonClick;

        public float temp = 0.005f;

        /// <summary>
        /// Each unlocked button and its lock overlay are shown in turn by Start, which hides the
        /// lock and shows the button.
        /// </summary>
        public GameObject level2, level2lock;
        public GameObject level3, level3lock;
        public GameObject level4, level4lock;
        public GameObject level5, level5lock;
        public GameObject level6, level6lock;

        //side panel gameobject
        public GameObject panel1, panel2, panel3, panel4, panel5, panel6;

        //animator to animate buttons
        public GameObject levAnim1, levAnim2, levAnim3, levAnim4, levAnim5,levAnim6;

        /// <summary>
        /// Set by ShowLoadingBarBeforeScene; once true, Update shows the loading panel and advances
        /// the fill every frame.
        /// </summary>
        public bool loadbar = false;
		// Use this for initialization
		void Start () {
			temp = 0.005f;
            // PlayerPrefs.GetFloat returns 0 for a missing key, so music is silent until a "music"
            // value is saved; the main camera must carry an AudioSource.
            Camera.main.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("music");


			if(PlayerPrefs.GetInt("remove_ads")==0)
			{
			}

            // for Level 2
           if(PlayerPrefs.GetInt("SavedLevel")==3)
           {
			
               // A SavedLevel value k from 3 to 7 unlocks levels 2 through k-1 and selects level
               // k-1; for example, 5 unlocks 2, 3 and 4 and turns on panel4 and levAnim4. The
               // values are exclusive, so at most one branch runs, and any other value leaves the
               // scene's default layout.
               level2lock.SetActive(false);
               level2.SetActive(true);

                // Only the selected level's button keeps animating; the other five Animators are
                // disabled so they stop in place.
                levAnim1.GetComponent<Animator>().enabled = false;
                levAnim2.GetComponent<Animator>().enabled = true;
                levAnim3.GetComponent<Animator>().enabled = false;
                levAnim4.GetComponent<Animator>().enabled = false;
                levAnim5.GetComponent<Animator>().enabled = false;
                levAnim6.GetComponent<Animator>().enabled = false;

                // Exactly one of the six side panels is left active, here the one for the selected
                // level.
                panel1.SetActive(false);
                panel2.SetActive(true);
                panel3.SetActive(false);
                panel4.SetActive(false);
                panel5.SetActive(false);
                panel6.SetActive(false);

            }

            //// for Level 3...............................
           if(PlayerPrefs.GetInt("SavedLevel")==4)
			{


                level3lock.SetActive(false);
                level3.SetActive(true);

                level2lock.SetActive(false);
                level2.SetActive(true);

                levAnim1.GetComponent<Animator>().enabled = false;
                levAnim2.GetComponent<Animator>().enabled = false;
                levAnim3.GetComponent<Animator>().enabled = true;
                levAnim4.GetComponent<Animator>().enabled = false;
                levAnim5.GetComponent<Animator>().enabled = false;
                levAnim6.GetComponent<Animator>().enabled = false;

                panel1.SetActive(false);
                panel2.SetActive(false);
                panel3.SetActive(true);
                panel4.SetActive(false);
                panel5.SetActive(false);
                panel6.SetActive(false);
            }

            //// for Level 4 ...............................
            if(PlayerPrefs.GetInt("SavedLevel")==5)
			{
                level4lock.SetActive(false);
                level4.SetActive(true);

                level3lock.SetActive(false);
                level3.SetActive(true);

                level2lock.SetActive(false);
                level2.SetActive(true);

                levAnim1.GetComponent<Animator>().enabled = false;
                levAnim2.GetComponent<Animator>().enabled = false;
                levAnim3.GetComponent<Animator>().enabled = false;
                levAnim4.GetComponent<Animator>().enabled = true;
                levAnim5.GetComponent<Animator>().enabled = false;
                levAnim6.GetComponent<Animator>().enabled = false;

                panel1.SetActive(false);
                panel2.SetActive(false);
                panel3.SetActive(false);
                panel4.SetActive(true);
                panel5.SetActive(false);
                panel6.SetActive(false);
            }

            //// for Level 5 ...............................
            if (PlayerPrefs.GetInt("SavedLevel")==6)
			{
                level5lock.SetActive(false);
                level5.SetActive(true);

                level4lock.SetActive(false);
                level4.SetActive(true);

                level3lock.SetActive(false);
                level3.SetActive(true);

                level2lock.SetActive(false);
                level2.SetActive(true);

                levAnim1.GetComponent<Animator>().enabled = false;
                levAnim2.GetComponent<Animator>().enabled = false;
                levAnim3.GetComponent<Animator>().enabled = false;
                levAnim4.GetComponent<Animator>().enabled = false;
                levAnim5.GetComponent<Animator>().enabled = true;
                levAnim6.GetComponent<Animator>().enabled = false;

                panel1.SetActive(false);
                panel2.SetActive(false);
                panel3.SetActive(false);
                panel4.SetActive(false);
                panel5.SetActive(true);
                panel6.SetActive(false);

            }


            //// for Level 6-Hard ...............................

            if (PlayerPrefs.GetInt("SavedLevel") == 7)
            {
                // The highest handled value, 7, unlocks every locked level from 2 through 6.
                level6lock.SetActive(false);
                level6.SetActive(true);

                level5lock.SetActive(false);
                level5.SetActive(true);

                level4lock.SetActive(false);
                level4.SetActive(true);

                level3lock.SetActive(false);
                level3.SetActive(true);

                level2lock.SetActive(false);
                level2.SetActive(true);

                levAnim1.GetComponent<Animator>().enabled = false;
                levAnim2.GetComponent<Animator>().enabled = false;
                levAnim3.GetComponent<Animator>().enabled = false;
                levAnim4.GetComponent<Animator>().enabled = false;
                levAnim5.GetComponent<Animator>().enabled = false;
                levAnim6.GetComponent<Animator>().enabled = true;

                panel1.SetActive(false);
                panel2.SetActive(false);
                panel3.SetActive(false);
                panel4.SetActive(false);
                panel5.SetActive(false);
                panel6.SetActive(true);

            }

        }
		/// <summary>
		/// Loads the named scene at once, with no loading bar and no ad.
		/// </summary>
		public void btnBack(string name)
		{
			Application.LoadLevel(name);
		}





	public void SceneToLoad(string name)
	{
        // Plays the click at the camera's position at the "sound" volume, which is 0 if that key
        // was never saved.
        AudioSource.PlayClipAtPoint(ButtonClick, Camera.main.transform.position,
  PlayerPrefs.GetFloat("sound"));

        // On the first call the loading bar starts and an ad is scheduled after 1 second, then the
        // scene loads after 9 seconds. Both coroutines run on this component and use scaled time,
        // so a Time.timeScale of 0 would stall them.
        if (adcheck==false)
        { 
        ShowLoadingBarBeforeScene();
		StartCoroutine(ShowAd(name,1));
		StartCoroutine(openScene(name,9));
        adcheck = true;
        }

        else
        {
            ShowLoadingBarBeforeScene();
            // Here the load is synchronous, so the loading bar started just above has little or no
            // time on screen.
            Application.LoadLevel(name);
        }
	}

	/// <summary>
	/// Waits delay seconds before loading; SceneToLoad uses this to give the ad time to show first.
	/// </summary>
	IEnumerator openScene(string name, float delay)
	{
		yield return new WaitForSeconds(delay);
        Application.LoadLevel (name);
	}

	IEnumerator ShowAd(string name, float delay)
	{
		// The ad call is made after this wait, and nothing else here depends on it finishing.
		yield return new WaitForSeconds(delay);
		AdsManager.Instance.ShowInterstitail();
	}



        /// <summary>
        /// Only raises the flag; the panel activation and fill happen in Update.
        /// </summary>
        public void ShowLoadingBarBeforeScene()
        {
        loadbar = true;

		}




        // for level 1 click

   public void btnLevel1()
    {
        AudioSource.PlayClipAtPoint(ButtonClick, Camera.main.transform.position,
  PlayerPrefs.GetFloat("sound"));
        // Each btnLevelN handler follows this pattern: it plays the click, activates panel N,
        // deactivates the other five, and enables only Animator N.
        panel1.SetActive(true);
        panel2.SetActive(false);
        panel3.SetActive(false);
        panel4.SetActive(false);
        panel5.SetActive(false);
        panel6.SetActive(false);

        levAnim1.GetComponent<Animator>().enabled = true;
        levAnim2.GetComponent<Animator>().enabled = false;
        levAnim3.GetComponent<Animator>().enabled = false;
        levAnim4.GetComponent<Animator>().enabled = false;
        levAnim5.GetComponent<Animator>().enabled = false;
        levAnim6.GetComponent<Animator>().enabled = false;

    }

        // for level 2 click

        public void btnLevel2()
    {
        AudioSource.PlayClipAtPoint(ButtonClick, Camera.main.transform.position,
  PlayerPrefs.GetFloat("sound"));
        panel1.SetActive(false);
        panel2.SetActive(true);
        panel3.SetActive(false);
        panel4.SetActive(false);
        panel5.SetActive(false);
        panel6.SetActive(false);

        levAnim1.GetComponent<Animator>().enabled = false;
        levAnim2.GetComponent<Animator>().enabled = true;
        levAnim3.GetComponent<Animator>().enabled = false;
        levAnim4.GetComponent<Animator>().enabled = false;
        levAnim5.GetComponent<Animator>().enabled = false;
        levAnim6.GetComponent<Animator>().enabled = false;
    }


    /// <summary>
    /// // for level 3 click
    /// </summary>
    public void btnLevel3()
    {
        AudioSource.PlayClipAtPoint(ButtonClick, Camera.main.transform.position,
  PlayerPrefs.GetFloat("sound"));
        panel1.SetActive(false);
        panel2.SetActive(false);
        panel3.SetActive(true);
        panel4.SetActive(false);
        panel5.SetActive(false);
        panel6.SetActive(false);

        // Same exclusive selection as in Start, so clicking a button matches the state Start would
        // have set for that level.
        levAnim1.GetComponent<Animator>().enabled = false;
        levAnim2.GetComponent<Animator>().enabled = false;
        levAnim3.GetComponent<Animator>().enabled = true;
        levAnim4.GetComponent<Animator>().enabled = false;
        levAnim5.GetComponent<Animator>().enabled = false;
        levAnim6.GetComponent<Animator>().enabled = false;
    }



    // for level 4 click 
    public void btnLevel4()
	{
        AudioSource.PlayClipAtPoint(ButtonClick, Camera.main.transform.position,
  PlayerPrefs.GetFloat("sound"));
        panel1.SetActive(false);
        panel2.SetActive(false);
        panel3.SetActive(false);
        panel4.SetActive(true);
        panel5.SetActive(false);
        panel6.SetActive(false);

        levAnim1.GetComponent<Animator>().enabled = false;
        levAnim2.GetComponent<Animator>().enabled = false;
        levAnim3.GetComponent<Animator>().enabled = false;
        levAnim4.GetComponent<Animator>().enabled = true;
        levAnim5.GetComponent<Animator>().enabled = false;
        levAnim6.GetComponent<Animator>().enabled = false;
    }


    /// <summary>
    /// //for level 5 click
    /// </summary>
    public void btnLevel5()
    {
        AudioSource.PlayClipAtPoint(ButtonClick, Camera.main.transform.position,
  PlayerPrefs.GetFloat("sound"));
        // Nothing here checks lock state; these handlers are wired from the inspector.
        panel1.SetActive(false);
        panel2.SetActive(false);
        panel3.SetActive(false);
        panel4.SetActive(false);
        panel5.SetActive(true);
        panel6.SetActive(false);

        levAnim1.GetComponent<Animator>().enabled = false;
        levAnim2.GetComponent<Animator>().enabled = false;
        levAnim3.GetComponent<Animator>().enabled = false;
        levAnim4.GetComponent<Animator>().enabled = false;
        levAnim5.GetComponent<Animator>().enabled = true;
        levAnim6.GetComponent<Animator>().enabled = false;

    }

        // for level 6 click
    public void btnLevel6()
    {
        AudioSource.PlayClipAtPoint(ButtonClick, Camera.main.transform.position,
  PlayerPrefs.GetFloat("sound"));

        panel1.SetActive(false);
        panel2.SetActive(false);
        panel3.SetActive(false);
        panel4.SetActive(false);
        panel5.SetActive(false);
        panel6.SetActive(true);

        levAnim1.GetComponent<Animator>().enabled = false;
        levAnim2.GetComponent<Animator>().enabled = false;
        levAnim3.GetComponent<Animator>().enabled = false;
        levAnim4.GetComponent<Animator>().enabled = false;
        levAnim5.GetComponent<Animator>().enabled = false;
        levAnim6.GetComponent<Animator>().enabled = true;
    }




    // Update is called once per frame
    void Update () {

		// Escape, which is also the Android back button, jumps to "Scene_Store" from any state,
		// even while a load is running.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel("Scene_Store");
		}
		// Unity reports async progress only up to 0.9 until the scene activates, so dividing by
		// 0.9 maps it to 0–1; for example, a progress of 0.45 gives a fill of 0.5.
		if (asyncvar != null) {
			
			print(" progress---: "+asyncvar.progress);
            loadingBarImage.fillAmount = asyncvar.progress / 0.9f;


        }
		// This check is separate from the one above, so if both are active in one frame, the timed
		// increment is added after the progress value is set.
		if (loadbar == true) {
			loadingPanel.SetActive(true);
			// The fill grows by deltaTime/waittime each frame; at 60 fps that is about 0.0167/9 ≈
			// 0.00185 per frame, reaching 1 after about 9 seconds. Image.fillAmount clamps at 1.
			loadingBarImage.fillAmount+=1.0f/waittime * Time.deltaTime;
		}

	}
		

	public void LoadLevel(string name)
	{
        loadingPanel.SetActive(true);
		// The operation is kept in asyncvar so that Update can poll its progress; the Load
		// coroutine only yields on it.
		asyncvar = Application.LoadLevelAsync(name);
		print("load done" + asyncvar.progress);
		StartCoroutine (Load ());
	}

	IEnumerator Load()
	{
		yield return asyncvar;
	}

	/// <summary>
	/// Starts a coroutine that drives the bar from its own local operation rather than through
	/// asyncvar.
	/// </summary>
	public void loadLevelFunction(string name)
	{
		StartCoroutine(levelcouroutine(name));
	}

	IEnumerator levelcouroutine(string name)
	{
        loadingPanel.SetActive(true);

        AsyncOperation asyncs = Application.LoadLevelAsync(name);
        // Updates the fill once per frame from the local operation until isDone is true; the loop
        // then ends, and the coroutine is dropped if this object is destroyed when the new scene
        // activates.
        while (!asyncs.isDone)
		{
            loadingBarImage.fillAmount = asyncs.progress / 0.9f;
			yield return null;
		}
	}
}
