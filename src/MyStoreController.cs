/*
 * Drives a vehicle store screen in which the index i picks one entry from two parallel arrays: a
 * model in helis and its info panel in panels. Start restores i from the "helinum" preference. Two
 * pairs of handlers change i. btnNext and btnBack step at once, stop at either end, and leave
 * hiding the neighbour to Update. next and previous wrap around after a 0.1 s delay and are locked
 * by switching. After each move, helicheker reads a per-entry ownership flag from PlayerPrefs to
 * choose between the play and buy buttons. Play saves i back to "helinum" before loading the
 * levels scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.Advertisements;

public class MyStoreController: MonoBehaviour {


		/// <summary>
		/// Assigned in Start, not Awake, so it stays null until this object's Start has run.
		/// </summary>
		public static MyStoreController instance = null;
		/// <summary>
		/// An index here and the same index in panels form one store entry, so both arrays need
		/// matching lengths.
		/// </summary>
		public GameObject[] helis;
		public GameObject[] panels;
		/// <summary>
		/// Index of the shown entry, shared by every handler below; it must stay within helis for
		/// the array reads to succeed.
		/// </summary>
		int i;
		/// <summary>
		/// True while a delayed next2, next3, previous2 or previous3 is pending.
		/// </summary>
		bool switching=false;

		public Text dollartext;
		public  GameObject play,buy,price;
		bool boost = false;
		bool boostin=false;
		int speed;
		public AudioClip ButtonClick;

		public Text JetName,JetDes,jetPrice;
		public  GameObject PurchaseBundle,NextButton,PreviousButton;
		/// <summary>
		/// Starts true, so on the first frame Update hides entry i-1 and not i+1.
		/// </summary>
		bool lastWasNext= true;
		void Awake()
		{
		}

		void Start () {
			
			instance = this;

			// GetFloat with no default gives 0 when "music" was never saved, so the music starts
			// muted.
			Camera.main.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("music");

			if (PlayerPrefs.GetInt ("remove_ads") == 0) {
			}

			Screen.sleepTimeout = SleepTimeout.NeverSleep;
			// Defaults to entry 0; a saved value at or past helis.Length makes the next two lines
			// throw.
			i = PlayerPrefs.GetInt ("helinum", 0);
			// Only the restored entry is turned on here; the others keep whatever state the scene
			// gave them.
			helis[i].SetActive(true);
			panels[i].SetActive(true);

			helicheker ();
		}

		void Update () {

				// Refreshed every frame, so a cash change made anywhere shows without a call from
				// that code.
				dollartext.text =PlayerPrefs.GetInt ("cash", 0).ToString ();

				if (Input.GetKeyDown (KeyCode.Escape)) {

						Application.LoadLevel ("Scene_3Menu");
						
				}

			// Runs every frame. lastWasNext holds the last direction: after Next the entry before i
			// is hidden, after Back the entry after i, if there is one.
			if (lastWasNext) {
				panels [i].SetActive (true);
				helis [i].SetActive (true);
				if (i > 0) {
					panels [i - 1].SetActive (false);
					helis [i - 1].SetActive (false);
				}
			}else{
				panels [i].SetActive (true);
				helis [i].SetActive (true);
				if (i + 1 < helis.Length) {
					panels [i + 1].SetActive (false);
					helis [i + 1].SetActive (false);
				}
			}


				
		}

		/// <summary>
		/// Clamps at the last entry instead of wrapping: with 11 entries and i = 10, a press leaves
		/// i at 10.
		/// </summary>
		public void btnNext()
		{
			// The click volume comes from the "sound" preference, which is 0 if never set.
			AudioSource.PlayClipAtPoint(ButtonClick,Camera.main.transform.position,PlayerPrefs.GetFloat("sound"));
				
				lastWasNext=true;
				if (i + 1 < helis.Length) 
				{
					
					i++;
				}

				// Refreshes only the buttons; the entry before i is hidden by the next Update
				// because lastWasNext is now true.
				helicheker ();
				
		}

		/// <summary>
		/// Clamps at 0. Setting lastWasNext false makes Update hide entry i+1, the one just left.
		/// </summary>
		public void btnBack()
		{
			AudioSource.PlayClipAtPoint(ButtonClick,Camera.main.transform.position,PlayerPrefs.GetFloat("sound"));
				
				lastWasNext=false;
				if (i > 0) 
				{
					
						i--;
				}
				
				helicheker ();
		}

		/// <summary>
		/// Wraps around: with 11 entries and i = 10, next3 is scheduled and i becomes 0.
		/// </summary>
		public void next(){
				// switching blocks repeat presses during the 0.1 s delay. next2 and next3 clear it.
				if (!switching) {
				AudioSource.PlayClipAtPoint(ButtonClick,Camera.main.transform.position,PlayerPrefs.GetFloat("sound"));
						
						boost = true;
						if (i < helis.Length - 1) {
								Invoke ("next2", 0.1f);
						} else {
								Invoke ("next3", 0.1f);
						}
						// helicheker reads i when it fires, not when this line runs.
						Invoke ("helicheker", 0.1f);
						switching = true;
				}


		}

		/// <summary>
		/// Only reached when i &lt; helis.Length - 1, so i + 1 is a valid index.
		/// </summary>
		void next2(){
				helis [i].SetActive (false);
				panels [i].SetActive (false);
				i = i + 1;
				helis [i].SetActive (true);
				panels [i].SetActive (true);
				switching = false;

		}

		/// <summary>
		/// Wrap target after the last entry.
		/// </summary>
		void next3(){
				helis [i].SetActive (false);
				panels [i].SetActive (false);
				i = 0;
				helis [i].SetActive (true);
				panels [i].SetActive (true);
				switching = false;
		}

		/// <summary>
		/// Mirror of next: at i = 0 it schedules previous3, which jumps to the last index.
		/// </summary>
		public void previous(){
				if (!switching) {
				AudioSource.PlayClipAtPoint(ButtonClick,Camera.main.transform.position,PlayerPrefs.GetFloat("sound"));
						
						if(i>0){
						Invoke ("previous2", 0.1f);
						}else{
						Invoke ("previous3", 0.1f);
						}
						Invoke ("helicheker", 0.1f);
						switching = true;
				}

		}

		/// <summary>
		/// Only reached when i &gt; 0, so i - 1 is a valid index.
		/// </summary>
		void previous2(){
				helis [i].SetActive (false);
				panels [i].SetActive (false);
				i = i - 1;
				helis [i].SetActive (true);
				panels [i].SetActive (true);
				switching = false;
		}

		/// <summary>
		/// With 11 entries, i goes from 0 to 10.
		/// </summary>
		void previous3(){
				helis [i].SetActive (false);
				panels [i].SetActive (false);
				i = helis.Length-1;
				helis [i].SetActive (true);
				panels [i].SetActive (true);
				switching = false;
		}

		/// <summary>
		/// Entry 0 always gets play and never buy. For indexes 1 to 10, play shows when that
		/// index's preference key equals 1 and buy shows otherwise. Any index above 10 matches no
		/// branch, so both buttons keep their last state.
		/// </summary>
		void helicheker(){




			dollartext.text =PlayerPrefs.GetInt ("cash", 0).ToString ();

				if (i == 0) {
						panels [0].SetActive (true);
						helis [0].SetActive (true);
						buy.SetActive (false);
						play.SetActive (true);
				} else if (i == 1) {
						panels [1].SetActive (true);
						helis [1].SetActive (true);
						if (PlayerPrefs.GetInt ("f16", 0) == 1) {
								play.SetActive (true);
								buy.SetActive (false);
						} else {
								play.SetActive (false);
								buy.SetActive (true);
						}
				} else if (i == 2) {
						panels [2].SetActive (true);
						helis [2].SetActive (true);
						if (PlayerPrefs.GetInt ("rafale", 0) == 1) {
								play.SetActive (true);
								buy.SetActive (false);
						} else {
								play.SetActive (false);
								buy.SetActive (true);
						}
				} else if (i == 3) {
						panels [3].SetActive (true);
						helis [3].SetActive (true);
						if (PlayerPrefs.GetInt ("mirage", 0) == 1) {
								play.SetActive (true);
								buy.SetActive (false);
						} else {
								play.SetActive (false);
								buy.SetActive (true);
						}
				} else if (i == 4) {
						panels [4].SetActive (true);
						helis [4].SetActive (true);
						if (PlayerPrefs.GetInt ("f15", 0) == 1) {
								play.SetActive (true);
								buy.SetActive (false);
						} else {
								play.SetActive (false);
								buy.SetActive (true);
						}
						
				} else if (i == 5) {
					panels [5].SetActive (true);
					helis [5].SetActive (true);
						if (PlayerPrefs.GetInt ("f35", 0) == 1) {
								play.SetActive (true);
								buy.SetActive (false);
						} else {
								play.SetActive (false);
								buy.SetActive (true);
						}
						
				} else if (i == 6) {
					panels [6].SetActive (true);
					helis [6].SetActive (true);
						if (PlayerPrefs.GetInt ("f22", 0) == 1) {
								play.SetActive (true);
								buy.SetActive (false);
						} else {
								play.SetActive (false);
								buy.SetActive (true);
						}
						
				} else if (i == 7) {
					panels [7].SetActive (true);
					helis [7].SetActive (true);
						if (PlayerPrefs.GetInt ("mig21", 0) == 1) {
								play.SetActive (true);
								buy.SetActive (false);
						} else {
								play.SetActive (false);
								buy.SetActive (true);
						}
						
				} else if (i == 8) {
					panels [8].SetActive (true);
					helis [8].SetActive (true);
						if (PlayerPrefs.GetInt ("mig25", 0) == 1) {
								play.SetActive (true);
								buy.SetActive (false);
						} else {
								play.SetActive (false);
								buy.SetActive (true);
						}
						
				} else if (i == 9) {
						if (PlayerPrefs.GetInt ("mig29", 0) == 1) {
								play.SetActive (true);
								buy.SetActive (false);
						} else {
								play.SetActive (false);
								buy.SetActive (true);
						}
						
				} else if (i == 10) {
						if (PlayerPrefs.GetInt ("su35", 0) == 1) {
								play.SetActive (true);
								buy.SetActive (false);
						} else {
								play.SetActive (false);
								buy.SetActive (true);
						}
						
				}


		}


		/// <summary>
		/// Sets the current entry's ownership key to 1; helicheker then swaps buy for play. Index 0
		/// and indexes above 10 only play the click.
		/// </summary>
		public void Buy(){
			AudioSource.PlayClipAtPoint(ButtonClick,Camera.main.transform.position,PlayerPrefs.GetFloat("sound"));
			
				if(i == 1){
						

						PlayerPrefs.SetInt("f16",1);
						helicheker();
						

				}else if(i == 2){
						
						
						PlayerPrefs.SetInt("rafale", 1);
						helicheker();
						
				}else if(i == 3){
						
						
						PlayerPrefs.SetInt("mirage", 1);
						helicheker();
						
				}else if(i == 4){
						

						PlayerPrefs.SetInt("f15",1);
						helicheker();
						
				}else if(i == 5){
					
					
						PlayerPrefs.SetInt("f35", 1);
					helicheker();
					
				}else if(i == 6){
					
					
						PlayerPrefs.SetInt("f22",1);
					helicheker();
					
				}
				else if(i == 7){
					
					
						PlayerPrefs.SetInt("mig21",1);
					helicheker();
					
				}
				else if(i == 8){
					
					
						PlayerPrefs.SetInt("mig25", 1);
					helicheker();
					
				}
				else if(i == 9){
					
					
						PlayerPrefs.SetInt("mig29", 1);
					helicheker();
					
				}
				else if(i == 10){
					
					
						PlayerPrefs.SetInt("su35", 1);
					helicheker();
					
				}
				



				
		}

		/// <summary>
		/// Subtracts amount from "cash" with no lower bound: 5000 - 1200 leaves 3800, while 1000 -
		/// 1200 stores -200. A negative amount adds cash.
		/// </summary>
		void transaction(int amount){

			PlayerPrefs.SetInt ("cash", PlayerPrefs.GetInt ("cash", 0) - amount);
			dollartext.text = PlayerPrefs.GetInt ("cash", 0).ToString ();

		}

		void disboolin(){
				boostin = false;
		}

		/// <summary>
		/// Same effect as ShowPurchaseBundle followed by ClosePurchaseBundle 4 seconds later. The
		/// wait only works when the method is run through StartCoroutine.
		/// </summary>
		IEnumerator showpurBundle(){
				NextButton.SetActive (false);
				PreviousButton.SetActive (false);
				play.SetActive (false);
				buy.SetActive(false);
				PurchaseBundle.SetActive (true);
				yield return new WaitForSeconds(4);
				NextButton.SetActive (true);
				PreviousButton.SetActive (true);
				play.SetActive (true);
				dollartext.transform.parent.gameObject.SetActive (true);
				// Play is forced on first, and helicheker may then swap it for buy if the current
				// entry is not owned.
				helicheker();
				PurchaseBundle.SetActive (false);
				
		}
		/// <summary>
		/// Hides navigation and both action buttons while the bundle panel is up;
		/// ClosePurchaseBundle undoes this.
		/// </summary>
		public void ShowPurchaseBundle(){
				NextButton.SetActive (false);
				PreviousButton.SetActive (false);
				play.SetActive (false);
				buy.SetActive (false);
				PurchaseBundle.SetActive (true);
		}

		public void ClosePurchaseBundle()
		{
				NextButton.SetActive (true);
				PreviousButton.SetActive (true);
				// Forced on, then corrected by helicheker below for entries not yet owned.
				play.SetActive (true);
				dollartext.transform.parent.gameObject.SetActive (true);
				helicheker();
				PurchaseBundle.SetActive (false);
				
		}

		public void SceneToLoad(string nam){

				Application.LoadLevel(nam);
		}

		public void Play(string nam){

				// Saved so this screen's Start reopens on the same entry.
				PlayerPrefs.SetInt ("helinum", i);
				print ("i value is " + i);
				print ("...playerprefs value of i is " + PlayerPrefs.GetInt ("helinum"));
				Application.LoadLevel ("Scene_Levels");
				AudioSource.PlayClipAtPoint(ButtonClick,Camera.main.transform.position,PlayerPrefs.GetFloat("sound"));
		}

		private void NativeAdShow(){
		}
}
