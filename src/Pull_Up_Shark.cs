/*
 * Raises the object 0.15 units per frame until y reaches 67. It then waits 1.5 s, hides every
 * deactive_All object and shows the level-complete UI.
 */
using UnityEngine;

public class Pull_Up_Shark : MonoBehaviour {

    private Vector3 up;

    public GameObject Ui_Root;
    public GameObject Level_Complete;
    public GameObject Level_fail;
    public GameObject[] deactive_All;

    void Start ()
    {
        up = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y + 0.15f, gameObject.transform.position.z);
    }

    void Update () 
	{
        if (gameObject.transform.position.y < 67)
        {
            gameObject.transform.position = up;
            // Rerunning Start recomputes up from the new position, so each frame climbs another
            // 0.15; for example y 66.9 becomes 67.05 and the climb ends.
            Start();
        }
        else
        {
            Invoke("Reload_GameScene", 1.5f);
        }

    }

    void Reload_GameScene ()
    {
        for (int i = 0; i < deactive_All.Length; i++)
        {
            deactive_All[i].SetActive(false);
        }

         Ui_Root.SetActive(true);
         Level_Complete.SetActive(true);
         Level_fail.SetActive(false);


    }
}
