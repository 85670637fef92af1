/*
 * Switches between the pause, settings and gameplay screens and loads scenes by build index.
 * Pausing sets Time.timeScale to 0 and resuming sets it back to 1.
 */
using UnityEngine;

public class Ui_Scripts : MonoBehaviour {

    public GameObject settings_Screen;
    public GameObject Game_play_Screen;
    public GameObject pause_Screen;
    public GameObject CF;

	void Start ()
    {
        // timeScale is global and outlives scene loads, so a scene entered from the pause menu
        // would otherwise stay frozen.
        Time.timeScale = 1;

    }

    public void Pause_Button()
    {
        pause_Screen.SetActive(true);
        settings_Screen.SetActive(false);
        Game_play_Screen.SetActive(false);
        CF.SetActive(false);
        Time.timeScale = 0;

    }

    public void Resume_Button()
    {
        Time.timeScale = 1;
        pause_Screen.SetActive(false);
        settings_Screen.SetActive(false);
        Game_play_Screen.SetActive(true);
        CF.SetActive(true);

    }

    public void Back_btton()
    {

    }

    public void settings_Button()
    {
        pause_Screen.SetActive(false);
        settings_Screen.SetActive(true);
        Game_play_Screen.SetActive(false);
    }
    public void Restart()
    {
        Application.LoadLevel(4);
    }


    public void Home_Button()
    {
        Application.LoadLevel(1);

    }
}
