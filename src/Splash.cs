/*
 * Starts loading "menu2" asynchronously 3.5 s after Start and stretches bar to show the load
 * progress.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class Splash: MonoBehaviour {

		private AsyncOperation asyncvar;
		public Transform bar;


		// Use this for initialization
		
		void Start () {
				Invoke ("MenuLoad", 3.5f);
		}

		void Update(){
				if (asyncvar != null) {
						// Progress 0 to 1 maps to an x scale of 0 to 2; at 0.45 the scale is 0.9.
						bar.localScale = new Vector3 (asyncvar.progress * 2, bar.localScale.y, bar.localScale.z);
				}
		}
		
		void MenuLoad () {
				asyncvar = Application.LoadLevelAsync ("menu2");
		
				Lod ();
		}

		IEnumerator Lod(){
				yield return asyncvar;
		
		}
}
