/*
 * Tracks three hit points from arrow hits and runs the outcomes as chains of timed Invoke calls.
 * OnTriggerEnter lowers Health and pins the arrow, then the public DestroyHitGob sets the health
 * icons, animation and input to match. A Player contact at Health 1, or while FollowEnemyTransform
 * reports Touched, starts the BodyCut, LegCut, Reload_Edit, Reload_Sure chain, which reloads scene
 * 5. Once CamOneTwoUnableDisable reports Dead_Finale, Update raises the object and Outlook either
 * advances the saved level or hands off through Next_Level. PlayerPrefs keys such as Shark3,
 * FirstHit and Stop carry state between these steps.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityStandardAssets.Characters.ThirdPerson;
using UnityEngine.UI;

namespace UnityStandardAssets.Characters.ThirdPerson {
public class zBloodParticle : MonoBehaviour {
	/// <summary>
	/// Assigned in Start, so it points at the most recently started instance. Outlook reaches
	/// Rope_Anim through it.
	/// </summary>
	public static zBloodParticle zbldreferenece;
	public GameObject Player_Female_Drag,Real_player;
	public GameObject Close_Cam,front_Cam;
	public GameObject dummy_Player_out;
	public GameObject HealthImage1,HealthImage2,HealthImage3;
	public GameObject directinlight;
	public GameObject Rope_Anim;
	GameObject hitGob;
	Color getImage;
	/// <summary>
	/// Starts at 3 and arrows step it down to 0. DestroyHitGob sets it to 4 after handling 0, and
	/// no arrow branch matches 4, so later arrows leave it there.
	/// </summary>
	public int Health;
	public bool nowPerform;
	/// <summary>
	/// Set when the player-contact death sequence begins. It blocks the Health 0 branch of
	/// DestroyHitGob, so that ending and this sequence cannot both run.
	/// </summary>
	bool This_Not_to_perform;
	public Animator anim_change_Run;
	public bool NextLevelGo;
	int level;
	public GameObject EnimCheck1,EnimCheck2;
	/// <summary>
	/// Keeps Outlook from being scheduled again on every later frame once the rise has finished.
	/// </summary>
	bool Only_Once;


	// Use this for initialization
	void Start () {
		// Reload_Edit sets this back to 0 near the end of the death sequence.
		PlayerPrefs.SetInt("Player_Dead",1);
		zbldreferenece=this;
		directinlight=GameObject.FindGameObjectWithTag("DirLig");
		PlayerPrefs.SetInt("FirstHit",0);
		anim_change_Run=gameObject.GetComponent<Animator>();
		Health=3;
		
		// Resetting 2 here lets Next_Level's 0 to 1 to 2 progression start over on the next load.
		if(PlayerPrefs.GetInt("Shark3")==2){
				PlayerPrefs.SetInt("Shark3",0);
		}
	}
	
	void OnTriggerEnter(Collider HitInfo){
			if(HitInfo.transform.tag=="Arrow"){
				// At Health 0 no branch matches, so the value stays 0 until DestroyHitGob moves it
				// to 4.
				if(Health==3){
				Health=2;
				}else  if(Health==2){
				Health=1;	
				}else  if(Health==1){
					Health=0;
				}
			// hitGob holds only the latest arrow. If two arrows hit before DestroyHitGob runs,
			// only the later one is destroyed.
			hitGob=HitInfo.gameObject;
			// Zeroing the velocity and freezing every axis leaves the arrow stuck where it hit
			// until DestroyHitGob destroys it.
			hitGob.GetComponent<Rigidbody>().velocity=Vector3.zero;
			hitGob.GetComponent<Rigidbody>().constraints=RigidbodyConstraints.FreezeAll;
		}
		// && binds tighter than ||, so this reads as (Player and Health 1) or (Player and
		// Touched).
		if((HitInfo.transform.tag=="Player")&&Health==1||(HitInfo.transform.tag=="Player")&&FollowEnemyTransform.FollowEnimRefer.Touched){
			This_Not_to_perform=true;
			CameraManager.Cam_Manage_Reference.Input_Canvas_Cf[0].SetActive(false);
			CameraManager.Cam_Manage_Reference.Input_Canvas_Cf[1].SetActive(false);
			CameraManager.Cam_Manage_Reference.Input_Canvas_Cf[2].SetActive(false);
			front_Cam.SetActive(true);
			gameObject.GetComponent<EnemyAttack>().enabled=false;
			CameraManager.Cam_Manage_Reference.primaryCamera.enabled=false;
			CameraManager.Cam_Manage_Reference.secondaryCamera.enabled=false;
			dummy_Player_out.SetActive(true);
			Real_player.SetActive(false);
			// Invoke looks methods up by their string name, so renaming BodyCut or the later steps
			// in the chain silently stops the sequence.
			Invoke("BodyCut",2.0f);
			
	}
	}
	// Update is called once per frame
	void Update () {
		// The else binds to the innermost if, so the rise and the Outlook call both need
		// nowPerform false and Dead_Finale true. Example: starting at y -4, the object climbs one
		// unit per second and reaches -3.1 after about 0.9 s.
		if(!nowPerform)
			if(CamOneTwoUnableDisable.cam12reference.Dead_Finale)
		if(gameObject.transform.position.y<-3.1f){
				gameObject.transform.position+=Vector3.up*Time.deltaTime;
		}else{
			if(!Only_Once)
			{
				Invoke("Outlook",1.0f);
				Only_Once=true;
			}
			
		}
	}
	
	/// <summary>
	/// Runs once, one second after the rise ends. With NextLevelGo set it defers to Next_Level.
	/// Otherwise it advances the saved level and returns to scene 5 through Go_Prev.
	/// </summary>
	void Outlook(){
		if(NextLevelGo){
			Invoke("Next_Level",2.0f);
			zbldreferenece.Rope_Anim.SetActive(false);
			
		}else{
			// Each level from 1 to 29 moves up by one and sets its reward. For example, Level 3
			// becomes 4 with Earned_Score 1000. Level 30, or an unset key (which reads as 0),
			// matches no branch and stays unchanged.
			if(PlayerPrefs.GetInt("Level")==1){
				PlayerPrefs.SetInt("Level",2);
				PlayerPrefs.SetInt("Shark3",0);
				PlayerPrefs.SetInt("Earned_Score",500);
			}else
			if(PlayerPrefs.GetInt("Level")==2){
				PlayerPrefs.SetInt("Level",3);
				PlayerPrefs.SetInt("Shark3",0);
				PlayerPrefs.SetInt("Earned_Score",500);
			}else
			if(PlayerPrefs.GetInt("Level")==3){
				PlayerPrefs.SetInt("Level",4);
				PlayerPrefs.SetInt("Shark3",0);
				PlayerPrefs.SetInt("Earned_Score",1000);
			}else 
			if(PlayerPrefs.GetInt("Level")==4){
				PlayerPrefs.SetInt("Level",5);
				PlayerPrefs.SetInt("Shark3",0);
				PlayerPrefs.SetInt("Earned_Score",500);
			}else 
			if(PlayerPrefs.GetInt("Level")==5){
				PlayerPrefs.SetInt("Level",6);
				PlayerPrefs.SetInt("Shark3",0);
				PlayerPrefs.SetInt("Earned_Score",500);
			}else 
			if(PlayerPrefs.GetInt("Level")==6){
				PlayerPrefs.SetInt("Level",7);
				PlayerPrefs.SetInt("Shark3",0);
				PlayerPrefs.SetInt("Earned_Score",1000);
			}else 
			if(PlayerPrefs.GetInt("Level")==7){
				PlayerPrefs.SetInt("Level",8);
				PlayerPrefs.SetInt("Shark3",0);
				PlayerPrefs.SetInt("Earned_Score",500);
			}else 
			if(PlayerPrefs.GetInt("Level")==8){
				PlayerPrefs.SetInt("Level",9);
				PlayerPrefs.SetInt("Shark3",0);
				PlayerPrefs.SetInt("Earned_Score",1000);
			}else 
			if(PlayerPrefs.GetInt("Level")==9){
				PlayerPrefs.SetInt("Level",10);
				PlayerPrefs.SetInt("Shark3",0);
				PlayerPrefs.SetInt("Earned_Score",1000);
			}else 
			if(PlayerPrefs.GetInt("Level")==10){
				PlayerPrefs.SetInt("Level",11);
				PlayerPrefs.SetInt("Shark3",0);
				PlayerPrefs.SetInt("Earned_Score",1000);
			}else 
			if(PlayerPrefs.GetInt("Level")==11){
				PlayerPrefs.SetInt("Level",12);
				PlayerPrefs.SetInt("Shark3",0);
				PlayerPrefs.SetInt("Earned_Score",1000);
			}else 
			if(PlayerPrefs.GetInt("Level")==12){
				PlayerPrefs.SetInt("Level",13);
				PlayerPrefs.SetInt("Shark3",0);
				PlayerPrefs.SetInt("Earned_Score",1000);
			}else 
			if(PlayerPrefs.GetInt("Level")==13){
				PlayerPrefs.SetInt("Level",14);
				PlayerPrefs.SetInt("Shark3",0);
				PlayerPrefs.SetInt("Earned_Score",1000);
			}else 
			if(PlayerPrefs.GetInt("Level")==14){
				PlayerPrefs.SetInt("Level",15);
				PlayerPrefs.SetInt("Shark3",0);
				PlayerPrefs.SetInt("Earned_Score",1000);
			}else 
			if(PlayerPrefs.GetInt("Level")==15){
				PlayerPrefs.SetInt("Level",16);
				PlayerPrefs.SetInt("Shark3",0);
				PlayerPrefs.SetInt("Earned_Score",1000);
			}else 
			if(PlayerPrefs.GetInt("Level")==16){
				PlayerPrefs.SetInt("Level",17);
				PlayerPrefs.SetInt("Shark3",0);
				PlayerPrefs.SetInt("Earned_Score",1000);
			}else 
			if(PlayerPrefs.GetInt("Level")==17){
				PlayerPrefs.SetInt("Level",18);
				PlayerPrefs.SetInt("Shark3",0);
				PlayerPrefs.SetInt("Earned_Score",2000);
			}else 
			if(PlayerPrefs.GetInt("Level")==18){
				PlayerPrefs.SetInt("Level",19);
				PlayerPrefs.SetInt("Shark3",0);
				PlayerPrefs.SetInt("Earned_Score",2000);
			}else 
			if(PlayerPrefs.GetInt("Level")==19){
				PlayerPrefs.SetInt("Level",20);
				PlayerPrefs.SetInt("Shark3",0);
				PlayerPrefs.SetInt("Earned_Score",2000);
			}else 
			if(PlayerPrefs.GetInt("Level")==20){
				PlayerPrefs.SetInt("Level",21);
				PlayerPrefs.SetInt("Shark3",0);
				PlayerPrefs.SetInt("Earned_Score",2000);
			}else 
			if(PlayerPrefs.GetInt("Level")==21){
				PlayerPrefs.SetInt("Level",22);
				PlayerPrefs.SetInt("Shark3",0);
				PlayerPrefs.SetInt("Earned_Score",2000);
			}else 
			if(PlayerPrefs.GetInt("Level")==22){
				PlayerPrefs.SetInt("Level",23);
				PlayerPrefs.SetInt("Shark3",0);
				PlayerPrefs.SetInt("Earned_Score",2000);
			}else 
			if(PlayerPrefs.GetInt("Level")==23){
				PlayerPrefs.SetInt("Level",24);
				PlayerPrefs.SetInt("Shark3",0);
				PlayerPrefs.SetInt("Earned_Score",2000);
			}else 
			if(PlayerPrefs.GetInt("Level")==24){
				PlayerPrefs.SetInt("Level",25);
				PlayerPrefs.SetInt("Shark3",0);
				PlayerPrefs.SetInt("Earned_Score",2000);
			}else 
			if(PlayerPrefs.GetInt("Level")==25){
				PlayerPrefs.SetInt("Level",26);
				PlayerPrefs.SetInt("Shark3",0);
				PlayerPrefs.SetInt("Earned_Score",2000);
			}else 
			if(PlayerPrefs.GetInt("Level")==26){
				PlayerPrefs.SetInt("Level",27);
				PlayerPrefs.SetInt("Shark3",0);
				PlayerPrefs.SetInt("Earned_Score",2000);
			}else 
			if(PlayerPrefs.GetInt("Level")==27){
				PlayerPrefs.SetInt("Level",28);
				PlayerPrefs.SetInt("Shark3",0);
				PlayerPrefs.SetInt("Earned_Score",2000);
			}else 
			if(PlayerPrefs.GetInt("Level")==28){
				PlayerPrefs.SetInt("Level",29);
				PlayerPrefs.SetInt("Shark3",0);
				PlayerPrefs.SetInt("Earned_Score",2000);
			}else 
			if(PlayerPrefs.GetInt("Level")==29){
				PlayerPrefs.SetInt("Level",30);
				PlayerPrefs.SetInt("Shark3",0);
				PlayerPrefs.SetInt("Earned_Score",2000);
			}
			// Level_Clear only ever rises, so it keeps the highest level reached.
			if(PlayerPrefs.GetInt("Level")>=PlayerPrefs.GetInt("Level_Clear")){
				PlayerPrefs.SetInt("Level_Clear",PlayerPrefs.GetInt("Level"));
			}
			Invoke("Go_Prev",1f);
		}	
			
		}
	
	void Go_Prev(){
			PlayerPrefs.SetInt("Killed",2);
			// Loads by build index, so this depends on the scene order in the build settings.
			Application.LoadLevel(5);
	}
	
	/// <summary>
	/// Restores normal time and movement after a hit, then applies the branch for the current
	/// Health. With Health 3 only the common steps at the top run.
	/// </summary>
	public void DestroyHitGob(){
			Destroy(hitGob);
			// Invoke delays use scaled time, so any slowdown left in place would also stretch the
			// timed chains in this class.
			Time.timeScale=1.0f;
			slowmotionScript.slowmotionscriptreference.RayEnemyFront=false;
			CameraManager.Cam_Manage_Reference.InputOnOff();	
			PlayerPrefs.SetInt("Stop",0);
			gameObject.GetComponent<WaypointMover>().enabled=true;
			anim_change_Run.Play("Run");
			if(Health==2){
				HealthImage3.SetActive(false);
				HealthImage2.SetActive(true);
				PlayerPrefs.SetInt("FirstHit",1);
				anim_change_Run.Play("Run");
			}
			// Through health2, this path sets Stop to 10 and turns EnemyAttack back on, in
			// contrast to the Stop 0 set above.
			if(Health==1){
				anim_change_Run.Play("Bite");
				HealthImage3.SetActive(false);
				HealthImage2.SetActive(false);
				HealthImage1.SetActive(true);
				this.health2();
			}
			if(Health==0&&(!This_Not_to_perform))
			{
				HealthImage1.SetActive(false);
				gameObject.GetComponent<BoxCollider>().enabled=false;
				HealthImage1.SetActive(false);
				HealthImage3.SetActive(false);
				HealthImage2.SetActive(false);
				slowmotionScript.slowmotionscriptreference.RayEnemyFront=true;
				// This is the second InputOnOff call in this path, after the one at the top of the
				// method.
				CameraManager.Cam_Manage_Reference.InputOnOff();
				anim_change_Run.Play("Run");
				gameObject.GetComponent<EnemyAttack>().enabled=false;
				PlayerPrefs.SetInt("FirstHit",42);
				Real_player.SetActive(false);
				
				// Moving Health to 4 makes any later call skip all three branches.
				Health=4;
				EnimCheck1.SetActive(false);
				EnimCheck2.SetActive(false);
			}
	}
	
	/// <summary>
	/// Shows the drag object and calls InputOnOff. It only removes the Finish-tagged object when
	/// Health is 5.
	/// </summary>
	public void Drag_()
	{
			Player_Female_Drag.SetActive(true);
			if(Health==5){
				GameObject.FindGameObjectWithTag("Finish").SetActive(false);
			}
			CameraManager.Cam_Manage_Reference.InputOnOff();
		}
	
	/// <summary>
	/// GameObject.Find returns only active objects, so "Mp" and "Leg" must be active here. LegCut
	/// looks up "Leg" again one second later.
	/// </summary>
	public void BodyCut()
	{
		This_Not_to_perform=true;
		CameraManager.Cam_Manage_Reference.Input_Canvas_Cf[0].SetActive(false);
		CameraManager.Cam_Manage_Reference.Input_Canvas_Cf[1].SetActive(false);
		CameraManager.Cam_Manage_Reference.Input_Canvas_Cf[2].SetActive(false);
		GameObject.Find("Mp").SetActive(false);
		GameObject.Find("Leg").GetComponent<MeshRenderer>().enabled=true;
		Invoke("LegCut",1.0f);	
	}
	public void LegCut(){
		GameObject.Find("Leg").SetActive(false);
		Invoke("Reload_Edit",1.5f);
	}
	/// <summary>
	/// Sets Player_Dead to 0 and schedules the reload two seconds later.
	/// </summary>
	public void Reload_Edit(){
		PlayerPrefs.SetInt("Stop",0);
		gameObject.GetComponent<WaypointMover>().enabled=true;
		anim_change_Run.Play("Idle");
		PlayerPrefs.SetInt("FirstHit",1);
		Invoke("Reload_Sure",2f);
		PlayerPrefs.SetInt("Player_Dead",0);
	}
	public void health2(){
			PlayerPrefs.SetInt("Stop",10);
			gameObject.GetComponent<EnemyAttack>().enabled=true;
			anim_change_Run.Play("Bite");
		}
		/// <summary>
		/// Shark3 values 0, 1 and 2 all end as 0. Any other value is left as it is before scene 5
		/// loads.
		/// </summary>
		void Reload_Sure(){
			if(PlayerPrefs.GetInt("Shark3")==0){
				PlayerPrefs.SetInt("Shark3",0);
			}else if(PlayerPrefs.GetInt("Shark3")==1){
				PlayerPrefs.SetInt("Shark3",0);
			}else if(PlayerPrefs.GetInt("Shark3")==2){
				PlayerPrefs.SetInt("Shark3",0);
			}
			Application.LoadLevel(5);
		}
		/// <summary>
		/// Shark3 0 becomes 1 and 1 becomes 2, each enabling a different continue script on the
		/// DirLig object before this object is destroyed. For any other value nothing happens and
		/// the object stays.
		/// </summary>
		void Next_Level(){
			
			if(PlayerPrefs.GetInt("Shark3")==0){
				PlayerPrefs.SetInt("SpeedUp",0);
				PlayerPrefs.SetInt("FirstHit",1);
				PlayerPrefs.SetInt("Shark3",1);
				directinlight.GetComponent<LevelContinueScript_Reset>().enabled=true;
				Destroy(this.gameObject);
			}else if(PlayerPrefs.GetInt("Shark3")==1){
				PlayerPrefs.SetInt("Shark3",2);
				PlayerPrefs.SetInt("SpeedUp",0);
				PlayerPrefs.SetInt("FirstHit",1);
				directinlight.GetComponent<Level_Continue_second_Shark>().enabled=true;
				Destroy(this.gameObject);
			}
		}
}
}
