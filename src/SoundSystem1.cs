/*
 * Applies the saved Music1 and Sound1 flags at start by enabling or disabling BGM and AllSounds.
 */
using UnityEngine;

public class SoundSystem1 : MonoBehaviour
{
    public GameObject BGM, AllSounds;
    // Use this for initialization
    void Start()
    {
        // GetInt with no default returns 0 for a missing key, so audio stays off until 1 is saved.
        if (PlayerPrefs.GetInt("Music1") == 1)
        {
            BGM.SetActive(true);
        }
        else
        {
            BGM.SetActive(false);
        }

        if (PlayerPrefs.GetInt("Sound1") == 1)
        {
            AllSounds.SetActive(true);
        }
        else
        {
            AllSounds.SetActive(false);
        }
    }
}
