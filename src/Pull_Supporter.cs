/*
 * Sinks the object 0.1 units per frame while its y is above -13. Calling Start again recomputes
 * the next target from the new position.
 */
using UnityEngine;

public class Pull_Supporter : MonoBehaviour {

    private Vector3 Down;

    void Start ()
    {
        Down = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y - 0.1f, gameObject.transform.position.z);
    }

    void Update () 
	{
        if(gameObject.transform.position.y>-13)
        {
            gameObject.transform.position = Down;
            Start();
        }
	}
}
