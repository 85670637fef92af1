/*
 * Holds the RayEnemyFront flag, reached through the static reference each Awake sets.
 */
using UnityEngine;

public class slowmotionScript : MonoBehaviour
{
    public static slowmotionScript slowmotionscriptreference;
    public bool RayEnemyFront;

    void Awake()
    {
        slowmotionscriptreference = this;
    }
}
