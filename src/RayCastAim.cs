/*
 * Shows the highlight sprite while a 100-unit forward ray from this object hits something tagged
 * Enemy, and the normal sprite otherwise.
 */
using UnityEngine;

public class RayCastAim : MonoBehaviour
{
    RaycastHit hitinfo;
    public Sprite Normal, HighLite;
    // Update is called once per frame
    void Update()
    {
        // When the ray hits nothing, the sprite is left as it was last set.
        if (Physics.Raycast(transform.position, transform.TransformDirection(Vector3.forward), out hitinfo, 100))
        {
            if (hitinfo.transform.tag == "Enemy")
            {
                gameObject.GetComponent<SpriteRenderer>().sprite = HighLite;

            }
            else
            {
                gameObject.GetComponent<SpriteRenderer>().sprite = Normal;
            }
        }
    }

}
