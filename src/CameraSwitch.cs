/*
 * Toggles between the cockpit camera and the crosshair view. Each frame Update applies the flag c:
 * when true it enables the camera tagged "cockpitcam" and hides the "Crosshair" object, and when
 * false it does the reverse, skipping whichever one was not found. Pressing C or calling
 * CockPitView flips the flag and plays a click at the main camera, at the volume saved under
 * "sound".
 */
using UnityEngine;

public class CameraSwitch : MonoBehaviour
{
    public GameObject CockPitCam;
    public GameObject CrossHair;
    public GameObject CrossHairCam;
    public bool c = false;
    public AudioClip ButtonClick;
    void Start()
    {
        CockPitCam = GameObject.FindGameObjectWithTag("cockpitcam");
        CrossHair = GameObject.FindGameObjectWithTag("Crosshair");
    }

    void Update()
    {
        if (c)

        {
            if (CockPitCam != null)
            {
                CockPitCam.GetComponent<Camera>().enabled = true;
            }

            if (CrossHair != null)
            {
                CrossHair.SetActive(false);
            }
        }
        else
        {
            if (CockPitCam != null)
            {
                CockPitCam.GetComponent<Camera>().enabled = false;
            }

            if (CrossHair != null)
            {
                CrossHair.SetActive(true);
            }
        }

        if (Input.GetKeyDown(KeyCode.C))
        {
            CockPitView();
        }
    }
    public void CockPitView()
    {
        AudioSource.PlayClipAtPoint(ButtonClick, Camera.main.transform.position, PlayerPrefs.GetFloat("sound"));
        c = !c;
    }

}
