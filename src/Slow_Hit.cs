/*
 * Once Cam_slow_moti is active, disables mouse look and sets go 2 s later. From then on the object
 * slides along local z by 0.01×speed per frame, which is 0.05 at the default speed.
 */
using UnityEngine;

public class Slow_Hit : MonoBehaviour {

    public GameObject Cam_slow_moti;
    public GameObject simple_smooth_cam_Script;

    bool go;

    public float speed = 5;

   
    void Start ()
    {
        
	}
	
	void Update () 
	{
        if (Cam_slow_moti.activeSelf == true)
        {
            Invoke("GoHit",2);
           simple_smooth_cam_Script.GetComponent<SimpleSmoothMouseLook>().enabled = false;
        }

        if (go == true)
        {
            gameObject.transform.localPosition += new Vector3(0, 0, 0.01f) * speed;
        }
    }

    void  GoHit ()
    {
        go = true;
    }

}
