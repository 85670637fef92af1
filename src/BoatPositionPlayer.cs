using UnityEngine;

public class BoatPositionPlayer : MonoBehaviour
{
    public GameObject[] BoatPositions;
    int a;
    // Use this for initialization
    void Start()
    {
        // The integer upper bound is exclusive, so this picks 0 to 3 and needs at least four
        // BoatPositions.
        a = Random.Range(0, 4);
        gameObject.transform.position = BoatPositions[a].transform.position;
        gameObject.transform.rotation = BoatPositions[a].transform.rotation;
    }
}
