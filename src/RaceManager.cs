using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class RaceManager : MonoBehaviour {

	public Text LapTimer;
	public float LapTimeCounter;

	//time stamps controlling the comparison of current lap vs the past lap
	public System.TimeSpan t; 
	//These track the start of the race/lap.
	public System.TimeSpan deduct; 
	public string LaptimeString;
	//Set once the laps have begun
	public int BeginLaps; 
	public Text LapCounter;
	public string LastLapString;
	public Text LastLapUI;
	public int HowManyLaps = 3;
	public GameObject[] RaceMarkers;
	public GameObject WrongWayText;
	public GameObject ImmediateWrongWay;

	//Used for tracking the lap time per lap
	public System.TimeSpan Lap1Timer; 
	public System.TimeSpan Lap2Timer;
	public System.TimeSpan Lap3Timer;
	public Text BestLapTime;
	public GameObject Vehicle;

	//This tracks the PlayerPrefs minutes
	public int minutes; 
	public int seconds;
	public int milliseconds;
	public string LevelName;

	public int ShowMeMilli; 
	public GameObject RaceTimers;

	//Shown when the challenge is failed
	public GameObject FailedChallenge;
	int ConesAreHit;
	public GameObject PauseButton;
	public GameObject Controls;

	//lights
	public Shader shader1;
	public Renderer rend;
	public GameObject CarBody;
	public Renderer rendd;
	public GameObject RacerBody;
	public GameObject RacerBodyLarge;

	void Start ()
	{
		// The arguments are days, hours, minutes, seconds and ms. That gives 1 day 15:42:45.750,
		// so any real lap beats it.
		Globals.FastestLap = (new System.TimeSpan (1, 15, 42, 45, 750));
		//Create new save data if level not played
		if (PlayerPrefs.GetInt ("FirstPlay" + LevelName) == 0) {
			PlayerPrefs.SetInt ("FirstPlay" + LevelName, 1);
			if (PlayerPrefs.GetInt ("BestMinutes" + LevelName) == 0) {
				// 9:99:9 means no lap has been saved. Milliseconds here stores tenths, and a
				// minutes value of 9 hides the best-lap text.
				PlayerPrefs.SetInt ("BestMinutes" + LevelName, 9);
			}
			if (PlayerPrefs.GetInt ("BestSeconds" + LevelName) == 0) {
				PlayerPrefs.SetInt ("BestSeconds" + LevelName, 99);
			}
			if (PlayerPrefs.GetInt ("BestMilliseconds" + LevelName) == 0) {
				PlayerPrefs.SetInt ("BestMilliseconds" + LevelName, 9);
			}
		}

		//Retrieve save data and assign it to PlayerPrefs
		minutes = PlayerPrefs.GetInt ("BestMinutes" + LevelName);
		seconds = PlayerPrefs.GetInt ("BestSeconds" + LevelName);
		milliseconds = PlayerPrefs.GetInt ("BestMilliseconds" + LevelName);

		//Find the player's vehicle and the racers in the scene
		Vehicle = GameObject.FindGameObjectWithTag ("Vehicle");
		CarBody = GameObject.FindGameObjectWithTag ("Body");
		RacerBody = GameObject.FindGameObjectWithTag ("Racer");
		RacerBodyLarge = GameObject.FindGameObjectWithTag ("RacerCar");
	
		//Restart laps at zero
		LastLapString = "0:00:0";

		//Initialized the number of lap markers
		Globals.NumOfMarkers = RaceMarkers.Length;


		//Lights On for these specific scenes only
		if (SceneManager.GetActiveScene().name == "Track3" || SceneManager.GetActiveScene().name == "Challenge3" || SceneManager.GetActiveScene().name == "Race3") {

			Vehicle.GetComponent<RCCCarControllerV2>().headLightsOn = true;
			rend = CarBody.GetComponent<Renderer> ();
			shader1 = Shader.Find ("Mobile/VertexLit");
			rend.material.shader = shader1;
		}
		if (SceneManager.GetActiveScene().name == "Race3") {
			RacerBodyLarge.GetComponent<RCCCarControllerV2>().headLightsOn = true;
			rendd = RacerBody.GetComponent<Renderer> ();
			shader1 = Shader.Find ("Mobile/VertexLit");
			rendd.material.shader = shader1;
		}

	}

	void Update () 
	{
		//Marks the start time until the first lap begins
		if (BeginLaps == 0) {
			// deduct tracks Time.time until laps begin, so t starts at zero when the race starts.
			deduct = System.TimeSpan.FromSeconds (Time.time);
		}



		//End the Cone Challenge when a cone is hit and keep the car braking
		if (Globals.ConeHit == 1 && ConesAreHit == 0) {
			// ConesAreHit latches, so the coroutine runs only once and the finish check below is
			// skipped.
			ConesAreHit = 1;
			StartCoroutine (ConeChallengeEnd ());
		}
		if (ConesAreHit == 1)
		{
			Vehicle.GetComponent<RCCCarControllerV2>().brakeInput = 1f;
		}

		//During the race the current lap time is counted, with the earlier laps' time taken off
		if (Globals.RaceStarted == 1 && Globals.Lap != 4) 
			
		{
			// t is the time since the start. From lap 2 on, the previous lap's cumulative timer is
			// subtracted, because it stopped growing when the lap changed. For example, at 95 s
			// with lap 1 ending at 40 s, t shows 55 s.
			t = System.TimeSpan.FromSeconds (Time.time);
			t = t.Subtract (deduct);

			if (Globals.Lap == 1) 
			{
				Lap1Timer = System.TimeSpan.FromSeconds (Time.time);
				Lap1Timer = Lap1Timer.Subtract (deduct);
			}
			if (Globals.Lap == 2) 
			{
				t = t.Subtract (Lap1Timer);
				Lap2Timer = System.TimeSpan.FromSeconds (Time.time);
				Lap2Timer = Lap2Timer.Subtract (deduct);
			}
			if (Globals.Lap == 3) 
			{
				t = t.Subtract (Lap2Timer);
				Lap3Timer = System.TimeSpan.FromSeconds (Time.time);
				Lap3Timer = Lap3Timer.Subtract (deduct);
			}

			ImmediateWrongWay.SetActive (false);

			for (int i = 0; i < RaceMarkers.Length; i++) 
			{
				RaceMarkers[i].SetActive(true);
			}
		
			BeginLaps = 1;
		}

		//Check lap count, if race is finished, stop the engine of the vehicle
		//and slow down the car.
		if (Globals.Lap == HowManyLaps + 1 && ConesAreHit == 0) 
		{
			// Lap drops back to HowManyLaps, so the counter shows 3/3 rather than 4/3 and this
			// branch runs once.
			Globals.RaceStarted = 2;
			Globals.Lap = HowManyLaps;
			Vehicle.GetComponent<RCCCarControllerV2>().KillOrStartEngine();
		}
		//Stop score elements from being visible after quick 0.5 second delay  using coroutine
		if (Globals.RaceStarted == 2)
		{
			Vehicle.GetComponent<RCCCarControllerV2>().brakeInput = 1f;
			// Every frame after the finish starts another RemoveTimes. The timers hide 0.5 s after
			// the first one.
			StartCoroutine (RemoveTimes ());
		}


		//Assign values from time to score text UI
		LaptimeString = string.Format ("{0:D1}:{1:D2}:{2:D1}", t.Minutes, t.Seconds, t.Milliseconds / 100);
		// The format is m:ss:t with tenths. For example, 83.47 s shows as 1:23:4.
		LapTimer.text = LaptimeString;
		LastLapUI.text = LastLapString;
		LapCounter.text = "Lap: " + Globals.Lap + "/" + HowManyLaps;


		//Only show data if data exists
		if (minutes != 9) 
		{
			// The best time is read back from PlayerPrefs, not from the fields, because those
			// fields are overwritten by the last lap.
			BestLapTime.text = PlayerPrefs.GetInt ("BestMinutes" + LevelName).ToString("0") + ":" +PlayerPrefs.GetInt ("BestSeconds" + LevelName).ToString ("00") + ":" + PlayerPrefs.GetInt ("BestMilliseconds" + LevelName).ToString("0");
		}



		//update values after lap has finished
		if (Globals.UpdateLastLap == 1) 
		{
			LastLapString = LaptimeString;
			LastLapUI.text = LastLapString;
			LapsUpdated();
		}



		//Turn off the marker that was just hit
		for (int i = 0; i < RaceMarkers.Length; i++) 
		{
			// MarkersHit is 1-based, so marker n sits at index n-1. A value of 0 hides none.
			if (i == Globals.MarkersHit - 1) 
			{
				RaceMarkers [i].SetActive (false);
			}
		}



		//Wrong direction warning
		if (Globals.WrongWay == 1) 
		{
			WrongWayText.SetActive (true);
		}
		if (Globals.WrongWay == 0) 
		{
			WrongWayText.SetActive (false);
		}

		//When a lap is done, keep the fastest lap and save the best lap time
		if (Globals.LapDone == 1) {
			// LapDone is only cleared here, so this block runs once per StartLine signal.
			Debug.Log ("lapDone"); if (Globals.FastestLap > t) 
			{
				Globals.FastestLap = t;
			}
			minutes = t.Minutes;
			seconds = t.Seconds;
			milliseconds = t.Milliseconds / 100;
			ShowMeMilli = t.Milliseconds / 100;
			// The comparison goes minutes, then seconds, then tenths. For example, with a best of
			// 1:05:3 and a lap of 1:05:1, only the tenths are saved as 1.
			int bestMinutes = PlayerPrefs.GetInt ("BestMinutes" + LevelName);
			//Only save if the lap is not slower in minutes than the best time
			if (bestMinutes >= minutes) 
			{
				//Verify and assign save file to best time. Note that Minutes may not be more than 9, neither may milliseconds be more than 9
				PlayerPrefs.SetInt ("BestMinutes" + LevelName, minutes);
				// A strictly lower minute or second replaces both the seconds and the tenths.
				if (bestMinutes > minutes || PlayerPrefs.GetInt ("BestSeconds" + LevelName) > seconds) 
				{
					PlayerPrefs.SetInt ("BestSeconds" + LevelName, seconds);
					PlayerPrefs.SetInt ("BestMilliseconds" + LevelName, milliseconds);
				}
				if (PlayerPrefs.GetInt ("BestSeconds"+ LevelName) == seconds && PlayerPrefs.GetInt ("BestMilliseconds"+ LevelName) >= milliseconds) 
				{
					PlayerPrefs.SetInt ("BestMilliseconds" + LevelName, milliseconds);
				}
			}
			// Resetting the markers makes the next lap start from marker 1. Lap advances only
			// here.
			Globals.LapDone = 0;
			Globals.MarkersHit = 0;
			Globals.NextMarker = 1;
			Globals.Lap++;
			LastLapString = LaptimeString;
		}
		
	}

	void LapsUpdated()
	{
		Globals.UpdateLastLap = 0;
	}

	//Turn off all times
	IEnumerator RemoveTimes()
	{
		yield return new WaitForSeconds (0.5f);
		RaceTimers.SetActive(false);

	}

	//Cone Challenge activation
	IEnumerator ConeChallengeEnd()
	{
		// The engine is cut and the brakes applied at once. The failure screen waits 2.5 s.
		Vehicle.GetComponent<RCCCarControllerV2>().KillOrStartEngine();
		Vehicle.GetComponent<RCCCarControllerV2>().brakeInput = 1f;
		yield return new WaitForSeconds (2.5f);
		Controls.SetActive (false);
		PauseButton.SetActive (false);
		RaceTimers.SetActive (false);
		FailedChallenge.SetActive (true);
	}

}
