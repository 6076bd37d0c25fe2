/*
 * Counts down gameTime seconds from Start and writes the remainder as minutes, seconds and
 * hundredths. It asks the CommandSounds component on the object tagged "cva" for voice cues near
 * 60, 30 and 10 seconds, and sets gui1.MFail once time is up.
 */
using UnityEngine;
using UnityEngine.UI;

public class Timer: MonoBehaviour
{
    private float elapsed;
    private float startTime;
    public float gameTime ;
    public float RemainingTime;
    public Text mins;
    public Text secs;
    public Text MilliSecs;
    public static bool timeover = false;
    // Use this for initialization
    void Start()
    {
        startTime = Time.time;
    }

    // Update is called once per frame
    void Update()
    {
        elapsed = Time.time- startTime;

        RemainingTime =  gameTime - elapsed;



        if (RemainingTime<0)
        {
            
            // Clamping at 0 keeps the display from going negative, and makes the final branch
            // below hold on every later frame.
            RemainingTime = 0;
        }

        // With 75.43 s left: minutes is 1 and seconds is 15; milliSecs is 7543 minus 1500 = 6043,
        // shown as 43 after % 100.
        int minutes = Mathf.FloorToInt(RemainingTime / 60F);
        int seconds = Mathf.FloorToInt(RemainingTime - minutes * 60);
        int milliSecs = Mathf.FloorToInt(RemainingTime * 100);
            milliSecs -= seconds * 100;

        // {00:00} is argument 0 with format "00", so 5 shows as 05.
        mins.text = string.Format("{00:00}", minutes);
        secs.text = string.Format("{00:00}", seconds);
        MilliSecs.text = string.Format("{00:00}", milliSecs % 100);

        // Each window spans a full second, so the matching cue method is called on every frame
        // inside it.
        if (RemainingTime <= 60f && RemainingTime >= 59f)
        {
            GameObject.FindGameObjectWithTag("cva").GetComponent<CommandSounds>().OneMinuteletf();
        }
        else if (RemainingTime <= 30f && RemainingTime >= 29f)
        {
            GameObject.FindGameObjectWithTag("cva").GetComponent<CommandSounds>().ThirtySecondsLeft();
        }
        else if (RemainingTime <= 10f && RemainingTime >= 9f)
        {
            GameObject.FindGameObjectWithTag("cva").GetComponent<CommandSounds>().TensecsRemaning();
        }
        else if (RemainingTime <= 0)
        {
            print(",,,,,,,,,,,,,,,Timer");
            gui1.MFail = true;

        }
    }

}
