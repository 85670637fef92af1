/*
 * Makes this object face Target_Enemy every frame and slide along its own right axis, while a
 * looping Invoke chain sets the speed to 2, 0, -2, 0.3 and 1.2 in turn.
 */
using UnityEngine;

public class LookToEnemy : MonoBehaviour {

	public Transform Target_Enemy;


	// Use this for initialization
	void Start () {
		Invoke("Right",2.0f);
        CamOneTwoUnableDisable.cam12reference.cooldown = true;
	}


	public float speed;
	
	// Update is called once per frame
	void Update () {
        transform.LookAt(Target_Enemy);
		transform.Translate (Vector3.right* Time.deltaTime * speed);

	}


	void Right()
	{
		speed = 2.0f;
		Invoke("Zero",1.5f);

		// i keeps its default of 0, so each Right step turns back on the Animator that Zero
		// switched off.
		if(i == 0)
		{
			gameObject.GetComponent<Animator> ().enabled = true;

		}

	}
	void Zero()
	{
		gameObject.GetComponent<Animator> ().enabled = false;
		speed = 0.0f;
		Invoke ("Left", 3);
	}
	void Left()
	{ 
		speed = -2.0f;
		Invoke ("Zero2", 2);

	}

	void Zero2()
	{
		speed = 0.3f;
		Invoke ("RightExtre", 3);

	}
	void RightExtre()
	{
		speed = 1.2f;
		Invoke ("Right", 3);

	}




	private int i;
}
