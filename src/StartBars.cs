using UnityEngine;

public class StartBars : MonoBehaviour {

	//when collided with anything, gravity is turned on and the bars fall
	void OnCollisionEnter (Collision col)
	{
		// This script never switches gravity back off.
		GetComponent<Rigidbody> ().useGravity = true;
	}
}
