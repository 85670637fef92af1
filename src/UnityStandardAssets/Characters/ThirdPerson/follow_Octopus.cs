/*
 * Moves this trigger volume to the octopus each frame. When the player enters, it switches the
 * octopus from its normal scripts to the Security_attackEnimy chase and plays Bite.
 */
using UnityEngine;

namespace UnityStandardAssets.Characters.ThirdPerson
{
public class follow_Octopus : MonoBehaviour {
	public GameObject octopus;

	void Start () 
	{
		
	}
	

	void Update ()
	{
		transform.position = octopus.transform.position;
	}

  void OnTriggerEnter(Collider HitInfo_Outer)
  	{ 
  		if (HitInfo_Outer.transform.tag == "Player")
  		{
  			octopus.GetComponent<Octopus_Behaviour>().enabled = false;
  			octopus.GetComponent<octopus_Info>().enabled = false;
  			PlayerPrefs.SetInt("Stop",10);
  			octopus.GetComponent<Security_attackEnimy>().enabled = true;

            // anim_octo is set in octopus_Info.Start, which must have run before this contact.
            octopus.GetComponent<octopus_Info>().anim_octo.Play("Bite");

        	}
            
         
                
  	}








}
}     
