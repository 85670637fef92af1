/*
 * Publishes the instance through a static field set in Start, so scripts reading it before then
 * get null.
 */
using UnityEngine;

public class AttackScriptBt : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        attackscriptrefe = this;

    }
    public static AttackScriptBt attackscriptrefe;
    public GameObject BowGun;

    public void AttacKPress()
    {
    }

    public void AttackRelease()
    {
    }

    public void WaitToRepos()
    {
    }
}
