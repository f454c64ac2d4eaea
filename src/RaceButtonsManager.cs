/*
 * Runs a level picker for three series: time trials, challenges and races. Start hides each level
 * button until the previous level in its series is marked complete in PlayerPrefs. Each level
 * button fills the shared detail panel with a title, a subtitle, the saved best time and, for
 * races, the best finishing position. It then records the scene to load in WhichLevel and opens
 * the panel. ConfirmButton loads that scene, so a level button must be pressed before confirming;
 * CancelRacePanel just closes the panel.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Rendering;
using UnityEngine.SceneManagement;
using Garrirel.AdMobLib;
using Garrirel.SocialLib;
using UnityEngine.Purchasing;


public class RaceButtonsManager : MonoBehaviour {

	public GameObject LoadingScreenPanel;
	public GameObject RaceSelectPanel;
	public Text RaceHeaderText;
	public Text SubHeaderText;
	public Text PreviousBest;
	/// <summary>
	/// Scene name set by whichever level button was pressed last, and passed to
	/// SceneManager.LoadSceneAsync by ConfirmButton.
	/// </summary>
	string WhichLevel;
	public Text PositionText;

	/// <summary>
	/// Time trial buttons in series order; Start can hide every one of them except the first.
	/// </summary>
	public GameObject TimeTrial1;
	public GameObject TimeTrial2;
	public GameObject TimeTrial3;
	public GameObject TimeTrial4;
	public GameObject TimeTrial5;
	public GameObject TimeTrial6;
	public GameObject TimeTrial7;

	/// <summary>
	/// Challenge buttons, locked in the same chain as the time trials.
	/// </summary>
	public GameObject Challenge1;
	public GameObject Challenge2;
	public GameObject Challenge3;
	public GameObject Challenge4;
	public GameObject Challenge5;
	public GameObject Challenge6;
	public GameObject Challenge7;

	/// <summary>
	/// Race buttons, locked in the same chain.
	/// </summary>
	public GameObject Race1;
	public GameObject Race2;
	public GameObject Race3;
	public GameObject Race4;
	public GameObject Race5;
	public GameObject Race6;
	public GameObject Race7;
	

	void Start () {

		// A button is hidden while the completion flag of the level before it is 0. GetInt also
		// returns 0 for a key never saved, so on a fresh install every button except TimeTrial1,
		// Challenge1 and Race1 is hidden. Start only ever hides buttons, so any other visibility
		// comes from the scene.
		if (PlayerPrefs.GetInt("LevelCompletedTrack1") == 0){
			TimeTrial2.SetActive(false);
		}
		if (PlayerPrefs.GetInt("LevelCompletedTrack2") == 0){
			TimeTrial3.SetActive(false);
		}
		if (PlayerPrefs.GetInt("LevelCompletedTrack3") == 0){
			TimeTrial4.SetActive(false);
		}
		if (PlayerPrefs.GetInt("LevelCompletedTrack4") == 0){
			TimeTrial5.SetActive(false);
		}
		if (PlayerPrefs.GetInt("LevelCompletedTrack5") == 0){
			TimeTrial6.SetActive(false);
		}
		if (PlayerPrefs.GetInt("LevelCompletedTrack6") == 0){
			TimeTrial7.SetActive(false);
		}
		// Challenge flags gate only the next challenge; completing a time trial does not unlock a
		// challenge.
		if (PlayerPrefs.GetInt("LevelCompletedChallenge1") == 0){
			Challenge2.SetActive(false);
		}
		if (PlayerPrefs.GetInt("LevelCompletedChallenge2") == 0){
			Challenge3.SetActive(false);
		}
		if (PlayerPrefs.GetInt("LevelCompletedChallenge3") == 0){
			Challenge4.SetActive(false);
		}
		if (PlayerPrefs.GetInt("LevelCompletedChallenge4") == 0){
			Challenge5.SetActive(false);
		}
		if (PlayerPrefs.GetInt("LevelCompletedChallenge5") == 0){
			Challenge6.SetActive(false);
		}
		if (PlayerPrefs.GetInt("LevelCompletedChallenge6") == 0){
			Challenge7.SetActive(false);
		}
		// Race flags follow the same pattern for Race2 to Race7.
		if (PlayerPrefs.GetInt("LevelCompletedRace1") == 0){
			Race2.SetActive(false);
		}
		if (PlayerPrefs.GetInt("LevelCompletedRace2") == 0){
			Race3.SetActive(false);
		}
		if (PlayerPrefs.GetInt("LevelCompletedRace3") == 0){
			Race4.SetActive(false);
		}
		if (PlayerPrefs.GetInt("LevelCompletedRace4") == 0){
			Race5.SetActive(false);
		}
		if (PlayerPrefs.GetInt("LevelCompletedRace5") == 0){
			Race6.SetActive(false);
		}
		if (PlayerPrefs.GetInt("LevelCompletedRace6") == 0){
			Race7.SetActive(false);
		}
	}
	

	// ALL RACE BUTTONS BELOW
	public void TimeTrialButton1(){
		// The panel has one set of Text fields, so each level button overwrites whatever the
		// previous one showed.
		RaceHeaderText.text = "Airport Time Trial";
		SubHeaderText.text = "Go for gold in the airport time trial";
		// Treats two stored times as having no result: 9:99:9 and 0:0:0. Keys that were never
		// written read as 0, so an unplayed level falls into the second case.
		if ((PlayerPrefs.GetInt("BestMinutesTrack1") == 9 && PlayerPrefs.GetInt("BestSecondsTrack1") == 99 && PlayerPrefs.GetInt("BestMillisecondsTrack1") == 9)||(PlayerPrefs.GetInt("BestMinutesTrack1") == 0 && PlayerPrefs.GetInt("BestSecondsTrack1") == 0 && PlayerPrefs.GetInt("BestMillisecondsTrack1") == 0)){
			PreviousBest.text = "Previous Best: No Result";
		}
		else {
			// Minutes and milliseconds print without padding, and seconds are padded to two
			// digits; a save of 1 minute, 5 seconds and 3 gives "Previous Best: 1:05:3".
			PreviousBest.text = "Previous Best: " + PlayerPrefs.GetInt("BestMinutesTrack1").ToString("0")+":"+PlayerPrefs.GetInt("BestSecondsTrack1").ToString("00")+":"+PlayerPrefs.GetInt("BestMillisecondsTrack1").ToString("0");
		}
		// The scene loaded on confirm is ConeRace, while the saved times for this level use the
		// Track1 keys.
		WhichLevel = "ConeRace";
		// Time trials have no finishing position, so any text left by an earlier race button is
		// cleared.
		PositionText.text = string.Empty;
		RaceSelectPanel.SetActive(true);
	}

	public void ChallengeButton1(){
		RaceHeaderText.text = "Challegne 1";
		SubHeaderText.text = "Complete the course without hitting a cone";
		// Same no-result test and format as the time trials, applied to the Challenge1 keys.
		if ((PlayerPrefs.GetInt("BestMinutesChallenge1") == 9 && PlayerPrefs.GetInt("BestSecondsChallenge1") == 99 && PlayerPrefs.GetInt("BestMillisecondsChallenge1") == 9)||(PlayerPrefs.GetInt("BestMinutesChallenge1") == 0 && PlayerPrefs.GetInt("BestSecondsChallenge1") == 0 && PlayerPrefs.GetInt("BestMillisecondsChallenge1") == 0)){
			PreviousBest.text = "Previous Best: No Result";
		}
		else {
			PreviousBest.text = "Previous Best: " + PlayerPrefs.GetInt("BestMinutesChallenge1").ToString("0")+":"+PlayerPrefs.GetInt("BestSecondsChallenge1").ToString("00")+":"+PlayerPrefs.GetInt("BestMillisecondsChallenge1").ToString("0");
		}
		WhichLevel = "Challenge1";
		PositionText.text = string.Empty;
		RaceSelectPanel.SetActive(true);
	}
	public void RaceButton1(){
		RaceHeaderText.text = "Airpot Race";
		SubHeaderText.text = "Beat the airport stair truck";
		if ((PlayerPrefs.GetInt("BestMinutesRace1") == 9 && PlayerPrefs.GetInt("BestSecondsRace1") == 99 && PlayerPrefs.GetInt("BestMillisecondsRace1") == 9)||(PlayerPrefs.GetInt("BestMinutesRace1") == 0 && PlayerPrefs.GetInt("BestSecondsRace1") == 0 && PlayerPrefs.GetInt("BestMillisecondsRace1") == 0)){
			PreviousBest.text = "Previous Best: No Result";
		}
		else {
			PreviousBest.text = "Previous Best: " + PlayerPrefs.GetInt("BestMinutesRace1").ToString("0")+":"+PlayerPrefs.GetInt("BestSecondsRace1").ToString("00")+":"+PlayerPrefs.GetInt("BestMillisecondsRace1").ToString("0");
		}
		WhichLevel = "AirportRace";
		// Only positions 0, 1 and 2 have text; any other stored value leaves PositionText as the
		// previously pressed button set it.
		if (PlayerPrefs.GetInt("PositionRace1")==1){
			PositionText.text = "Best Position: 1st";
		}
		if (PlayerPrefs.GetInt("PositionRace1")==2){
			PositionText.text = "Best Position: 2nd";
		}
		if (PlayerPrefs.GetInt("PositionRace1")==0){
			PositionText.text = "Best Position: No Result";
		}
		RaceSelectPanel.SetActive(true);
	}

	/// <summary>
	/// Only hides the panel; WhichLevel keeps its value, so a later confirm without a new selection
	/// loads the last chosen scene.
	/// </summary>
	public void CancelRacePanel(){
		RaceSelectPanel.SetActive(false);
	}
	/// <summary>
	/// Shows the loading panel first so it covers the screen while LoadSceneAsync works in the
	/// background.
	/// </summary>
	public void ConfirmButton(){
		LoadingScreenPanel.SetActive(true);
		SceneManager.LoadSceneAsync(WhichLevel);
	}
	/// <summary>
	/// Same layout as RaceButton1, reading the Race2 keys and loading the Racer2 scene.
	/// </summary>
	public void RaceButton2(){
		RaceHeaderText.text = "Hill Town Race";
		SubHeaderText.text = "Beat the Family Car";
		if ((PlayerPrefs.GetInt("BestMinutesRace2") == 9 && PlayerPrefs.GetInt("BestSecondsRace2") == 99 && PlayerPrefs.GetInt("BestMillisecondsRace2") == 9)||(PlayerPrefs.GetInt("BestMinutesRace2") == 0 && PlayerPrefs.GetInt("BestSecondsRace2") == 0 && PlayerPrefs.GetInt("BestMillisecondsRace2") == 0)){
			PreviousBest.text = "Previous Best: No Result";
		}
		else {
			PreviousBest.text = "Previous Best: " + PlayerPrefs.GetInt("BestMinutesRace2").ToString("0")+":"+PlayerPrefs.GetInt("BestSecondsRace2").ToString("00")+":"+PlayerPrefs.GetInt("BestMillisecondsRace2").ToString("0");
		}
		WhichLevel = "Racer2";
		if (PlayerPrefs.GetInt("PositionRace2")==1){
			PositionText.text = "Best Position: 1st";
		}
		if (PlayerPrefs.GetInt("PositionRace2")==2){
			PositionText.text = "Best Position: 2nd";
		}
		if (PlayerPrefs.GetInt("PositionRace2")==0){
			PositionText.text = "Best Position: No Result";
		}
		RaceSelectPanel.SetActive(true);
	}

	/// <summary>
	/// Uses the Challenge2 keys; as with every challenge, the position line is blanked.
	/// </summary>
	public void ChallengeButton2(){
		RaceHeaderText.text = "Challegne 2";
		SubHeaderText.text = "Reach the goal without hitting a parked car";
		if ((PlayerPrefs.GetInt("BestMinutesChallenge2") == 9 && PlayerPrefs.GetInt("BestSecondsChallenge2") == 99 && PlayerPrefs.GetInt("BestMillisecondsChallenge2") == 9)||(PlayerPrefs.GetInt("BestMinutesChallenge2") == 0 && PlayerPrefs.GetInt("BestSecondsChallenge2") == 0 && PlayerPrefs.GetInt("BestMillisecondsChallenge2") == 0)){
			PreviousBest.text = "Previous Best: No Result";
		}
		else {
			PreviousBest.text = "Previous Best: " + PlayerPrefs.GetInt("BestMinutesChallenge2").ToString("0")+":"+PlayerPrefs.GetInt("BestSecondsChallenge2").ToString("00")+":"+PlayerPrefs.GetInt("BestMillisecondsChallenge2").ToString("0");
		}
		WhichLevel = "Challenge2";
		PositionText.text = string.Empty;
		RaceSelectPanel.SetActive(true);
	}

	/// <summary>
	/// Reads the Track2 keys and loads the Track2 scene.
	/// </summary>
	public void TimeTrialButton2(){
		RaceHeaderText.text = "Town Time Challenge";
		SubHeaderText.text = "Go for gold in the town time trial";
		if ((PlayerPrefs.GetInt("BestMinutesTrack2") == 9 && PlayerPrefs.GetInt("BestSecondsTrack2") == 99 && PlayerPrefs.GetInt("BestMillisecondsTrack2") == 9)||(PlayerPrefs.GetInt("BestMinutesTrack2") == 0 && PlayerPrefs.GetInt("BestSecondsTrack2") == 0 && PlayerPrefs.GetInt("BestMillisecondsTrack2") == 0)){
			PreviousBest.text = "Previous Best: No Result";
		}
		else {
			PreviousBest.text = "Previous Best: " + PlayerPrefs.GetInt("BestMinutesTrack2").ToString("0")+":"+PlayerPrefs.GetInt("BestSecondsTrack2").ToString("00")+":"+PlayerPrefs.GetInt("BestMillisecondsTrack2").ToString("0");
		}
		WhichLevel = "Track2";
		PositionText.text = string.Empty;
		RaceSelectPanel.SetActive(true);
	}

	/// <summary>
	/// Third race: Race3 keys, Race3 scene, and the same position mapping.
	/// </summary>
	public void RaceButton3(){
		RaceHeaderText.text = "Mountain City Race";
		SubHeaderText.text = "Beat the Taxi Driver";
		if ((PlayerPrefs.GetInt("BestMinutesRace3") == 9 && PlayerPrefs.GetInt("BestSecondsRace3") == 99 && PlayerPrefs.GetInt("BestMillisecondsRace3") == 9)||(PlayerPrefs.GetInt("BestMinutesRace3") == 0 && PlayerPrefs.GetInt("BestSecondsRace3") == 0 && PlayerPrefs.GetInt("BestMillisecondsRace3") == 0)){
			PreviousBest.text = "Previous Best: No Result";
		}
		else {
			PreviousBest.text = "Previous Best: " + PlayerPrefs.GetInt("BestMinutesRace3").ToString("0")+":"+PlayerPrefs.GetInt("BestSecondsRace3").ToString("00")+":"+PlayerPrefs.GetInt("BestMillisecondsRace3").ToString("0");
		}
		WhichLevel = "Race3";
		if (PlayerPrefs.GetInt("PositionRace3")==1){
			PositionText.text = "Best Position: 1st";
		}
		if (PlayerPrefs.GetInt("PositionRace3")==2){
			PositionText.text = "Best Position: 2nd";
		}
		if (PlayerPrefs.GetInt("PositionRace3")==0){
			PositionText.text = "Best Position: No Result";
		}
		RaceSelectPanel.SetActive(true);
	}

	/// <summary>
	/// Challenge3 keys and scene.
	/// </summary>
	public void ChallengeButton3(){
		RaceHeaderText.text = "Challegne 3";
		SubHeaderText.text = "Reach the goal without hitting the cones";
		if ((PlayerPrefs.GetInt("BestMinutesChallenge3") == 9 && PlayerPrefs.GetInt("BestSecondsChallenge3") == 99 && PlayerPrefs.GetInt("BestMillisecondsChallenge3") == 9)||(PlayerPrefs.GetInt("BestMinutesChallenge3") == 0 && PlayerPrefs.GetInt("BestSecondsChallenge3") == 0 && PlayerPrefs.GetInt("BestMillisecondsChallenge3") == 0)){
			PreviousBest.text = "Previous Best: No Result";
		}
		else {
			PreviousBest.text = "Previous Best: " + PlayerPrefs.GetInt("BestMinutesChallenge3").ToString("0")+":"+PlayerPrefs.GetInt("BestSecondsChallenge3").ToString("00")+":"+PlayerPrefs.GetInt("BestMillisecondsChallenge3").ToString("0");
		}
		WhichLevel = "Challenge3";
		PositionText.text = string.Empty;
		RaceSelectPanel.SetActive(true);
	}

	/// <summary>
	/// Track3 keys and scene, in the time trial layout.
	/// </summary>
	public void TimeTrialButton3(){
		RaceHeaderText.text = "City Time Challenge";
		SubHeaderText.text = "Go for gold in the city time trial";
		if ((PlayerPrefs.GetInt("BestMinutesTrack3") == 9 && PlayerPrefs.GetInt("BestSecondsTrack3") == 99 && PlayerPrefs.GetInt("BestMillisecondsTrack3") == 9)||(PlayerPrefs.GetInt("BestMinutesTrack3") == 0 && PlayerPrefs.GetInt("BestSecondsTrack3") == 0 && PlayerPrefs.GetInt("BestMillisecondsTrack3") == 0)){
			PreviousBest.text = "Previous Best: No Result";
		}
		else {
			PreviousBest.text = "Previous Best: " + PlayerPrefs.GetInt("BestMinutesTrack3").ToString("0")+":"+PlayerPrefs.GetInt("BestSecondsTrack3").ToString("00")+":"+PlayerPrefs.GetInt("BestMillisecondsTrack3").ToString("0");
		}
		WhichLevel = "Track3";
		PositionText.text = string.Empty;
		RaceSelectPanel.SetActive(true);
	}

	/// <summary>
	/// Placeholder entry that reads no saved time. WhichLevel points at MapScreen, so confirming
	/// just loads that scene with the loading panel shown.
	/// </summary>
	public void RaceButton4(){
		RaceHeaderText.text = "Coming Soon";
		SubHeaderText.text = "All in the next update";
		PreviousBest.text = "Try a time trial or challenge";
		WhichLevel = "MapScreen";
		PositionText.text = "Update is on its way!";
		RaceSelectPanel.SetActive(true);
	}

	/// <summary>
	/// Same placeholder as RaceButton4, with its own hint text.
	/// </summary>
	public void ChallengeButton4(){
		RaceHeaderText.text = "Coming Soon";
		SubHeaderText.text = "All in the next update";
		PreviousBest.text = "Try a time trial or race";
		WhichLevel = "MapScreen";
		PositionText.text = "Update is on its way!";
		RaceSelectPanel.SetActive(true);
	}

	/// <summary>
	/// Third placeholder; like the other two, it fills PositionText with a notice instead of a
	/// position.
	/// </summary>
	public void TimeTrialButton4(){
		RaceHeaderText.text = "Coming Soon";
		SubHeaderText.text = "All in the next update";
		PreviousBest.text = "Try a race or challenge";
		WhichLevel = "MapScreen";
		PositionText.text = "Update is on its way!";
		RaceSelectPanel.SetActive(true);
	}

}
