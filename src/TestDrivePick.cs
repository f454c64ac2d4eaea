using UnityEngine;

public class TestDrivePick : MonoBehaviour {

	public GameObject[] TheCars;



	// Use this for initialization
	void Start () {

		if (PlayerPrefs.GetInt ("TestDrive") == 0) {
			PlayerPrefs.SetInt ("TestDrive", 1);
		}

		// TestDrive indexes TheCars, defaulting to 1. The copy spawns at that prefab's own
		// position and rotation.
		Instantiate (TheCars[PlayerPrefs.GetInt ("TestDrive")], TheCars[PlayerPrefs.GetInt ("TestDrive")].transform.position, TheCars[PlayerPrefs.GetInt ("TestDrive")].transform.rotation);

	}

	// Update is called once per frame
	void Update () {

	}
}
