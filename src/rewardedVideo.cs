/*
 * Each frame, checks PlayerPrefs for "GetReward" set to "true". When it is, it clears that flag
 * and grants whichever rewards are flagged: 3 guided missiles when "GetGuidedMiss" is 1, and 6
 * missiles when "GetMiss" is 1. It saves the new counts and updates the live launchers.
 * showRewardedVideo starts a Unity Ads rewarded video.
 */
using UnityEngine;

public class rewardedVideo : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	    if(PlayerPrefs.GetString("GetReward").Equals("true")){
			PlayerPrefs.SetString("GetReward","false");
			if (PlayerPrefs.GetInt ("GetGuidedMiss") == 1)
			{
				PlayerPrefs.SetInt ("GetGuidedMiss", 0);
				PlayerPrefs.SetInt ("guidedmissile", PlayerPrefs.GetInt ("guidedmissile") + 3);
				PlayerPrefs.Save ();
				gui1.instance.GuidedMissile.Ammo = PlayerPrefs.GetInt ("guidedmissile");
			}
			if (PlayerPrefs.GetInt ("GetMiss") == 1)
			{
				PlayerPrefs.SetInt ("GetMiss", 0);
				PlayerPrefs.SetInt ("Missiles", PlayerPrefs.GetInt ("Missiles") + 6);
				PlayerPrefs.Save ();
				// The launcher tagged "missilel" gets 6 added to its current Ammo rather than
				// being reset to the saved total.
				GameObject.FindGameObjectWithTag ("missilel").GetComponent<WeaponLauncher> ().Ammo += 6;
			}
		}
	}

	public void showRewardedVideo()
	{
		AdsManager.Instance.ShowRewardedUnityADS ();
	}
		
}
