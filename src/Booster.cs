using UnityEngine;

/// <summary>
/// Timed boost drawn from a stock saved under "boosts". Each fullBoostTime seconds of boosting spends
/// one boost, and when none are left, BoostStart pauses the game and shows BoosterBundle.
/// </summary>
public class Booster : MonoBehaviour
{
    public float BoostTime;
    private float elapsed;
    private float boostStart;
    public float RemainingTime;
    bool boost;
    public GameObject Player;
    public int Forwarddeviation;
    public int forwardLimit;
    public UnityEngine.UI.Image BoosterImage;
    float fullBoostTime;
    public MotionBlur mb1, mb2;
    public int BoosterCount;

    public GameObject BoosterBundle, topBar;

    public AudioSource BoosterSound;

    public UnityEngine.UI.Text bst;


    void Start()
    {


        Player = GameObject.FindGameObjectWithTag("Player");
        if (!PlayerPrefs.HasKey("boosts"))
        {
            // The first run ever grants 4 boosts.
            PlayerPrefs.SetInt("boosts", 4);
        }
        BoosterCount = PlayerPrefs.GetInt("boosts");


        // fullBoostTime keeps the full length of one boost, while BoostTime becomes the leftover
        // after BoostStop. The fill is RemainingTime/fullBoostTime, so 3 s left of 5 shows 0.6.
        fullBoostTime = BoostTime;
        RemainingTime = BoostTime;

        mb1 = Camera.main.GetComponent<MotionBlur>();

        if (BoosterCount == 0)
        {
            BoosterImage.fillAmount = 0;
            RemainingTime = 0;
        }
        else
        {
            BoosterImage.fillAmount = RemainingTime / fullBoostTime;
        }
    }

    void Update()
    {
        if (RemainingTime > 0)
        {
            BoosterImage.fillAmount = RemainingTime / fullBoostTime;
        }
        else if (RemainingTime <= 0)
        {
            boost = false;
            mb1.blurAmount = 0;
            BoosterImage.fillAmount = 0;
        }

        if (boost)
        {
            // boostStart is when boosting last began and BoostTime the seconds left at that moment,
            // so stopping and restarting resumes the same boost.
            elapsed = Time.time - boostStart;
            RemainingTime = BoostTime - elapsed;
        }

        if (boost && RemainingTime > 0 && BoosterCount > 0)
        {
            if (Player.transform.localPosition.z < forwardLimit)
            {
                // Eases the player forward in local z only while it is below forwardLimit.
                Player.transform.localPosition = new Vector3(Player.transform.localPosition.x, Player.transform.localPosition.y, Mathf.Lerp(Player.transform.localPosition.z, Player.transform.localPosition.z + Forwarddeviation, Time.deltaTime * 2));
            }
            mb1.blurAmount = Mathf.Lerp(0, 1, Time.deltaTime * 40);
        }
        else if (RemainingTime <= 0.1 && BoosterCount > 0)
        {
            // Runs whether or not boost is held. Within 0.1 s of the end, it spends one boost from
            // both the counter and PlayerPrefs, and if any remain, the timer refills to fullBoostTime.
            BoosterCount--;
            if (PlayerPrefs.GetInt("boosts") > 0)
            {
                PlayerPrefs.SetInt("boosts", PlayerPrefs.GetInt("boosts") - 1);
                BoosterCount = PlayerPrefs.GetInt("boosts");
                Debug.Log("boosts_cycle" + PlayerPrefs.GetInt("boosts"));
            }
            if (BoosterCount > 0)
            {
                BoostTime = fullBoostTime;
                RemainingTime = BoostTime;
                boostStart = Time.time;
            }
        }

        if (!boost)
        {

            if (Player != null)
            {
                if (Player.transform.localPosition.z > 0)
                {
                    // When not boosting, eases back toward z = 0 and snaps to 0 if it passes
                    // below.
                    Player.transform.localPosition = new Vector3(Player.transform.localPosition.x, Player.transform.localPosition.y, Mathf.Lerp(Player.transform.localPosition.z, Player.transform.localPosition.z - Forwarddeviation, Time.deltaTime * 2));
                }
                if (Player.transform.localPosition.z < 0)
                {
                    Player.transform.localPosition = new Vector3(Player.transform.localPosition.x, Player.transform.localPosition.y, 0);
                }
            }
            mb1.blurAmount = 0;


        }
    }

    public void BoostStart()
    {
            boost = true;
            boostStart = Time.time;


        // The offer opens only while gui1.MFail and gui1.MComp are both false.
        if (BoosterCount == 0 || PlayerPrefs.GetInt("boosts") == 0)
        {
            if (!gui1.MFail && !gui1.MComp)
            {
                showBoosterBundle();
            }
        }
        else
        {
            BoosterSound.enabled = true;
        }
    }

    public void BoostStop()
    {
            boost = false;
            // Keeps the remainder so the next BoostStart continues from it.
            BoostTime = RemainingTime;

        BoosterSound.enabled = false;

    }


    public void showBoosterBundle()
    {
        // timeScale 0 freezes play behind the panel, and HideBoosterBundle sets it back to 1.
        Time.timeScale = 0;
        BoosterBundle.SetActive(true);
        topBar.SetActive(false);
    }

    public void HideBoosterBundle()
    {
        boost = false;
        Time.timeScale = 1;
        // The stock is re-read because it may have changed while the panel was open.
        BoosterCount = PlayerPrefs.GetInt("boosts");
        Debug.Log("boosts_hide" + PlayerPrefs.GetInt("boosts"));
        if (BoosterCount > 0)
        {
            BoostTime = fullBoostTime;
            RemainingTime = BoostTime;
            BoosterImage.fillAmount = RemainingTime / fullBoostTime;
        }
        BoosterBundle.SetActive(false);
        topBar.SetActive(true);
    }
}
