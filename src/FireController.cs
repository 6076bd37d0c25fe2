/*
 * Drives the player's gun and missile launchers from UI buttons and keeps the ammo read-outs, the
 * low-missile warning and the saved missile count in step. wp holds the current WeaponLauncher:
 * fireStart and change repoint it, Update shoots it every frame while chk is set, and fireMissile
 * fires once. Running out of missiles schedules a purchase panel that pauses time until
 * closeMissileBundle resumes play. The sizes of the two weapon icons double as the selection
 * state.
 */
using UnityEngine;

public class FireController : MonoBehaviour
{

    public WeaponLauncher wp;
    public GameObject Bullet, Missile,fire;

    public bool chk;
    public UnityEngine.UI.Text bulletCounter, MissileCounter;
    float fullGunAmmo, fullMissileAmmo;
    public int missileNum;
    bool lowMissileBlink;
    public GameObject leftmissile, Rightmissile;
    private float lastMissileShot;
    public GameObject topBar;
    Vector3 tempLocalFireScale;
    bool missileBundleOffered;
    public GameObject MissileBundle;
    void Start()
    {

        // Saved missiles are added before fullMissileAmmo is read below, so the 100% mark includes
        // them.
        GameObject.FindGameObjectWithTag("missilel").GetComponent<WeaponLauncher>().Ammo += PlayerPrefs.GetInt("Missiles", 0);
        // The enlarged bullet icon marks the gun as selected, matching wp set next; change relies
        // on this size difference.
        this.Bullet.transform.localScale *= 1.25f;
        wp = GameObject.FindGameObjectWithTag("gunl").GetComponent<WeaponLauncher>();
        fullGunAmmo = GameObject.FindGameObjectWithTag("gunl").GetComponent<WeaponLauncher>().Ammo;
        fullMissileAmmo = GameObject.FindGameObjectWithTag("missilel").GetComponent<WeaponLauncher>().Ammo;
        lastMissileShot = Time.time;
        tempLocalFireScale = fire.transform.localScale;
    }

    // Update is called once per frame
    void Update()
    {
        // A zero time scale, such as while the missile panel is open, forces firing off and
        // returns the fire button to its saved scale.
        if (Time.timeScale == 0)
        {
            chk = false;
            if (fire.transform.localScale.magnitude > 1)
            {
                fire.transform.localScale = tempLocalFireScale;
           }
            GetComponent<CameraSwitch>().c = false;
        }
      
       if(chk)
       {
           
            wp.Shoot();
            // missileBundleOffered ensures the panel is scheduled only once until
            // closeMissileBundle clears it, although this check runs every frame at zero ammo.
            if (wp != null && wp.gameObject.tag == "missilel")
            { if (wp.Ammo == 0 && !missileBundleOffered && !gui1.MFail && !gui1.MComp)
                {
                    Invoke("showMissileBundle", 1);
                    missileBundleOffered = true;
                }
            }
            if (wp != null && wp.gameObject.tag == "missilel" && wp.Ammo  > 0 )
            {
                // The saved count drops at most once per FireRate interval, tracked by
                // lastMissileShot, so holding fire does not drain it every frame.
                if (Time.time > lastMissileShot + wp.FireRate)
                {
                    lastMissileShot = Time.time;

                    print("previous" + PlayerPrefs.GetInt("Missiles"));
                    if (PlayerPrefs.GetInt("Missiles")> 0)
                        PlayerPrefs.SetInt("Missiles", PlayerPrefs.GetInt("Missiles") - 1);
                    
                }
            }
       }
        if (GameObject.FindGameObjectWithTag("Player") != null)
        {
            // Gun ammo is shown unrounded, so 37 of 120 shows as about 30.83%, while missile ammo
            // is truncated to an int, so 7 of 20 shows 35%.
            bulletCounter.text = (GameObject.FindGameObjectWithTag("gunl").GetComponent<WeaponLauncher>().Ammo / fullGunAmmo * 100).ToString() + "%";
            MissileCounter.text = ((int)(GameObject.FindGameObjectWithTag("missilel").GetComponent<WeaponLauncher>().Ammo / fullMissileAmmo * 100)).ToString() + "%";
        }
        // The blink starts once at 20% or less, and lowMissileBlink is never cleared here; at 0%
        // both icons are hidden below.
        if (lowMissileBlink == false && GameObject.FindGameObjectWithTag("Player") != null && ((GameObject.FindGameObjectWithTag("missilel").GetComponent<WeaponLauncher>().Ammo / fullMissileAmmo) * 100 <= 20))
        {
            leftmissile.GetComponent<Animator>().SetBool("blink", true);
            Rightmissile.GetComponent<Animator>().SetBool("blink", true);
            lowMissileBlink = true;
        }
        if(GameObject.FindGameObjectWithTag("Player") != null && ((GameObject.FindGameObjectWithTag("missilel").GetComponent<WeaponLauncher>().Ammo / fullMissileAmmo) * 100 <=0))
        {
            leftmissile.SetActive(false);
            Rightmissile.SetActive(false);
        }
    }
    public void change()
    {
		// The larger icon marks the current weapon: it shrinks by 1.25 while the other grows, and
		// wp moves to the other launcher. Equal sizes change nothing.
		if (Bullet.transform.localScale.magnitude > Missile.transform.localScale.magnitude)
		{
            Bullet.transform.localScale = Bullet.transform.localScale / 1.25f;
            Missile.transform.localScale = Missile.transform.localScale * 1.25f;

            if (GameObject.FindGameObjectWithTag("Player") != null)
                wp = GameObject.FindGameObjectWithTag("missilel").GetComponent<WeaponLauncher>();
        }
        else if (Bullet.transform.localScale.magnitude < Missile.transform.localScale.magnitude)
        {
            Bullet.transform.localScale = Bullet.transform.localScale *1.25f;
            Missile.transform.localScale = Missile.transform.localScale /1.25f;
            if (GameObject.FindGameObjectWithTag("Player") != null)
                wp = GameObject.FindGameObjectWithTag("gunl").GetComponent<WeaponLauncher>();
        }
    }
	public void fireMissile()
	{
         if (GameObject.FindGameObjectWithTag("Player") != null)
            wp = GameObject.FindGameObjectWithTag("missilel").GetComponent<WeaponLauncher>();
        wp.Shoot();
        if (wp != null && wp.gameObject.tag == "missilel")
        {
            if (wp.Ammo == 0 && !missileBundleOffered && !gui1.MFail && !gui1.MComp)
            {
                Invoke("showMissileBundle", 1);
                missileBundleOffered = true;
            }
        }
        if (wp != null && wp.gameObject.tag == "missilel" && wp.Ammo > 0)
        {
            if (Time.time > lastMissileShot + wp.FireRate)
            {
                lastMissileShot = Time.time;

                print("previous" + PlayerPrefs.GetInt("Missiles"));
                if (PlayerPrefs.GetInt("Missiles") > 0)
                    PlayerPrefs.SetInt("Missiles", PlayerPrefs.GetInt("Missiles") - 1);

            }
        }
	}
	public void fireStart()
	{
        if (GameObject.FindGameObjectWithTag("Player") != null)
                wp = GameObject.FindGameObjectWithTag("gunl").GetComponent<WeaponLauncher>();
        chk = true;
        // The scale compounds if fireStart runs twice without fireStop, reaching 1.5625 times;
        // fireStop and Update restore tempLocalFireScale.
        fire.transform.localScale = fire.transform.localScale * 1.25f;
	}
	public void fireStop()
	{
		chk = false;
		fire.transform.localScale= tempLocalFireScale;

	}
    public void closeMissileBundle()
    {
        MissileBundle.SetActive(false);
        missileBundleOffered = false;
        // Ammo is set to the saved Missiles count rather than added to it, on whichever launcher
        // wp currently holds.
        wp.Ammo = PlayerPrefs.GetInt("Missiles");

        // Resumes play paused by showMissileBundle; the one-second Invoke that opened the panel
        // counts scaled time.
        Time.timeScale = 1;
        topBar.SetActive(true);
    }
    void showMissileBundle()
    {
        MissileBundle.SetActive(true);
        Time.timeScale = 0;
        topBar.SetActive(false);
    }
}
