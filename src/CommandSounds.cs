/*
 * Plays spoken mission callouts through the single AudioSource on this object, and on mission
 * completion credits a cash reward in PlayerPrefs that depends on the scene. Every public method
 * first swaps in its clip and then starts playback only if the source is idle. The timer and
 * reminder callouts also stay silent once gui1.MFail or gui1.MComp is set.
 */
using UnityEngine;

public class CommandSounds : MonoBehaviour {

    /// <summary>
    /// Each clip is assigned in the Inspector; one left unassigned gives the source nothing to play
    /// when its method is called.
    /// </summary>
    public AudioClip TargtDestroyed, MissionAccomplished, MissionFail, TargetEscaped, tensecRemaining, oneMinLeft, ThirtySecleft, NiceShot, OnetrgtRemaining, ClearupMind;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
   public void TargetDestroyed()
    {
        // The clip is replaced even while the source is busy, but Play below is skipped in that
        // case, so this callout is dropped rather than queued.
        GetComponent<AudioSource>().clip = TargtDestroyed;
        if (!GetComponent<AudioSource>().isPlaying)
        {
            GetComponent<AudioSource>().Play();
        }
    }
   public void MissionComplete()
   {
       GetComponent<AudioSource>().clip = MissionAccomplished;
       if (!GetComponent<AudioSource>().isPlaying)
        {
           GetComponent<AudioSource>().Play();
        }

       // The reward depends only on the scene name: Scene1d adds 1500, rising to 15000 for
       // Scene6d, and any other scene adds nothing. Each call adds again, so two calls in Scene2d
       // add 7000.
       if (Application.loadedLevelName == "Scene1d")
       {
           // GetInt falls back to 0 when no "cash" key exists yet, so a first completion in
           // Scene1d stores 1500.
           PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash", 0) + 1500);
       }
       else if (Application.loadedLevelName == "Scene2d")
       {
           PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash", 0) + 3500);
       }
       else if (Application.loadedLevelName == "Scene3d")
       {
           PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash", 0) + 5000);
       }
       else if (Application.loadedLevelName == "Scene4d")
       {
           PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash", 0) + 7500);
       }
       else if (Application.loadedLevelName == "Scene5d")
       {
           PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash", 0) + 10000);
       }
       else if (Application.loadedLevelName == "Scene6d")
       {
           PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash", 0) + 15000);
       }

   }
   public void MissionFailed()
   {
        GetComponent<AudioSource>().clip = MissionFail;
        if (!GetComponent<AudioSource>().isPlaying)
        {
            GetComponent<AudioSource>().Play();
        }
       
    }
   public void targetEscapd()
   {
        GetComponent<AudioSource>().clip = TargetEscaped;
        if (!GetComponent<AudioSource>().isPlaying)
        {
            GetComponent<AudioSource>().Play();
        }
   }
   public void TensecsRemaning()
   {
       GetComponent<AudioSource>().clip = tensecRemaining;
       // Unlike the outcome callouts, this timer warning also checks gui1.MFail and gui1.MComp, so
       // it is never started once either is set.
       if (!GetComponent<AudioSource>().isPlaying && !gui1.MFail && !gui1.MComp)
       {
           GetComponent<AudioSource>().Play();
       }
       
   }
   public void OneMinuteletf()
   {
       GetComponent<AudioSource>().clip = oneMinLeft;
       if (!GetComponent<AudioSource>().isPlaying && !gui1.MFail && !gui1.MComp)
       {
           GetComponent<AudioSource>().Play();
       }
       
   }
   public void ThirtySecondsLeft()
   {
       GetComponent<AudioSource>().clip = ThirtySecleft;
       if (!GetComponent<AudioSource>().isPlaying && !gui1.MFail && !gui1.MComp)
       {
           GetComponent<AudioSource>().Play();
       }
       
   }
   public void NicShot()
   {
       GetComponent<AudioSource>().clip = NiceShot;
       if (!GetComponent<AudioSource>().isPlaying)
       {
           GetComponent<AudioSource>().Play();
       }
       
   }
   public void OneTargetRemaining()
   {
       GetComponent<AudioSource>().clip = OnetrgtRemaining;
       if (!GetComponent<AudioSource>().isPlaying)
       {
           GetComponent<AudioSource>().Play();
       }
       
   }
   public void CleaUpMindd()
   {
       GetComponent<AudioSource>().clip = ClearupMind;
       // Shares the timer warnings' extra gui1 checks, so this reminder is also silent after
       // either flag is set.
       if (!GetComponent<AudioSource>().isPlaying && !gui1.MFail && !gui1.MComp)
       {

           GetComponent<AudioSource>().Play();
       }
       
   }
}
