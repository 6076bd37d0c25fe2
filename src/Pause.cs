/*
 * Runs the in-level pause menu, game-over dialog and mission-complete dialog. Three static flags
 * hold the state. Pausing shows the menu at once but sets Time.timeScale to 0 only 0.4 s later
 * through Timing. unpause works only once that freeze is in place and no end state is set.
 * Missioncomplete adds up the level's cash: the "cash" read in Awake is the baseline, and the
 * result is written back to the same preference.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;

public class Pause : MonoBehaviour {

		/// <summary>
		/// Static, so any script can read them. Start resets all three each time a level loads.
		/// </summary>
		public static bool paused,Gameover,MissionComplete;
		public GameObject TopBar;
		public GameObject PauseMenu,GameOverDialog,MissionCompdialog;
		public AudioClip click;
		public Text PauseTip,gameOverTip;
		public string []Tips;
		public Text PreviousCashText,DestructionCashText,AmmoUsedText,MissionRewardText,TotalCashText;
		/// <summary>
		/// Cash at level load, used by Missioncomplete to work out what was earned during the
		/// level.
		/// </summary>
		public int PreviousCash;
		public int DestructionCash,AmmoUsedCash, MissionRewardCash,TotalCash;
		void Awake()
		{
				PreviousCash=PlayerPrefs.GetInt ("cash", 0);
				if (PlayerPrefs.GetInt ("sound", 1) == 0) {
					AudioListener.volume = 0;
				}
		}

		void Start (){
				paused = false;
				Gameover = false;
				MissionComplete = false;
				// Replaces any tips set in the Inspector with these six.
				Tips=new string[6];

				Tips[0]="TIP : Calliberate for better control";
				Tips[1]="TIP : Use Guided missiles when required";
				Tips[2]="TIP : Upgrade heli for deadly missions";
				Tips[3]="TIP : Use ammo efficiently";
				Tips[4]="TIP : Be aware of missile turrets.";
				Tips[5]="TIP : Destroy turrets from safe distance";
		}

		void Update () {
				if (Input.GetKeyDown (KeyCode.Escape)) {
						if (paused == true) {
								unpause ();
						} else if (paused == false) {
								pause ();
						}
				}
				
		}

		public void pause(){
				Invoke ("ads", 0.3f);
				if (PlayerPrefs.GetInt ("sound", 1) == 1) {
						AudioSource.PlayClipAtPoint (click, new Vector3 (0, 0, 0));
				}
				if (Gameover == false && MissionComplete==false) {
						// The delay runs at normal speed because timeScale is still 1 here.
						Invoke ("Timing",0.4f);
					
						paused = true;
					// Needs an object tagged "Player" that has a RadarSystem, or this line throws.
					GameObject.FindGameObjectWithTag("Player").GetComponent<RadarSystem>().enabled=false;
						AudioListener.pause = true;
						PauseMenu.SetActive (true);
						TopBar.SetActive (false);
						// The integer Random.Range excludes the upper bound, so the index falls in
						// 0 to Tips.Length - 1.
						PauseTip.text=Tips[Random.Range(0,Tips.Length)];
						
				}
				
		}

		public void Timing(){
				Time.timeScale = 0;
		}

		public void ads(){
		}


		public void unpause(){

				// Does nothing before Timing has run. A call within 0.4 s of pause leaves paused
				// set, and the freeze still arrives later.
				if(Gameover==false && MissionComplete==false && Time.timeScale==0){
						Time.timeScale = 1;
			GameObject.FindGameObjectWithTag("Player").GetComponent<RadarSystem>().enabled=true;
					AudioListener.pause = false;
					
						paused = false;
						PauseMenu.SetActive (false);
						TopBar.SetActive (true);
		}
		}

		public void Resume(){
				if (PlayerPrefs.GetInt ("sound", 1) == 1) {
						AudioSource.PlayClipAtPoint (click, new Vector3 (0, 0, 0));
				}
				unpause ();
		}

		public void Menu(){
				if (PlayerPrefs.GetInt ("sound", 1) == 1) {
						AudioSource.PlayClipAtPoint (click, new Vector3 (0, 0, 0));
				}
				unpause ();
		// unpause restores timeScale first when the game is paused, so the loaded scene does not
		// start frozen.
		Application.LoadLevel ("storeScene2");
		}

		public void Restart(){
				if (PlayerPrefs.GetInt ("sound", 1) == 1) {
						AudioSource.PlayClipAtPoint (click, new Vector3 (0, 0, 0));
				}
				unpause ();
		Application.LoadLevel (Application.loadedLevel);
		}

		/// <summary>
		/// Steps GamePlay1 to scene2 to scene3 to GamePlay3; from any other scene it does nothing.
		/// </summary>
		public void next(){
				if (Application.loadedLevelName == "GamePlay1") {
						Application.LoadLevel ("scene2");
				
				} else if (Application.loadedLevelName == "scene2") {
						Application.LoadLevel ("scene3");
				
				} else if (Application.loadedLevelName == "scene3") {
						Application.LoadLevel ("GamePlay3");
				}
		}

		public void GameOver(){
				TopBar.SetActive(false);
				GameOverDialog.SetActive (true);
				// Once set, pause and unpause ignore input, so this dialog stays up.
				Gameover = true;
				gameOverTip.text = Tips [Random.Range (0, Tips.Length)];
				Invoke ("ads", 0.3f);
		}

		public void Missioncomplete(){
				Invoke ("ads", 0.3f);
				TopBar.SetActive(false);
				MissionCompdialog.SetActive(true);
				MissionComplete = true;

				PreviousCashText.text=PreviousCash.ToString()+" $";
				// Cash gained in the level. A baseline of 5000 with a current cash of 6200 gives
				// 1200.
				DestructionCash=PlayerPrefs.GetInt("cash", 0)-PreviousCash;
				DestructionCashText.text=DestructionCash.ToString()+" $";

				AmmoUsedCash = GameObject.FindGameObjectWithTag ("Player").GetComponent<AmmoUsedCost> ().AmmoUsedPrice;
				AmmoUsedText.text=AmmoUsedCash.ToString()+" $";

				// Integer range, so the reward is 6000 to 7999.
				MissionRewardCash=Random.Range(6000,8000);
				MissionRewardText.text=MissionRewardCash.ToString()+" $";

				// Example: 5000 + 1200 - 900 + 7000 = 12300. A total at or below zero stores 0,
				// while the text below still shows the unclamped total.
				TotalCash=PreviousCash+DestructionCash-AmmoUsedCash+MissionRewardCash;
				if (TotalCash <= 0) {
						PlayerPrefs.SetInt ("cash", 0);
				} else {
						PlayerPrefs.SetInt ("cash", TotalCash);
				}
				TotalCashText.text=TotalCash.ToString()+" $";

			// With paused set, Escape goes to unpause, which MissionComplete blocks.
			paused = true;
		}
}
