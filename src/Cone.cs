using UnityEngine;

public class Cone : MonoBehaviour {

	//when the player's car hits a cone, the cone challenge is failed
	void OnCollisionEnter (Collision col)
	{
		if (col.gameObject.tag == "Body")
		{
			Globals.ConeHit = 1;
		}
	}
}
