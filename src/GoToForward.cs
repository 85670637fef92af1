/*
 * Looks up the scene object named ArrowPos at start and stores it in Enemy.
 */
using UnityEngine;

public class GoToForward : MonoBehaviour
{
    public GameObject Enemy;
    void Start()
    {
        Enemy = GameObject.Find("ArrowPos");
    }
    public float Attack_Speed = 5f;
    void Update()
    {
    }
}
