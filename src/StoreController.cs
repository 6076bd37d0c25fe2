/*
 * Runs an aircraft store screen. The objects in helis are shown one at a time, and the index of
 * the shown one is kept in PlayerPrefs under "helinum". helicheker fills the cash, name,
 * description and price texts, and picks the play or buy button from a per-aircraft ownership
 * flag. A next or previous press flies the current aircraft forward through Update, swaps to the
 * neighbouring index after 1.7 s (wrapping at either end), eases the new one in from z = -300 for
 * one second, and refreshes the texts at 2.25 s. A purchase-bundle panel temporarily hides the
 * browsing controls.
 */
using UnityEngine;
using UnityEngine.UI;

public class StoreController : MonoBehaviour
{
    public GameObject[] helis;
    /// <summary>
    /// Index into helis of the aircraft on show. Start reads it from "helinum" with no bounds
    /// check, so the stored value has to be below helis.Length.
    /// </summary>
    int i;
    bool switching;
    public Text dollartext;
    public GameObject play;
    public GameObject buy;
    public GameObject[] panels;
    public GameObject price;
    /// <summary>
    /// boost drives the current aircraft forward each frame during the 1.7 s before a swap. boostin
    /// eases the newly shown aircraft's local z back toward 0 until disboolin clears it.
    /// </summary>
    bool boost, boostin;
    int speed;
    public AudioClip ButtonClick;
    public Text JetName;
    public Text JetDes;
    public Text jetPrice;
    public GameObject PurchaseBundle;
    public GameObject NextButton;
    public GameObject PreviousButton;
    #region ADS_RemoveAds

    void Awake()
    {
        if (PlayerPrefs.GetInt("remove_ads") == 0)
        {
        }
    }

#endregion

    // Use this for initialization
    void Start()
    {
        if (PlayerPrefs.GetInt("remove_ads") == 0)
        {
        }

        // Keeps the display from dimming while the player browses the store.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        // With no saved key, the first aircraft (index 0) is shown.
        i =  PlayerPrefs.GetInt("helinum", 0);
        helis[i].SetActive(true);
        helicheker();
    }
    // Update is called once per frame
    void Update()
    {
        // Escape, which is also the Android back button, first closes an open purchase bundle. It
        // leaves for the menu scene only when no bundle is open.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (PurchaseBundle.activeInHierarchy)
            {
                ClosePurchaseBundle();
            }
            else
                Application.LoadLevel("menu2");
        }
        // Mathf.Lerp clamps its third argument to 0..1, so with t = 220 it returns 75 whatever
        // speed holds, and the aircraft moves 75 units per second along its local forward axis.
        if (boost)
            helis[i].transform.Translate(Vector3.forward * Time.deltaTime * Mathf.Lerp(speed, 75f, 220f));
        // Each frame moves z by a fraction Time.deltaTime * 4 of the remaining distance. At 60 fps
        // that is about 6.7 %, so from -300 the first frame lands near -280 and the approach slows
        // as it nears 0.
        if (boostin)
            helis[i].transform.localPosition = new Vector3(0f, 0f, Mathf.Lerp(helis[i].transform.localPosition.z, 0.0f, Time.deltaTime * 4f));
    }
    public void next()
    {
        // switching locks out further next/previous presses until the swap at 1.7 s clears it, so only
        // one transition is ever pending.
        if (switching == false)
        {
            // Volume comes from the "sound" preference; with that key unset, GetFloat returns 0
            // and the click is silent.
            AudioSource.PlayClipAtPoint(ButtonClick, Camera.main.transform.position, PlayerPrefs.GetFloat("sound"));

            boost = true;
            // From the last index, next3 wraps to 0; otherwise next2 steps up by one. With 11
            // aircraft, a press at i = 10 shows index 0.
            if (i < helis.Length - 1)
                Invoke("next2", 1.7f);
            else
                Invoke("next3", 1.7f);

            // The refresh comes 0.55 s after the swap, so the texts describe the newly shown
            // index.
            Invoke("helicheker", 2.25f);
            switching = true;

        }
    }
    /// <summary>
    /// Runs 1.7 s after next: hides the current aircraft, steps the index, saves it and shows the
    /// following one.
    /// </summary>
    void next2()
    {
        boost = false;
        helis[i].SetActive(false);
        i++;
        PlayerPrefs.SetInt("helinum",i);
        helis[i].SetActive(true);
        // Starting 300 units behind lets the boostin easing in Update fly it into place.
        helis[i].transform.localPosition = new Vector3(0, 0, -300);
        boostin = true;
        Invoke("disboolin", 1f);
        // The lock clears here, before the 2.25 s refresh, so a press in that gap starts another
        // transition while the earlier refresh is still pending.
        switching = false;
    }
    void next3()
    {
        boost = false;
        helis[i].SetActive(false);
        // Wraps from the last aircraft back to the first.
        i=0;
        PlayerPrefs.SetInt("helinum", i);
        helis[i].SetActive(true);
        helis[i].transform.localPosition = new Vector3(0, 0, -300);
        boostin = true;
        Invoke("disboolin", 1f);
        switching = false;
    }
    public void previous()
    {
        if (switching == false)
        {
            AudioSource.PlayClipAtPoint(ButtonClick, Camera.main.transform.position, PlayerPrefs.GetFloat("sound"));

            boost = true;
            // Mirror of next: previous2 steps down by one, and previous3 wraps from index 0 to the
            // last element.
            if (i > 0)
                Invoke("previous2", 1.7f);
            else
                Invoke("previous3", 1.7f);


            Invoke("helicheker", 2.25f);

            switching = true;

        }
    }
    void previous2()
    {
        boost = false;
        helis[i].SetActive(false);
        i--;
        PlayerPrefs.SetInt("helinum", i);
        helis[i].SetActive(true);
        helis[i].transform.localPosition = new Vector3(0, 0, -300);
        boostin = true;
        Invoke("disboolin", 1f);
        switching = false;
    }
    void previous3()
    {
        boost = false;
        helis[i].SetActive(false);
        // Wraps to the final element, for example 10 when helis holds 11 aircraft.
        i= helis.Length-1;
        PlayerPrefs.SetInt("helinum", i);
        helis[i].SetActive(true);
        helis[i].transform.localPosition = new Vector3(0, 0, -300);
        boostin = true;
        Invoke("disboolin", 1f);
        switching = false;
    }
    /// <summary>
    /// Rebuilds the store texts for index i. Index 0 has no price and always offers play, while 1
    /// to 10 each show a price and offer play only when their ownership key reads 1, otherwise buy.
    /// For an index above 10, only the cash text changes.
    /// </summary>
    void helicheker()
    {

        // Cash defaults to 0 when the key is missing.
        dollartext.text = "$" + PlayerPrefs.GetInt("cash", 0).ToString();
        if (i == 0)
        {
            jetPrice.text = string.Empty;
            play.SetActive(true);
            buy.SetActive(false);

            JetName.text = "\tTYPHOON";
            JetDes.text = "The Eurofighter Typhoon \nis a twin-engine, canard-delta \n wing, multirole fighter.";
        }
        else if (i == 1)
        {
            JetName.text = "F16";
            JetDes.text = "The General Dynamics \nF-16 Fighting Falcon is a \nsingle-engine multirole\n fighter aircraft.";
            jetPrice.text= "PRICE : $5500";
            // Ownership flags default to 0, so an aircraft counts as unowned until Buy writes 1.
            if (PlayerPrefs.GetInt("f16", 0) == 1)
            {
                play.SetActive(true);
                buy.SetActive(false);
            }
            else
            {
                play.SetActive(false);
                buy.SetActive(true);
            }
        }
        else if (i == 2)
        {
            JetName.text = "RAFALE";
            JetDes.text = "The Dassault Rafale\n is a French twin-engine\n, canard delta wing, \nmultirole fighter aircraft";
            jetPrice.text = "PRICE : $9000";
            if (PlayerPrefs.GetInt("rafale", 0) == 1)
            {
                play.SetActive(true);
                buy.SetActive(false);
            }
            else
            {
                play.SetActive(false);
                buy.SetActive(true);
            }
        }
        else if (i == 3)
        {
            JetName.text = "MIRAGE";
            JetDes.text = "The Dassault Mirage 2000\n is a French multirole,\n single-engine fourth-generation \njet fighter";
            jetPrice.text = "PRICE : $12500";
            if (PlayerPrefs.GetInt("mirage", 0) == 1)
            {
                play.SetActive(true);
                buy.SetActive(false);
            }
            else
            {
                play.SetActive(false);
                buy.SetActive(true);
            }
        }
        else if (i == 4)
        {
            JetName.text = "F15";
            JetDes.text = "The McDonnell Douglas \nF-15 Eagle is an American \ntwin-engine, all-weather \ntactical fighter aircraft";
            jetPrice.text = "PRICE : $16000";
            if (PlayerPrefs.GetInt("f15", 0) == 1)
            {
                play.SetActive(true);
                buy.SetActive(false);
            }
            else
            {
                play.SetActive(false);
                buy.SetActive(true);
            }
        }
        else if (i == 5)
        {
            JetName.text = "F35";
            JetDes.text = "The Lockheed Martin \nF-35 Lightning II is a family \nof single-seat, single-engine \nfighter";
            jetPrice.text = "PRICE : $24000";
            if (PlayerPrefs.GetInt("f35", 0) == 1)
            {
                play.SetActive(true);
                buy.SetActive(false);
            }
            else
            {
                play.SetActive(false);
                buy.SetActive(true);
            }
        }
        else if (i == 6)
        {
            JetName.text = "F22";
            JetDes.text = "The Lockheed Martin F-22 \nRaptor is a fifth-generation \nsingle-seat, twin-engine, \nall-weather stealth tactical aircraft";
            jetPrice.text = "PRICE : $42000";
            if (PlayerPrefs.GetInt("f22", 0) == 1)
            {
                play.SetActive(true);
                buy.SetActive(false);
            }
            else
            {
                play.SetActive(false);
                buy.SetActive(true);
            }
        }
        else if (i == 7)
        {
            JetName.text = "MIG21";
            JetDes.text = "The Mikoyan-Gurevich MiG-21\n is a supersonic jet fighter \naircraft ";
            jetPrice.text = "PRICE : $65000";
            if (PlayerPrefs.GetInt("mig21", 0) == 1)
            {
                play.SetActive(true);
                buy.SetActive(false);
            }
            else
            {
                play.SetActive(false);
                buy.SetActive(true);
            }
        }
        else if (i == 8)
        {
            JetName.text = "MIG25";
            JetDes.text = "The Mikoyan-Gurevich MiG-25\n is a supersonic interceptor and \nreconnaissance aircraft ";
            jetPrice.text = "PRICE : $88000";
            if (PlayerPrefs.GetInt("mig25", 0) == 1)
            {
                play.SetActive(true);
                buy.SetActive(false);
            }
            else
            {
                play.SetActive(false);
                buy.SetActive(true);
            }
        }
        else if (i == 9)
        {
            JetName.text = "MIG29";
            JetDes.text = "The Mikoyan MiG-29 \nis a twin-engine jet fighter \naircraft designed in the \nSoviet Union ";
            jetPrice.text = "PRICE : $105000";
            if (PlayerPrefs.GetInt("mig29", 0) == 1)
            {
                play.SetActive(true);
                buy.SetActive(false);
            }
            else
            {
                play.SetActive(false);
                buy.SetActive(true);
            }
        }
        else if (i == 10)
        {
            JetName.text = "SU35";
            JetDes.text = " SU-35 is a single-seat\n, twin-engine, supermaneuverable\n multirole fighters";
            jetPrice.text = "PRICE : $125000";
            if (PlayerPrefs.GetInt("su35", 0) == 1)
            {
                play.SetActive(true);
                buy.SetActive(false);
            }
            else
            {
                play.SetActive(false);
                buy.SetActive(true);
            }
        }
    }
    /// <summary>
    /// Marks the aircraft at i as owned and calls helicheker so the buy button turns into play,
    /// then adds 4 to the stored boost count. For index 0 or anything above 10, nothing is written.
    /// </summary>
    public void Buy()
    {
        if (i == 1)
        {
            PlayerPrefs.SetInt("f16", 1);
            helicheker();
            PlayerPrefs.SetInt("boosts", PlayerPrefs.GetInt("boosts") + 4);
        }
        else if (i == 2)
        {
            PlayerPrefs.SetInt("rafale", 1);
            helicheker();
            PlayerPrefs.SetInt("boosts", PlayerPrefs.GetInt("boosts") + 4);
        }
        else if (i == 3)
        {
            PlayerPrefs.SetInt("mirage", 1);
            helicheker();
            PlayerPrefs.SetInt("boosts", PlayerPrefs.GetInt("boosts") + 4);
        }

        else if (i == 4)
        {
            PlayerPrefs.SetInt("f15", 1);
            helicheker();
            PlayerPrefs.SetInt("boosts", PlayerPrefs.GetInt("boosts") + 4);
        }
        else if (i == 5)
        {
            PlayerPrefs.SetInt("f35", 1);
            helicheker();
            PlayerPrefs.SetInt("boosts", PlayerPrefs.GetInt("boosts") + 4);
        }
        else if (i == 6)
        {
            PlayerPrefs.SetInt("f22", 1);
            helicheker();
            PlayerPrefs.SetInt("boosts", PlayerPrefs.GetInt("boosts") + 4);
        }
        else if (i == 7)
        {
            PlayerPrefs.SetInt("mig21", 1);
            helicheker();
            PlayerPrefs.SetInt("boosts", PlayerPrefs.GetInt("boosts") + 4);
        }
        else if (i == 8)
        {
            PlayerPrefs.SetInt("mig25", 1);
            helicheker();
            PlayerPrefs.SetInt("boosts", PlayerPrefs.GetInt("boosts") + 4);
        }
        else if (i == 9)
        {
            PlayerPrefs.SetInt("mig29", 1);
            helicheker();
            PlayerPrefs.SetInt("boosts", PlayerPrefs.GetInt("boosts") + 4);
        }
        else if (i == 10)
        {
            PlayerPrefs.SetInt("su35", 1);
            helicheker();
            PlayerPrefs.SetInt("boosts", PlayerPrefs.GetInt("boosts") + 4);
        }
    }
    /// <summary>
    /// Subtracts amount from stored cash with no lower limit, so the result can go below zero, and
    /// shows the bare number. The next helicheker call rewrites it with the $ prefix.
    /// </summary>
    void transaction(int amount)
    {
        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash", 0) - amount);
        dollartext.text = PlayerPrefs.GetInt("cash", 0).ToString();
    }
    /// <summary>
    /// Invoked 1 s after each swap to end the ease-in.
    /// </summary>
    void disboolin()
    {
        boostin = false;
    }

    /// <summary>
    /// Hides navigation, price, play, buy and the containers of the name and cash texts, leaving
    /// the bundle panel on screen.
    /// </summary>
    public void ShowPurchaseBundle()
    {
        NextButton.SetActive(false);
        PreviousButton.SetActive(false);
        jetPrice.gameObject.SetActive(false);
        play.SetActive(false);
        JetName.transform.parent.gameObject.SetActive(false);
        dollartext.transform.parent.gameObject.SetActive(false);
        buy.SetActive(false);
        PurchaseBundle.SetActive(true);
    }
    /// <summary>
    /// Undoes ShowPurchaseBundle; it is also reached through Escape in Update.
    /// </summary>
    public void ClosePurchaseBundle()
    {
        NextButton.SetActive(true);
        PreviousButton.SetActive(true);
        jetPrice.gameObject.SetActive(true);
        play.SetActive(true);
        JetName.transform.parent.gameObject.SetActive(true);
        dollartext.transform.parent.gameObject.SetActive(true);
        // play was just enabled unconditionally, and helicheker then sets play and buy from the
        // current aircraft's ownership flag. That is why this call must follow the SetActive calls
        // above.
        helicheker();
        PurchaseBundle.SetActive(false);
    }
    /// <summary>
    /// Plays the click, then loads the scene named by nam.
    /// </summary>
    public void Play(string nam)
    {
        AudioSource.PlayClipAtPoint(ButtonClick, Camera.main.transform.position, PlayerPrefs.GetFloat("sound"));
        Application.LoadLevel(nam);
    }
}
