using UnityEngine;

namespace UnityStandardAssets.Characters.ThirdPerson
{
    /// <summary>
    /// Stays on the creature in play, as follow_Octopus does for the octopus, and notes when the
    /// diver enters its trigger.
    /// </summary>
    public class FollowEnemyTransform : MonoBehaviour
    {
        public static FollowEnemyTransform FollowEnimRefer;
        public bool Touched;

        void Awake()
        {
            FollowEnimRefer = this;
        }

        void Update()
        {
            transform.position = zBloodParticle.zbldreferenece.transform.position;
        }

        void OnTriggerEnter(Collider HitInfo)
        {
            if (HitInfo.transform.tag == "Player")
            {
                Touched = true;
            }
        }
    }
}
