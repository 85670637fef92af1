/*
 * While the swimmer controller reports Ground is not true, turns this enemy toward Player and
 * moves it forward. Otherwise it re-enables WaypointMover, plays Idle and disables itself.
 */
using UnityEngine;

namespace UnityStandardAssets.Characters.ThirdPerson
{
    public class EnemyAttack : MonoBehaviour
    {
        public Transform Player;
        float Attack_Speed = 2f;

        // Update is called once per frame
        void Update()
        {
            if (ThirdPersonSwimmerController.tpscrefere.Ground != true)
            {
                // The Slerp t of 2·deltaTime turns about 4% of the remaining angle per frame at 50
                // fps, and the enemy moves 2 units per second along its current facing.
                transform.rotation = Quaternion.Slerp(transform.rotation,
                                                Quaternion.LookRotation(Player.position - transform.position), Attack_Speed * Time.deltaTime);
                transform.position += transform.forward * Time.deltaTime * Attack_Speed;
            }
            else
            {
                PlayerPrefs.SetInt("Stop", 0);
                gameObject.GetComponent<WaypointMover>().enabled = true;
                // Once disabled, this Update stops running until something enables the component
                // again.
                gameObject.GetComponent<EnemyAttack>().enabled = false;
                zBloodParticle.zbldreferenece.anim_change_Run.Play("Idle");
            }
        }
    }
}
