/*
 * Shows how many of three video views the selected weapon still needs as the watchvideo sprite's
 * fill. The count is read each frame from the key "WatchVideo" plus WeaponInfo.Selectedno.
 */
using UnityEngine;


public class WatchVideoScript : MonoBehaviour {
    public UISprite watchvideo;
    // Use this for initialization
    void Start()
    {
        // GetInt gives 0 for a missing key, so keys 1 to 4 are seeded with 3 only on the first
        // run.
        if (PlayerPrefs.GetInt("FirsttimeInstall") == 0)
        {
            PlayerPrefs.SetInt("FirsttimeInstall", 1);
            PlayerPrefs.SetInt("WatchVideo1", 3);
            PlayerPrefs.SetInt("WatchVideo2", 3);
            PlayerPrefs.SetInt("WatchVideo3", 3);
            PlayerPrefs.SetInt("WatchVideo4", 3);

        }
    }

    // Update is called once per frame
    void Update()
    {
        // The fill grows as the count drops: 3 or more gives 0, 2 gives 0.33, 1 gives 0.66 and 0
        // gives 1. Negative counts leave the fill unchanged.
        if (PlayerPrefs.GetInt("WatchVideo" + WeaponInfo.Selectedno) > 2)
        {

           



            watchvideo.fillAmount = 0;
        }
        else if (PlayerPrefs.GetInt("WatchVideo" + WeaponInfo.Selectedno) == 2)
        {
            


            watchvideo.fillAmount = 0.33f;
        }
        else if (PlayerPrefs.GetInt("WatchVideo" + WeaponInfo.Selectedno) == 1)
        {
            


            watchvideo.fillAmount = 0.66f;
        }
        else if (PlayerPrefs.GetInt("WatchVideo" + WeaponInfo.Selectedno) == 0)
        {
           

            watchvideo.fillAmount = 1;
        }
    }
}
