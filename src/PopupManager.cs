/*
 * Shows and hides the shop and level-select popups, decides by random draw whether to offer
 * unlocks, stores the rating flow in PlayerPrefs and shows a timed no-internet notice. Start
 * publishes the instance in the static pm, which WeaponInfo calls each frame, so it must run
 * first.
 */
using UnityEngine;

public class PopupManager : MonoBehaviour {
	public GameObject unlock50;
    public GameObject unlockships;
    public GameObject ratepopup;
    public GameObject unlockLevels;
	public GameObject LevelsDisplay;
    public GameObject watchvideobar;
    public GameObject checkinternet;
    public static PopupManager pm;
    // Use this for initialization
    void Start () 
	{
        pm = this;
        // popupstart is static and survives scene loads, so unlock50 appears only at the first
        // Start in a running session.
        if (PopupControl.popupstart == false)
        {
            unlock50.SetActive(true);
            PopupControl.popupstart = true;

        }
	}
	public void unlockship50close()
	{
		unlock50.SetActive (false);
	}
    #region LevelUI
    public bool checkpopupdisplay()
    {
        // Integer Random.Range excludes the upper bound and gives 0..49; 25 of those 50 values are
        // even, so this is true half the time.
        if(Random.Range(0, 50)%2==0)
        {
            return true;
        }
        return false;
        
        
    }
    public void ratepopon()
    {
        ratepopup.SetActive(true);
    }
	public void ratepopoff()
	{
		ratepopup.SetActive(false);
	}
    public void unlockshipson()
    {
        unlockships.SetActive(true);
    }
	public void unlockshipsoff()
	{
		unlockships.SetActive(false);
	}
    public void unlocklevelson()
    {
        LevelsDisplay.SetActive(false);
        unlockLevels.SetActive(true);
    }
    public void unlocklevelsoff()
    {

        unlockLevels.SetActive(false);
        LevelsDisplay.SetActive(true);
    }
    #endregion
    public void shipselection()
    {
        // ratingpop is compared as the string "true"; a match shows the rate popup instead of
        // drawing for the ships popup.
        if(MTSReadXML.ratingpop=="true")
        {
            ratepopon();
            unlockshipsoff();
        }
        else
        if (checkpopupdisplay() == true)
        {
            unlockshipson();
        }
        else
        {
            unlockshipsoff();
        }
    }
    public void Levelselection()
    {
        if (checkpopupdisplay() == true)
        {
            unlocklevelson();
        }
        else
        {
            unlockshipsoff();
        }
    }

    #region ShipRating
    public void popupcheck()
	{
		// GetInt returns 0 for a missing key, so the popup shows until ratedgame stores 1.
		if (PlayerPrefs.GetInt ("AlreadyRated") == 1)
		{
			ratepopup.SetActive (false);
		}
		else
		{
			ratepopup.SetActive (true);
		}
	}
	public void popuprategame()
	{
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.undersea");
    }
	public void ratedgame()
	{
       
        ratepopoff ();
		// Rating unlocks four ship keys and sets AlreadyRated, which makes popupcheck hide the
		// popup afterwards.
		PlayerPrefs.SetInt ("Ship1", 1);
		PlayerPrefs.SetInt ("Ship2", 1);
		PlayerPrefs.SetInt ("Ship3", 1);
		PlayerPrefs.SetInt ("Ship4", 1);
		PlayerPrefs.SetInt ("AlreadyRated", 1);
	}
    #endregion
    #region watchvideo
    public void watchvideobarenable()
    {
        watchvideobar.SetActive(true);
    }
    public void watchvideobardisable()
    {
        watchvideobar.SetActive(false);
    }
    public void watchvideo()
    {
        // A carrier or LAN route counts as online, but reachability only reports a possible route,
        // not a working connection.
        if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork || Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
        {
            checkinternet.SetActive(false);

        }
        else
        {
            checkinternetenable();
        }
    }
    public void watchedvideo()
    {
       
    }
    public void checkinternetdisable()
    {
        checkinternet.SetActive(false);
    }
    public void checkinternetenable()
    {
        checkinternet.SetActive(true);
        Invoke("checkinternetdisable", 3);
    }
    #endregion
}
