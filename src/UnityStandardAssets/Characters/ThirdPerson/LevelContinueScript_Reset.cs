/*
 * Runs the first shark handover when the component starts. It shows Find_Shark and hides it after
 * four seconds, hides the deactivate group, and switches on second_Gob_Shark and the activate
 * group. It also puts the camera manager into its third-person shooting setup, shows the follower
 * after two seconds and disables itself after four.
 */
using UnityEngine;
using UnityEngine.UI;
namespace UnityStandardAssets.Characters.ThirdPerson
{
    public class LevelContinueScript_Reset : MonoBehaviour
    {
    /// gameObject dead_Shark...
        public GameObject[] ResetAll_Gob_Active;
        public GameObject[] ResetAll_Gob_DeActive;
        /// <summary>
        /// LeveL_Open_Intigration_ overwrites this with the shark that follows the lead shark on
        /// multi-shark levels. On other levels it keeps the value set in the Inspector.
        /// </summary>
        public GameObject second_Gob_Shark;
        public GameObject follower_testNearPlayer2;
        public GameObject cancas_Fish_bg;
        public GameObject Find_Shark;
    /// gameObject dead_Shark...
        void Start()
        {

            Invoke("DisAppear", 4f);
            Find_Shark.SetActive(true);
            cancas_Fish_bg.SetActive(false);
            
            // Un_Used Shark start...
                for (int i = 0; i < ResetAll_Gob_DeActive.Length; i++)
                {
                    ResetAll_Gob_DeActive[i].SetActive(false);
                }
                
            // Un_Used Shark end...
            
            

            // Used Shark start...
            
                second_Gob_Shark.SetActive(true);
                for (int index = 0; index < ResetAll_Gob_Active.Length; index++)
                {
                    ResetAll_Gob_Active[index].SetActive(true);
                }
                
            // Used Shark end...

            CameraManager.Cam_Manage_Reference.selectTps();
            // Both Input_Canvas_Cf[1] and Input_Canvas_Cf[2] must exist, or these calls throw.
            CameraManager.Cam_Manage_Reference.Input_Canvas_Cf[1].SetActive(true);
            CameraManager.Cam_Manage_Reference.Input_Canvas_Cf[2].SetActive(true);
            CameraManager.Cam_Manage_Reference. Cam_Mange_shoot();
            
            Invoke("Follower",2);
            // Disabling the component leaves the GameObject active. Start does not run again when
            // the component is re-enabled.
            Invoke("self_Destroy",4);
        }
        void DisAppear()
        {
            Find_Shark.SetActive(false);
        }
        void Follower()
        {
            follower_testNearPlayer2.SetActive(true);
        }



        void self_Destroy()
        {
            gameObject.GetComponent<LevelContinueScript_Reset>().enabled = false;
        }


    }
}
