/*
 * Plays three tutorial hints in turn on Invoke timers. Everything starts hidden; the camera hint
 * appears after 1 s, then the up-down and mode hints show for 3 s each, and 3 s later the
 * component's own object is deactivated, about 10 s in all.
 */
using UnityEngine;

public class TutorialScript : MonoBehaviour {

    public GameObject playcam;
    public GameObject playUD;
    public GameObject playmod;

	void Start () 
	{
        playcam.SetActive(false);
        playUD.SetActive(false);
        playmod.SetActive(false);

        Invoke("playcamera",1f);


    }


    void playcamera()
    {
        playcam.SetActive(true);
        playUD.SetActive(false);
        playmod.SetActive(false);

        Invoke("playupdown",3f);
    }


    void playupdown()
    {
        playcam.SetActive(false);
        playUD.SetActive(true);
        playmod.SetActive(false);

        Invoke("playmode",3f);

    }


    void playmode()
    {
        playcam.SetActive(false);
        playUD.SetActive(false);
        playmod.SetActive(true);
        

        Invoke("playfalse",3f);

    }
    
    void playfalse()
    {
        playcam.SetActive(false);
        playUD.SetActive(false);

        this.gameObject.SetActive(false);
    }
}
