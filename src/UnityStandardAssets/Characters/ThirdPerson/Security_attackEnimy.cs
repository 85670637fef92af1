/*
 * Makes an enemy chase the player and end the encounter on contact. Update turns toward Player by
 * a Slerp step of 2×deltaTime and moves forward at 2 units per second.
 */
using UnityEngine;

namespace UnityStandardAssets.Characters.ThirdPerson
{
public class Security_attackEnimy : MonoBehaviour
{
    public Transform Player;
     public GameObject cam_Close;
     public GameObject player_Real;

     public GameObject ui1;
     public GameObject ui2;
     public GameObject ui3;

      float Attack_Speed = 2;
	
	void Update ()
    {
        transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(Player.position - transform.position), Attack_Speed * Time.deltaTime);
        transform.position += transform.forward * Time.deltaTime * Attack_Speed;
    }


    /// <summary>
    /// A Player-tagged hit hides three UI objects. Two seconds later Stop_Follow plays Idle and
    /// disables this component, which stops Update's chase, and one second after that Disapp shows
    /// cam_Close and hides player_Real.
    /// </summary>
    void OnTriggerEnter(Collider HitInfo)
    {
        if (HitInfo.transform.tag == "Player")
        {
             ui1.SetActive(false);
             ui2.SetActive(false);
             ui3.SetActive(false);
             
             Invoke("Stop_Follow", 2);
        }

    }

    void Stop_Follow ()
    {
        gameObject.GetComponent<Animator>().Play("Idle");
        Invoke("Disapp",1);
        this.enabled = false;
    }

    void Disapp ()
    {
        cam_Close.SetActive(true);
        player_Real.SetActive(false);
    }
}
}
