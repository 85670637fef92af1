/*
 * Brings a third shark into play on start. It shows Find_Shark for four seconds, hides one group
 * of objects and shows another, and switches the camera manager to its third-person shooting
 * setup. It then shows the follower after two seconds and disables this component after four.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level_Continue_second_Shark : MonoBehaviour
{
/// gameObject dead_Shark...
    public GameObject[] ResetAll_Gob_Active;
    public GameObject[] ResetAll_Gob_DeActive;
    public GameObject second_Gob_Shark;
    public GameObject follower_testNearPlayer2;
    public GameObject canvas_Fish_Bg;
    public GameObject Find_Shark;
/// gameObject dead_Shark...
    void Start()
    {
        Invoke("DisAble", 4f);
        Find_Shark.SetActive(true);
         canvas_Fish_Bg.SetActive(false);
        for (int i = 0; i < ResetAll_Gob_DeActive.Length; i++)
        {
            ResetAll_Gob_DeActive[i].SetActive(false);
        }

        // LeveL_Open_Intigration_ points this at the third shark on levels that have three sharks.
        second_Gob_Shark.SetActive(true);
        for (int i = 0; i < ResetAll_Gob_Active.Length; i++)
        {
            ResetAll_Gob_Active[i].SetActive(true);


        }

        CameraManager.Cam_Manage_Reference.selectTps();
        // Input_Canvas_Cf needs at least three entries; indices 1 and 2 are switched on.
        CameraManager.Cam_Manage_Reference.Input_Canvas_Cf[1].SetActive(true);
        CameraManager.Cam_Manage_Reference.Input_Canvas_Cf[2].SetActive(true);
        CameraManager.Cam_Manage_Reference. Cam_Mange_shoot();
        
        Invoke("self_Destroy",4);
        Invoke("Follower",2);
    }
    void DisAble()
    {
        Find_Shark.SetActive(false);
    }
    void Follower()
    {
        follower_testNearPlayer2.SetActive(true);
    }

    void self_Destroy()
    {
        // Start runs only once for a component, so disabling and enabling it again does not replay
        // the sequence.
        gameObject.GetComponent<Level_Continue_second_Shark>().enabled = false;
    }

}
