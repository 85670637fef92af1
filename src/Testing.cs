/*
 * Start has an empty body, so the component adds no behaviour.
 */
using UnityEngine;

public class Testing : MonoBehaviour {

	void Start ()
    {
        
    }
	
}
