/*
 * Drives a music and sound settings panel. Awake makes sure both PlayerPrefs flags exist before
 * Start reads them. Start then shows or hides BGM and AllSounds from those flags. Each of the four
 * public toggles changes the saved flag, the audio object and its pair of slider objects together.
 * In each pair exactly one slider is visible, and the off control shows while that audio is on.
 * SoundClose hides the panel and shows the main menu again.
 */
using UnityEngine;

public class SoundSystem : MonoBehaviour
{
    public GameObject Soundsystem, MainMenu;
    public GameObject MusicOnslider, MusicOffSlider, SoundOnSlider, SoundoffSlider;
    public GameObject BGM, AllSounds;
    void Awake()
    {
        // On by default; a saved choice stays.
        PlayerPrefs.SetInt("Music1", PlayerPrefs.GetInt("Music1", 1));
        PlayerPrefs.SetInt("Sound1", PlayerPrefs.GetInt("Sound1", 1));
    }

    void Start()
    {
        // Any stored value other than 1 is treated as off.
        if (PlayerPrefs.GetInt("Music1") == 1)
        {
            BGM.SetActive(true);
            MusicOnslider.SetActive(false);
            MusicOffSlider.SetActive(true);
        }
        else
        {
            BGM.SetActive(false);
            MusicOnslider.SetActive(true);
            MusicOffSlider.SetActive(false);
        }

        if (PlayerPrefs.GetInt("Sound1") == 1)
        {
            AllSounds.SetActive(true);
            SoundOnSlider.SetActive(false);
            SoundoffSlider.SetActive(true);
        }
        else
        {
            AllSounds.SetActive(false);
            SoundOnSlider.SetActive(true);
            SoundoffSlider.SetActive(false);
        }
    }

    public void MusicOn()
    {
        MusicOnslider.SetActive(false);
        MusicOffSlider.SetActive(true);
        // Saving the flag lets SoundSystem1 restore the same state when it starts.
        PlayerPrefs.SetInt("Music1", 1);
        BGM.SetActive(true);
    }

    public void MusicOff()
    {
        MusicOnslider.SetActive(true);
        MusicOffSlider.SetActive(false);
        PlayerPrefs.SetInt("Music1", 0);
        BGM.SetActive(false);
    }

    public void SoundOn()
    {
        SoundOnSlider.SetActive(false);
        SoundoffSlider.SetActive(true);
        PlayerPrefs.SetInt("Sound1", 1);
        AllSounds.SetActive(true);
    }

    public void SoundOff()
    {
        SoundOnSlider.SetActive(true);
        SoundoffSlider.SetActive(false);
        PlayerPrefs.SetInt("Sound1", 0);
        AllSounds.SetActive(false);
    }

    /// <summary>
    /// This only swaps which of the two objects is active and leaves the saved flags untouched.
    /// </summary>
    public void SoundClose()
    {
        Soundsystem.SetActive(false);
        MainMenu.SetActive(true);
    }
}
