/*
 * Steps a five-stage health display down to nothing on a timer. Each stage method hides the
 * current object, shows the next one and schedules the following method with Invoke. The chain
 * goes from 5 to 4 after 0.1 s, then through 3, 2, 1 and none at 0.5 s intervals.
 */
using UnityEngine;

public class Player_HealthDecrease : MonoBehaviour {

    public GameObject player_Health_5;
    public GameObject player_Health_4;
    public GameObject player_Health_3;
    public GameObject player_Health_2;
    public GameObject player_Health_1;

    void Start () 
	{
        Invoke("wait1",0.1f);
	}
	
	void wait1 ()
    {
        player_Health_5.SetActive(false);
        player_Health_4.SetActive(true);
        Invoke("wait2", 0.5f);
    }

    void wait2()
    {
        player_Health_4.SetActive(false);
        player_Health_3.SetActive(true);
        // Invoke finds methods by their exact name, so "Wait3" and "Wait5" must keep matching
        // these declarations' casing or the chain stops.
        Invoke("Wait3", 0.5f);
    }

    void Wait3()
    {
        player_Health_3.SetActive(false);
        player_Health_2.SetActive(true);
        Invoke("wait4", 0.5f);
    }

     void wait4()
    {
        player_Health_2.SetActive(false);
        player_Health_1.SetActive(true);
        Invoke("Wait5", 0.5f);
    }

    void Wait5()
    {
        player_Health_1.SetActive(false);
    }


}
