using UnityEngine;

namespace UnityStandardAssets.Characters.ThirdPerson
{
    /// <summary>
    /// The swimmer's controller. Ground is true while ground lies just under the swimmer, false
    /// while it swims.
    /// </summary>
    public class ThirdPersonSwimmerController : MonoBehaviour
    {
        public static ThirdPersonSwimmerController tpscrefere;
        public bool Ground;

        void Awake()
        {
            tpscrefere = this;
        }

        void Update()
        {
            RaycastHit hitInfo;
            Ground = Physics.Raycast(transform.position, Vector3.down, out hitInfo, 1f);
        }
    }
}
