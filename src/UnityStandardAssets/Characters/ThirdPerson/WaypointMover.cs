using UnityEngine;

namespace UnityStandardAssets.Characters.ThirdPerson
{
    /// <summary>
    /// Swims the creature from waypoint to waypoint at its own height, looping.
    /// </summary>
    public class WaypointMover : MonoBehaviour
    {
        public Transform[] waypoints;
        public float speed = 2f;
        int current;

        void Update()
        {
            // health2 and follow_Octopus write Stop 10 when a chase starts; 0 resumes.
            if (PlayerPrefs.GetInt("Stop") == 10)
            {
                return;
            }
            Vector3 target = new Vector3(waypoints[current].position.x, transform.position.y, waypoints[current].position.z);
            transform.position = Vector3.MoveTowards(transform.position, target, speed * Time.deltaTime);
            if (transform.position == target)
            {
                current = (current + 1) % waypoints.Length;
            }
        }
    }
}
