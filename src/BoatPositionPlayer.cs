/*
 * Places this object at a randomly chosen marker, copying the marker's position and rotation once
 * at start.
 */
using UnityEngine;

public class BoatPositionPlayer : MonoBehaviour
{
    public GameObject[] BoatPositions;
    int positionIndex;
    // Use this for initialization
    void Start()
    {
        // The integer overload excludes 4, so the index is 0 to 3 and the array needs four
        // entries.
        positionIndex = Random.Range(0, 4);
        gameObject.transform.position = BoatPositions[positionIndex].transform.position;
        gameObject.transform.rotation = BoatPositions[positionIndex].transform.rotation;
    }
}
