/*
 * Tracks an octopus enemy's three hit points. Each trigger contact with an Arrow-tagged object
 * lowers healthPoints by one, pins the arrow and hides one health icon. At zero, Health_Bar
 * schedules wait, which stops the movement scripts, switches to the front camera, plays Dead and
 * then calls UI_Off. UI_Off disables the gun control and restores time and input through
 * slowmotionScript and CameraManager. Start stores the latest instance in octopus_reference and
 * caches the Animator that follow_Octopus also uses.
 */
using UnityEngine;
using UnityEngine.UI;

namespace UnityStandardAssets.Characters.ThirdPerson{
public class octopus_Info : MonoBehaviour 
{
	 public static octopus_Info octopus_reference;
	 private GameObject hitGob;

	public int healthPoints = 3;

	public GameObject Camera_Front;
	public GameObject female_Diver;
   



	public GameObject health;
	public GameObject health1;
	public GameObject health2;

	public GameObject gun; 

     public Animator anim_octo;


	void Start () 
	{
		octopus_reference = this; 

		anim_octo = GetComponent<Animator>();
		    
	}
	

	void OnTriggerEnter(Collider HitInfo)
  	{ 
  		if (HitInfo.transform.tag == "Arrow")
  		{

          
			// Health goes 3→2→1→0; at 0 no branch matches, so further arrows leave it at 0.
			if(healthPoints==3)
			{
				healthPoints=2;
			}
			else if(healthPoints==2)
			{
				healthPoints=1;
			}
			else if(healthPoints==1)
			{
				healthPoints=0;
			}
            
         hitGob = HitInfo.gameObject;
         // Zeroing the velocity and freezing position and rotation leaves the arrow stuck where it
         // hit.
         hitGob.GetComponent<Rigidbody>().velocity = Vector3.zero;
            hitGob.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePosition |
                 RigidbodyConstraints.FreezeRotation;
              Time.timeScale = 1;
              


          
          		Health_Bar ();

               

      }
	}	

    public void  Main_Fun ()
    {
     // While health remains, clears RayEnemyFront. At zero it sets RayEnemyFront, disables the gun
     // at once and repeats the same shutdown in UI_Off one second later.
     if(healthPoints!=0)
  		{
            Time.timeScale = 1;
  			slowmotionScript.slowmotionscriptreference.RayEnemyFront=false;
             CameraManager.Cam_Manage_Reference.InputOnOff();
            
         
       		 }
  			else if(healthPoints==0)
  			{

                 Time.timeScale = 1;
  				

        slowmotionScript.slowmotionscriptreference.RayEnemyFront = true;
        CameraManager.Cam_Manage_Reference.InputOnOff();
         gun.GetComponent<Button>().enabled = false;
        gun.GetComponent<Image>().enabled = false;

      Invoke("UI_Off",1);



   }
    }



	void Health_Bar ()
	{
      if(healthPoints==2)
      {
         health.SetActive(false);
        
      }
      else if(healthPoints==1)
      {
         health1.SetActive(false);
        
      }
      // health2 goes off at the first hit to 0, so a later arrow starts no second death.
      else if(healthPoints==0 && health2.activeSelf)
      {
      health2.SetActive(false);
       

         Invoke("wait",0.5f);
       
      }
	}


	void UI_Off ()
	{
        gun.GetComponent<Image>().enabled = false;
         gun.GetComponent<Button>().enabled = false;
        Time.timeScale = 1;
          slowmotionScript.slowmotionscriptreference.RayEnemyFront = true;
            CameraManager.Cam_Manage_Reference.InputOnOff();
	}

   void wait ()
   {
         gun.GetComponent<Image>().enabled = false;
         gun.GetComponent<Button>().enabled = false;

        health2.SetActive(false);
		gameObject.GetComponent<WaypointMover>().enabled = false;
		gameObject.GetComponent<Octopus_Behaviour>().enabled = false;

        Camera_Front.SetActive(true);

        female_Diver.SetActive(false);

        anim_octo.Play("Dead");

        Invoke("UI_Off",1.5f);

   }
    
    void Drag_U ()
    {
        anim_octo.Play("Run");
    }

  
  
}
}
