/*
 * Alternates two shark objects forever: each method shows one shark, hides the other and schedules
 * the opposite method after 7 s. Start resets timeScale so these timers can run.
 */
using UnityEngine;

public class Sharks_Fly : MonoBehaviour {

    public GameObject first_shark;
    public GameObject Second_shark;

    void Start ()
    {
        Time.timeScale = 1;
        ShowFirstShark();
    }

    void ShowFirstShark ()
    {
        first_shark.SetActive(true);
        Second_shark.SetActive(false);

        Invoke("ShowSecondShark",7);

    }

    void ShowSecondShark()
    {
        Second_shark.SetActive(true);
        first_shark.SetActive(false);

         Invoke("ShowFirstShark",7);
    }
}
