/*
 * Drives the main menu by showing and hiding the quit dialog, settings, help and menu panels,
 * loading scenes, and keeping sound-effect and music volumes in PlayerPrefs under the keys "sound"
 * and "music". Awake writes default volumes if none are stored, then copies the stored values onto
 * the two fill bars and the audio sources. The volume buttons work in the other direction: they
 * move a bar, write its value back to PlayerPrefs, and reapply that value to the audio sources.
 * Every handler except SceneToLoad and Rate plays the click clip at the main camera at the stored
 * sound volume.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MyMainMenuController : MonoBehaviour
{

		public GameObject quitdialog;
		public GameObject Setting;
		public GameObject helpImg;
		public GameObject Menu;
		/// <summary>
		/// Tracks whether Escape last opened the quit dialog; Update toggles it and Dissmissquit
		/// resets it.
		/// </summary>
		bool Quit;

		public Button soundButton;
		public Sprite S_on;
		public Sprite S_off;
		public AudioClip click;
		public Image soundBar;
		public Image musicBar;
		public AudioSource[] Soundaudio;
		public GameObject soundObject;

		private static bool adck = false;


		void Awake ()
		{

				if (PlayerPrefs.GetInt ("remove_ads") == 0) {
				}
				Screen.sleepTimeout = SleepTimeout.NeverSleep;


				// The defaults are written before the reads below, so a first launch gets 0.6 for
				// sound and 0.3 for music instead of the 0 that GetFloat returns for a missing
				// key.
				if (!PlayerPrefs.HasKey ("sound")) {
						PlayerPrefs.SetFloat ("sound", 0.6f);
				}
				if (!PlayerPrefs.HasKey ("music")) {
						PlayerPrefs.SetFloat ("music", 0.3f);
				}
				print (PlayerPrefs.GetFloat ("sound"));
				print (PlayerPrefs.GetFloat ("music"));
				soundBar.fillAmount = PlayerPrefs.GetFloat ("sound");
				// The music bar shows three times the stored volume, so the default 0.3 fills the
				// bar to 0.9.
				musicBar.fillAmount = PlayerPrefs.GetFloat ("music") * 3;
				soundObject.GetComponent<AudioSource> ().volume = PlayerPrefs.GetFloat ("music");
				for (int i = 0; i < Soundaudio.Length; i++) {
						Soundaudio [i].GetComponent<AudioSource> ().volume = PlayerPrefs.GetFloat ("sound");
				}
		}

		void Start ()
		{
		
				Quit = false;
				// Start repeats the music setup from Awake, which Unity always runs first.
				musicBar.fillAmount = PlayerPrefs.GetFloat ("music") * 3;
				soundObject.GetComponent<AudioSource> ().volume = PlayerPrefs.GetFloat ("music");

				AdsManager.Instance.showBanner ();
		}
	
		// Update is called once per frame
		void Update ()
		{
				if (Input.GetKeyDown (KeyCode.Escape)) {

						AudioSource.PlayClipAtPoint (click, Camera.main.transform.position, PlayerPrefs.GetFloat ("sound"));
			
						// If the settings or help panel is open, Escape closes both panels and
						// leaves the quit state unchanged. It toggles the quit dialog only when
						// neither panel is showing.
						if (Setting.activeSelf || helpImg.activeSelf) {
								Setting.SetActive (false);
								helpImg.SetActive (false);
						} else {
								Quit = !Quit;
								if (Quit) {
										quitdialog.SetActive (true);
										AdsManager.Instance.QuitAD ();

								} else {
										quitdialog.SetActive (false);
								}
						}
				}
		}


		public void exitHelp ()
		{
				AudioSource.PlayClipAtPoint (click, Camera.main.transform.position, PlayerPrefs.GetFloat ("sound"));
				if (helpImg.activeSelf) {
						helpImg.SetActive (false);
				}
		}

		public void play ()
		{
				AudioSource.PlayClipAtPoint (click, Camera.main.transform.position, PlayerPrefs.GetFloat ("sound"));
				Application.LoadLevel ("Scene_Store");
		}

		public void SceneToLoad (string s)
		{

				Application.LoadLevel (s);
		}

		public void Dissmissquit ()
		{
				AudioSource.PlayClipAtPoint (click, Camera.main.transform.position, PlayerPrefs.GetFloat ("sound"));
				// Clearing the flag here means the next Escape opens the dialog again instead of
				// toggling it off.
				Quit = false;
				quitdialog.SetActive (false);
		}

		public void QuitApp ()
		{
		
				AudioSource.PlayClipAtPoint (click, Camera.main.transform.position, PlayerPrefs.GetFloat ("sound"));
				Application.Quit ();
		}

		public void more ()
		{
				AudioSource.PlayClipAtPoint (click, Camera.main.transform.position, PlayerPrefs.GetFloat ("sound"));
		}

		public void share ()
		{
				AudioSource.PlayClipAtPoint (click, Camera.main.transform.position, PlayerPrefs.GetFloat ("sound"));
				SocialNetworks.ShareURL ("Real Modern Air Warfare 3D Tank Jet Fighter Strike", "https://play.google.com/store/apps/details?id=com.real.modern.air.warfare.tank.jet.fighter.strike");
		}

		public void back ()
		{
				AudioSource.PlayClipAtPoint (click, Camera.main.transform.position, PlayerPrefs.GetFloat ("sound"));
				Menu.SetActive (true);
				Setting.SetActive (false);

		}

		public void Rate ()
		{
				Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.real.fighter.simulator");
		}

		public void settings ()
		{

				AudioSource.PlayClipAtPoint (click, Camera.main.transform.position, PlayerPrefs.GetFloat ("sound"));
				Setting.SetActive (true);
		}

		public void help ()
		{
				AudioSource.PlayClipAtPoint (click, Camera.main.transform.position, PlayerPrefs.GetFloat ("sound"));
				helpImg.SetActive (true);
		}

		/********************************SOUND*********************************/
		public void soundIncrease ()
		{
				print ("SoundIncrease");
				AudioSource.PlayClipAtPoint (click, Camera.main.transform.position, PlayerPrefs.GetFloat ("sound"));
				if (soundBar.fillAmount <= 1.0f) {
						// Each press moves the bar by 0.071, about one fourteenth of it. Unity's
						// Image clamps fillAmount to the range 0..1, so from 0.6 the bar goes to
						// 0.671.
						soundBar.fillAmount += 0.071f;
				}
				// The stored value is read back from the bar after any clamping, so PlayerPrefs
				// and the bar always agree.
				PlayerPrefs.SetFloat ("sound", soundBar.fillAmount);
				for (int i = 0; i < Soundaudio.Length; i++) {
						Soundaudio [i].GetComponent<AudioSource> ().volume = PlayerPrefs.GetFloat ("sound");
				}
		}

		public void soundDecrease ()
		{
				print ("Decrease");
				AudioSource.PlayClipAtPoint (click, Camera.main.transform.position, PlayerPrefs.GetFloat ("sound"));
				if (soundBar.fillAmount >= 0.0f) {
						soundBar.fillAmount -= 0.071f;
				} 

				PlayerPrefs.SetFloat ("sound", soundBar.fillAmount);

				for (int i = 0; i < Soundaudio.Length; i++) {
						Soundaudio [i].GetComponent<AudioSource> ().volume = PlayerPrefs.GetFloat ("sound");
				}
		}

		public void MusicIncrease ()
		{
				AudioSource.PlayClipAtPoint (click, Camera.main.transform.position, PlayerPrefs.GetFloat ("sound"));
				if (musicBar.fillAmount <= 1.0f) {
						musicBar.fillAmount += 0.071f;
				}
				// Dividing by 3 reverses the scaling done in Awake, so a full bar stores about
				// 0.333. For example, a bar at 0.971 stores 0.3237.
				PlayerPrefs.SetFloat ("music", musicBar.fillAmount / 3);
				soundObject.GetComponent<AudioSource> ().volume = PlayerPrefs.GetFloat ("music");

		}



		public void MusicDecrease ()
		{
				AudioSource.PlayClipAtPoint (click, Camera.main.transform.position, PlayerPrefs.GetFloat ("sound"));
				if (musicBar.fillAmount >= 0.0f) {
						musicBar.fillAmount -= 0.071f;
				} 
				// The decrease path uses the same divide-by-three mapping, so a bar at 0.829
				// stores about 0.276 as the music volume.
				PlayerPrefs.SetFloat ("music", musicBar.fillAmount / 3);
				soundObject.GetComponent<AudioSource> ().volume = PlayerPrefs.GetFloat ("music");

		}




}
