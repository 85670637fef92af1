/*
 * Holds the object halfway between its start point and a point two units above it.
 */
using UnityEngine;

public class RopePhysics : MonoBehaviour
{
    Vector3 newpos, Oldpos;
    float factor = 0.5f;
    // Use this for initialization
    void Start()
    {
        Oldpos = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, gameObject.transform.position.z);
        newpos = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y + 2f, gameObject.transform.position.z);
    }

    // Update is called once per frame
    void Update()
    {

        // Because factor stays 0.5, each frame returns the same midpoint: a start at y=3 gives
        // y=4, which overrides any other movement.
        gameObject.transform.position = Vector3.Lerp(Oldpos, newpos, factor);
    }
}
