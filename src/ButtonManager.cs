/*
 * Drives the in-race menu buttons. Each leave or restart handler clears the shared race-progress
 * values in Globals, shows the loading panel and starts an asynchronous scene load. The pause pair
 * switches Time.timeScale and toggles the driving, pause and timing panels. PausedScreen must run
 * before CancelPausedScreen, because only the former hides the controls that the latter shows
 * again.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Garrirel.SocialLib;
using Garrirel.AdMobLib;


public class ButtonManager : MonoBehaviour {

	public GameObject LoadingPanel;
	public GameObject PausedPanel;
	public GameObject PauseButton;
	public GameObject RCCPanel;
	public GameObject TimesPanel;
	public Text PausedCashAmount;

	/// <summary>
	/// Time.timeScale is global and survives scene loads, so a scene entered while paused would
	/// otherwise start frozen.
	/// </summary>
	void Start () {
		Time.timeScale = 1;
	}

	public void RestartCurrentRace(){
			// Puts lap, marker and wrong-way tracking back to a fresh race; NextMarker starts at 1
			// while every other counter starts at 0.
			Globals.RaceStarted = 0;
			Globals.LapDone = 0;
			Globals.Lap = 0;
			Globals.MarkersHit = 0;
			Globals.NextMarker = 1;
			Globals.WrongWay = 0;
			Globals.WrongWayCounter = 0;
			Globals.LastWrongWay = 0;
			Globals.UpdateLastLap = 0;
			Globals.WrongWayCorrected = 0;
			Globals.NumOfMarkers = 0;
			Globals.ConeHit = 0;
		LoadingPanel.SetActive(true);
		// Unpauses before reloading, since PausedScreen may have left the time scale at 0.
		Time.timeScale = 1;
		SceneManager.LoadSceneAsync(SceneManager.GetActiveScene().buildIndex);
	}

	public void GoToCarShop(){
			Globals.RaceStarted = 0;
			Globals.LapDone = 0;
			Globals.Lap = 0;
			Globals.MarkersHit = 0;
			Globals.NextMarker = 1;
			Globals.WrongWay = 0;
			Globals.WrongWayCounter = 0;
			Globals.LastWrongWay = 0;
			Globals.UpdateLastLap = 0;
			Globals.WrongWayCorrected = 0;
			Globals.NumOfMarkers = 0;
			Globals.ConeHit = 0;
		LoadingPanel.SetActive(true);
		SceneManager.LoadSceneAsync("CarShop");
	}

	public void GoToMapScreen(){
			Globals.RaceStarted = 0;
			Globals.LapDone = 0;
			Globals.Lap = 0;
			Globals.MarkersHit = 0;
			Globals.NextMarker = 1;
			Globals.WrongWay = 0;
			Globals.WrongWayCounter = 0;
			Globals.LastWrongWay = 0;
			Globals.UpdateLastLap = 0;
			Globals.WrongWayCorrected = 0;
			Globals.NumOfMarkers = 0;
			Globals.ConeHit = 0;
		LoadingPanel.SetActive(true);
		SceneManager.LoadSceneAsync("MapScreen");
	}

	public void GoToMainMenu(){
			Globals.RaceStarted = 0;
			Globals.LapDone = 0;
			Globals.Lap = 0;
			Globals.MarkersHit = 0;
			Globals.NextMarker = 1;
			Globals.WrongWay = 0;
			Globals.WrongWayCounter = 0;
			Globals.LastWrongWay = 0;
			Globals.UpdateLastLap = 0;
			Globals.WrongWayCorrected = 0;
			Globals.NumOfMarkers = 0;
			Globals.ConeHit = 0;
		LoadingPanel.SetActive(true);
		SceneManager.LoadSceneAsync("MainMenu");
	}

	public void PausedScreen(){
		// A missing Cash key reads as 0, so the label shows "= $0".
		PausedCashAmount.text = "= $" + PlayerPrefs.GetInt("Cash").ToString();
		Time.timeScale = 0;
		RCCPanel.SetActive(false);
		PauseButton.SetActive(false);
		TimesPanel.SetActive(false);
		PausedPanel.SetActive(true);
	}

	public void CancelPausedScreen(){
		Time.timeScale = 1;
		RCCPanel.SetActive(true);
		PauseButton.SetActive(true);
		TimesPanel.SetActive(true);
		PausedPanel.SetActive(false);
	}


}
