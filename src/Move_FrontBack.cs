using UnityEngine;

public class Move_FrontBack : MonoBehaviour
{
    float step;
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // step grows every frame and is added to x every frame, so the drift speeds up: after 10
        // seconds each frame adds 0.01.
        step = step + 0.001f * Time.deltaTime;
        gameObject.transform.position = new Vector3(transform.position.x + step, transform.position.y, transform.position.z);
    }

}
