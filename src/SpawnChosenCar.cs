/*
 * Spawns the car chosen in PlayerPrefs at SpawnCarHere and dresses both the dummy and the in-car
 * driver with the chosen character material.
 */
using UnityEngine;

public class SpawnChosenCar : MonoBehaviour {

	public GameObject[] TheCars;
	public GameObject SpawnCarHere;
	public Material[] TheChars;
	public GameObject HippyInCar;
	public GameObject HippyDummy;

	// Use this for initialization
	void Start () {

		// A missing selection reads as 0, so a stored 0 becomes index 1.
		if (PlayerPrefs.GetInt ("CarSelected") == 0) {
			PlayerPrefs.SetInt ("CarSelected", 1);
		}
		if (PlayerPrefs.GetInt ("CharSelected") == 0) {
			PlayerPrefs.SetInt ("CharSelected", 1);
		}

		Instantiate (TheCars[PlayerPrefs.GetInt ("CarSelected")], SpawnCarHere.transform.position, SpawnCarHere.transform.rotation);
		HippyInCar = GameObject.FindGameObjectWithTag ("Dresser");



		HippyDummy.GetComponent <SkinnedMeshRenderer> ().material = TheChars [PlayerPrefs.GetInt ("CharSelected")];
		HippyInCar.GetComponent<SkinnedMeshRenderer> ().material = TheChars [PlayerPrefs.GetInt ("CharSelected")];

	}

	// Update is called once per frame
	void Update () 
	{

		// Finds the Dresser-tagged object again each frame and reapplies the selected material.
		HippyInCar = GameObject.FindGameObjectWithTag ("Dresser");
		HippyInCar.GetComponent<SkinnedMeshRenderer> ().material = TheChars [PlayerPrefs.GetInt ("CharSelected")];

	}
}
