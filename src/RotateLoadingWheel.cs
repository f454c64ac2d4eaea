using UnityEngine;

public class RotateLoadingWheel : MonoBehaviour 
{


	public float speed=3;
	
	// Update is called once per frame
	void Update () 
	{
		// Scaling by deltaTime makes speed degrees per second; the negative axis spins the wheel
		// clockwise.
		transform.Rotate(-Vector3.forward*Time.deltaTime*speed);
	}
}
