/*
 * Records whether the player's car or the rival reaches this trigger first, and keeps the best
 * finish for each level. While Globals.RaceStarted is 1, PrepRecording arms the trigger after
 * DelayBySeconds. The first matching entry sets FinalPosition and the Position label. Once
 * RaceStarted becomes 2, Update writes the result to PlayerPrefs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class CheckPosition : MonoBehaviour {

	public int PrepareToRecord;
	public float DelayBySeconds;
	public int PositionRecorded;
	public int FinalPosition;
	public Text Position;
	public GameObject RaceManager;

	void Start ()
	{
		

	}

	void Update ()
	{

		if (Globals.RaceStarted == 1)
		{
			StartCoroutine(PrepRecording());
		}

		if (Globals.RaceStarted == 2)
		{

			// A missing key reads as 0, so it is first set to 2. A 1 then replaces a stored 2, but
			// a 2 never overwrites a stored 1.
			if (PlayerPrefs.GetInt ("Position" + RaceManager.GetComponent<RaceManager> ().LevelName) == 0) 
			{
				PlayerPrefs.SetInt ("Position" + RaceManager.GetComponent<RaceManager> ().LevelName, 2);
			}

			if (FinalPosition == 1 && PlayerPrefs.GetInt ("Position" + RaceManager.GetComponent<RaceManager> ().LevelName) >= 2) 
			{
				PlayerPrefs.SetInt ("Position" + RaceManager.GetComponent<RaceManager> ().LevelName, 1);
			}
			if (FinalPosition == 2 && PlayerPrefs.GetInt ("Position" + RaceManager.GetComponent<RaceManager> ().LevelName) >= 2) 
			{
				PlayerPrefs.SetInt ("Position" + RaceManager.GetComponent<RaceManager> ().LevelName, 2);
			}
		}

	}

	IEnumerator PrepRecording()
	{
		yield return new WaitForSeconds(DelayBySeconds);
		PrepareToRecord = 1;
	}

	void OnTriggerEnter(Collider CarType)
	{

		if (CarType.tag == "Body" && Globals.RaceStarted == 1 &&PositionRecorded == 0 && PrepareToRecord == 1) 
		{
			PositionRecorded = 1;
			FinalPosition = 1;
			Position.text = "1st";
		}
		if (CarType.tag == "Racer" && Globals.RaceStarted == 1 && PositionRecorded == 0 && PrepareToRecord == 1) 
		{
			PositionRecorded = 1;
			FinalPosition = 2;
			Position.text = "2nd";
		}
	}
}
