using UnityEngine;

[AddComponentMenu("ControlFreak-Demos-CS/SimpleRotatorCS")]
public class SimpleRotatorCS : MonoBehaviour {

	public Vector3 rotSpeed = new Vector3(0, 90, 0);
	Quaternion initialRot;
	/// <summary>
	/// Accumulated Euler angles, starting from zero.
	/// </summary>
	Vector3 curRot;

	// Use this for initialization
	void Start () {
		initialRot = transform.localRotation;
	}
	
	// Update is called once per frame
	void Update () {
		curRot += rotSpeed * Time.deltaTime;
		// Spin is applied on top of the starting pose, so the initial orientation is kept.
		transform.localRotation = Quaternion.Euler(curRot) * initialRot;
	}
}
