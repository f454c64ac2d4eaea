using UnityEngine;

/// <summary>
/// This class has no behaviour beyond an empty Start.
/// </summary>
public class FailyDriver : MonoBehaviour {


	// Use this for initialization
	void Start () {
		
	}
}
