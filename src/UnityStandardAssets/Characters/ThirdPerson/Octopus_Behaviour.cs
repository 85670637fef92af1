using UnityEngine;

namespace UnityStandardAssets.Characters.ThirdPerson
{
    /// <summary>
    /// The octopus's normal swimming, switched off when a chase starts.
    /// </summary>
    public class Octopus_Behaviour : MonoBehaviour
    {
        void Start()
        {
            GetComponent<Animator>().Play("Run");
        }
    }
}
