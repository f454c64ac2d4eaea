/*
 * Plays levels through RaceScene and the stub player loop: crossing the start line, driving laps
 * between markers, sending trigger and collision messages, and checking the lap, place, medal and
 * prize results kept in PlayerPrefs and Globals. Start loads a level, builds it and runs one
 * frame, while Rival and RaceAgainstRival add a second car whose finish crossing decides the
 * place. Time moves only through PlayerLoop.Run, so waits such as 0.6 s or 2.6 s check when
 * delayed panels appear. The lap times fit laps of four marker-to-marker stretches.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class RaceTests : GameTest
{
	static RaceScene Start(string level)
	{
		// The level is loaded, so it is the active scene, then built, and one frame lets its
		// scripts start.
		Load(level);
		var race = RaceScene.Build(level);
		PlayerLoop.Run(0);
		return race;
	}

	/// <summary>The rival car's body, tagged as CheckPosition and the cones know it.</summary>
	static Collider Rival()
	{
		var racer = Add<Collider>("Racer");
		racer.tag = "Racer";
		return racer;
	}

	/// <summary>The best lap saved for the level: minutes, seconds, tenths.</summary>
	static int[] SavedBestLap(string level) =>
		new[] { PlayerPrefs.GetInt("BestMinutes" + level), PlayerPrefs.GetInt("BestSeconds" + level), PlayerPrefs.GetInt("BestMilliseconds" + level) };

	/// <summary>Three laps with that long between markers; the rival and the player cross the finish trigger during the last lap.</summary>
	static void RaceAgainstRival(RaceScene race, float secondsBetween, bool playerFirst)
	{
		var racer = Rival();
		race.CrossStartLine();
		race.DriveLap(secondsBetween);
		race.DriveLap(secondsBetween);
		// Both finish-trigger crossings come two laps in, and the order of the two messages
		// decides the place.
		race.CheckPosition.gameObject.SendMessage("OnTriggerEnter", playerFirst ? race.Body : racer);
		race.CheckPosition.gameObject.SendMessage("OnTriggerEnter", playerFirst ? racer : race.Body);
		// The third lap ends the race after the places are taken.
		race.DriveLap(secondsBetween);
	}

	[Fact]
	public void ThreeLapsFinishTheRaceStopTheCarAndSaveTheBestLap()
	{
		var race = Start("Track1");
		race.CrossStartLine();
		// RaceStarted becomes 1 at the start line and 2 when the race finishes.
		Assert.Equal(1, Globals.RaceStarted);
		race.DriveLap(4.5f);
		race.DriveLap(4.06f);
		Assert.Equal("Lap: 3/3", race.RaceManager.LapCounter.text);
		// The second lap at 4.06 s a stretch takes 16.24 s, shown to tenths as 0:16:2, while the
		// counter already reads the last lap.
		Assert.Equal("0:16:2", race.RaceManager.LastLapUI.text);
		race.DriveLap(5);
		Assert.Equal(2, Globals.RaceStarted);
		Assert.Equal("Lap: 3/3", race.RaceManager.LapCounter.text);
		Assert.False(race.Vehicle.engineRunning);
		Assert.Equal(1f, race.Vehicle.brakeInput);
		// Laps of 18.0, 16.24 and 20.0 s leave 16.2 as the saved best.
		Assert.Equal(new[] { 0, 16, 2 }, SavedBestLap("Track1"));
		Assert.Equal("0:16:2", race.RaceManager.BestLapTime.text);
		Assert.True(race.RaceManager.RaceTimers.activeSelf);
		// The timers stay up at the finish and are hidden within 0.6 s.
		PlayerLoop.Run(0.6f);
		Assert.False(race.RaceManager.RaceTimers.activeSelf);
	}

	[Fact]
	public void ASavedBestLapIsKeptUnlessALapBeatsIt()
	{
		PlayerPrefs.SetInt("FirstPlayTrack1", 1);
		PlayerPrefs.SetInt("BestMinutesTrack1", 0);
		PlayerPrefs.SetInt("BestSecondsTrack1", 17);
		PlayerPrefs.SetInt("BestMillisecondsTrack1", 0);
		var race = Start("Track1");
		race.CrossStartLine();
		// Against a saved 17.0 s, laps of 18.0 s and 17.2 s change nothing, while 16.8 s beats it
		// and is saved as 0:16:8.
		race.DriveLap(4.5f);
		Assert.Equal(new[] { 0, 17, 0 }, SavedBestLap("Track1"));
		race.DriveLap(4.3f);
		Assert.Equal(new[] { 0, 17, 0 }, SavedBestLap("Track1"));
		race.DriveLap(4.2f);
		Assert.Equal(new[] { 0, 16, 8 }, SavedBestLap("Track1"));
	}

	[Fact]
	public void MarkersLeftOutOfOrderShowTheWrongWayUntilTheCarTurnsBack()
	{
		var race = Start("Track1");
		race.CrossStartLine();
		PlayerLoop.Run(1);
		race.PassMarker(1);
		// Marker 2 is skipped, so the wrong-way text shows. Passing marker 3 again clears it, and
		// marker 2 then counts, leaving two hits and marker 3 next.
		race.PassMarker(3);
		PlayerLoop.Run(0);
		Assert.True(race.RaceManager.WrongWayText.activeSelf);
		race.PassMarker(3);
		PlayerLoop.Run(0);
		Assert.False(race.RaceManager.WrongWayText.activeSelf);
		race.PassMarker(2);
		Assert.Equal(3, Globals.NextMarker);
		Assert.Equal(2, Globals.MarkersHit);
	}

	[Fact]
	public void TheLapCountsOnlyWhenEveryMarkerWasPassed()
	{
		var race = Start("Track1");
		race.CrossStartLine();
		PlayerLoop.Run(1);
		race.PassMarker(1);
		race.PassMarker(2);
		// Crossing the line with markers still unpassed leaves the lap count at 1.
		race.CrossStartLine();
		PlayerLoop.Run(0);
		Assert.Equal(1, Globals.Lap);
		Assert.False(race.Markers[1].gameObject.activeSelf);
	}

	[Fact]
	public void TheFirstThroughTheFinishAfterTheDelayTakesFirstPlace()
	{
		var race = Start("Race1");
		// At two seconds a stretch the player crosses the finish first, so 1st is shown and saved.
		RaceAgainstRival(race, 2, playerFirst: true);
		Assert.Equal("1st", race.CheckPosition.Position.text);
		Assert.Equal(1, PlayerPrefs.GetInt("PositionRace1"));
	}

	[Fact]
	public void APositionCountsOnlyAfterTheDelayAndASecondPlaceNeverReplacesAFirst()
	{
		var race = Start("Race1");
		var racer = Rival();
		race.CrossStartLine();
		PlayerLoop.Run(1);
		// One second in, the rival's crossing is too early to count, and the place stays empty.
		race.CheckPosition.gameObject.SendMessage("OnTriggerEnter", racer);
		Assert.Equal("", race.CheckPosition.Position.text);

		// A saved first place is preset, then a restart and rebuild give a fresh race in which the
		// player comes second.
		PlayerPrefs.SetInt("PositionRace1", 1);
		race.Buttons.RestartCurrentRace();
		PlayerLoop.Run(0);
		race = RaceScene.Build("Race1");
		PlayerLoop.Run(0);
		RaceAgainstRival(race, 2, playerFirst: false);
		Assert.Equal("2nd", race.CheckPosition.Position.text);
		// 2nd is shown, but the saved 1 is kept.
		Assert.Equal(1, PlayerPrefs.GetInt("PositionRace1"));
	}

	[Fact]
	public void ResultsAwardTheMedalAndCountThePrizeIntoTheCash()
	{
		PlayerPrefs.SetInt("Cash", 1000);
		// The ad counter is read first, so the check counts only the one request made during this
		// race.
		int adsBefore = AdmobAd.Instance().InterstitialRequests;
		var race = Start("Race1");
		RaceAgainstRival(race, 6, playerFirst: false);
		Assert.Equal(adsBefore + 1, AdmobAd.Instance().InterstitialRequests);
		// Six seconds a stretch earns Silver. Second place brings the prize to 200, which is 1000
		// less 500 for Silver and 300 for second.
		Assert.Equal("Silver", PlayerPrefs.GetString("MedalRace1"));
		Assert.Equal("Silver", race.Results.MedalAwarded.GetComponent<Image>().sprite.name);
		// The results panel is not up 1.2 s after the finish, but it is by 1.6 s.
		PlayerLoop.Run(1.2f);
		Assert.False(race.Results.ResultsPanel.activeSelf);
		PlayerLoop.Run(0.4f);
		Assert.True(race.Results.ResultsPanel.activeSelf);
		Assert.False(race.Results.PauseButton.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("LevelCompletedRace1"));
		// Cash is saved at once as 1200, while the display starts at the old 1000 and counts up.
		// The sound plays by 2.7 s later, the display reads 1011 after 2.9 s more, and by the end
		// it reads 1200 with the prize at $0 and the sound stopped.
		Assert.Equal(1200, PlayerPrefs.GetInt("Cash"));
		Assert.Equal("$200", race.Results.PrizeFundText.text);
		Assert.Equal("= $1000", race.Results.TotalCash.text);
		PlayerLoop.Run(2.7f);
		Assert.True(race.Results.GetComponent<AudioSource>().isPlaying);
		PlayerLoop.Run(2.9f);
		Assert.Equal("= $1011", race.Results.TotalCash.text);
		PlayerLoop.Run(60);
		Assert.Equal("= $1200", race.Results.TotalCash.text);
		Assert.Equal("$0", race.Results.PrizeFundText.text);
		Assert.False(race.Results.GetComponent<AudioSource>().isPlaying);
	}

	/// <summary>
	/// Prizes are 1000 less a medal deduction: Gold 0, Silver 500, Bronze 800, with 300 more for
	/// second in a race. Bronze and second gives 1000 - 800 - 300 = -100, yet the cash, unset and
	/// so 0, ends at 0. Track1 has no places, so Silver there keeps 500.
	/// </summary>
	[Theory]
	[InlineData("Race1", 4.5f, true, "Gold", 1000)]
	[InlineData("Race1", 8, true, "Bronze", 200)]
	[InlineData("Race1", 8, false, "Bronze", 0)]
	[InlineData("Track1", 6, false, "Silver", 500)]
	public void ThePrizeLosesTheMedalDeductionAndThreeHundredForSecondPlaceInARace(string level, float secondsBetween, bool playerFirst, string medal, int prize)
	{
		var race = Start(level);
		RaceAgainstRival(race, secondsBetween, playerFirst);
		PlayerLoop.Run(2);
		Assert.Equal(medal, PlayerPrefs.GetString("Medal" + level));
		Assert.Equal(prize, PlayerPrefs.GetInt("Cash"));
	}

	[Fact]
	public void HittingAConeFailsTheChallenge()
	{
		var race = Start("Challenge1");
		var cone = Add<Cone>("Cone");
		race.CrossStartLine();
		PlayerLoop.Run(1);
		var racer = Rival();
		// The rival hitting the cone fails nothing, and only the player's body does.
		cone.gameObject.SendMessage("OnCollisionEnter", new Collision(racer));
		PlayerLoop.Run(0);
		Assert.True(race.Vehicle.engineRunning);
		cone.gameObject.SendMessage("OnCollisionEnter", new Collision(race.Body));
		PlayerLoop.Run(0);
		// The car stops and brakes at once, but the failed panel waits. It is hidden right after
		// and shown 2.6 s later, with the controls, pause button and timers hidden.
		Assert.False(race.Vehicle.engineRunning);
		Assert.Equal(1f, race.Vehicle.brakeInput);
		Assert.False(race.RaceManager.FailedChallenge.activeSelf);
		PlayerLoop.Run(2.6f);
		Assert.True(race.RaceManager.FailedChallenge.activeSelf);
		Assert.False(race.RaceManager.Controls.activeSelf);
		Assert.False(race.RaceManager.PauseButton.activeSelf);
		Assert.False(race.RaceManager.RaceTimers.activeSelf);
	}

	[Fact]
	public void NightScenesSwitchTheHeadlightsAndShaderOn()
	{
		var day = Start("Track1");
		Assert.False(day.Vehicle.headLightsOn);
		// Race3 is expected to be a night level. The player's car and any RacerCar-tagged car get
		// headlights, and both bodies' renderers get the Mobile/VertexLit shader, which Track1
		// does not.
		Load("Race3");
		var night = RaceScene.Build("Race3");
		// The rival cars are added before the frame, so the scene's start-up finds them.
		var rival = new GameObject("Rival") { tag = "RacerCar" }.AddComponent<RCCCarControllerV2>();
		var rivalBody = Rival().gameObject.AddComponent<Renderer>();
		PlayerLoop.Run(0);
		Assert.True(night.Vehicle.headLightsOn);
		Assert.True(rival.headLightsOn);
		Assert.Equal("Mobile/VertexLit", night.Body.GetComponent<Renderer>().material.shader.name);
		Assert.Equal("Mobile/VertexLit", rivalBody.material.shader.name);
	}

	[Fact]
	public void TheSelectedCarSpawnsAndTheDriversWearTheSelectedCharacter()
	{
		PlayerPrefs.SetInt("CarSelected", 2);
		PlayerPrefs.SetInt("CharSelected", 1);
		var spawn = Add<SpawnChosenCar>("SpawnCar");
		spawn.TheCars = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			spawn.TheCars[i] = PlayerLoop.Prefab("Car" + i);
			spawn.TheCars[i].tag = "Dresser";
			spawn.TheCars[i].AddComponent<SkinnedMeshRenderer>();
		}
		spawn.SpawnCarHere = new GameObject("SpawnPoint");
		spawn.SpawnCarHere.transform.position = new Vector3(5, 0, 3);
		// CarSelected 2 picks Car2, spawned as Car2(Clone) at the spawn point's x of 5.
		// CharSelected 1 picks the second material for the Dresser-tagged car and the dummy.
		spawn.TheChars = new[] { new Material(null), new Material(null) };
		spawn.HippyDummy = new GameObject("Dummy");
		spawn.HippyDummy.AddComponent<SkinnedMeshRenderer>();
		PlayerLoop.Run(0);
		var car = GameObject.Find("Car2(Clone)");
		Assert.Equal(5, car.transform.position.x);
		Assert.Same(spawn.TheChars[1], car.GetComponent<SkinnedMeshRenderer>().material);
		Assert.Same(spawn.TheChars[1], spawn.HippyDummy.GetComponent<SkinnedMeshRenderer>().material);
		// No script may have logged an exception during the spawn.
		Assert.DoesNotContain("Exception", Log);
	}

	[Fact]
	public void PauseStopsTimeAndHidesTheRaceUntilResumed()
	{
		PlayerPrefs.SetInt("Cash", 350);
		var race = Start("Track1");
		race.CrossStartLine();
		PlayerLoop.Run(1);
		race.Buttons.PausedScreen();
		PlayerLoop.Run(2);
		// Paused one second in, two more seconds leave the timer at 0:01:0.
		Assert.Equal("0:01:0", race.RaceManager.LapTimer.text);
		Assert.Equal("= $350", race.Buttons.PausedCashAmount.text);
		Assert.True(race.Buttons.PausedPanel.activeSelf);
		Assert.False(race.Buttons.RCCPanel.activeSelf || race.Buttons.PauseButton.activeSelf || race.Buttons.TimesPanel.activeSelf);
		race.Buttons.CancelPausedScreen();
		PlayerLoop.Run(1);
		// After resuming, one more second moves the timer on to 0:01:9.
		Assert.Equal("0:01:9", race.RaceManager.LapTimer.text);
		Assert.False(race.Buttons.PausedPanel.activeSelf);
		Assert.True(race.Buttons.RCCPanel.activeSelf && race.Buttons.PauseButton.activeSelf && race.Buttons.TimesPanel.activeSelf);
	}

	[Fact]
	public void RestartReloadsTheRaceAfreshFromThePauseScreen()
	{
		Load("MainMenu");
		var race = Start("Track1");
		race.CrossStartLine();
		race.DriveLap(2);
		// Restarting from a paused race must also undo the pause: the time scale returns to 1 and
		// the race state returns to the start.
		race.Buttons.PausedScreen();
		race.Buttons.RestartCurrentRace();
		Assert.True(race.Buttons.LoadingPanel.activeSelf);
		PlayerLoop.Run(0);
		Assert.Equal("Track1", SceneManager.GetActiveScene().name);
		Assert.Equal(1f, Time.timeScale);
		// The race state is reset: not started, lap 0, no markers hit and marker 1 next.
		Assert.Equal(new[] { 0, 0, 0, 1 }, new[] { Globals.RaceStarted, Globals.Lap, Globals.MarkersHit, Globals.NextMarker });
	}

	[Theory]
	[InlineData("GoToCarShop", "CarShop")]
	[InlineData("GoToMapScreen", "MapScreen")]
	[InlineData("GoToMainMenu", "MainMenu")]
	public void ExitsFromARaceResetItAndLoadTheirScene(string exit, string scene)
	{
		var race = Start("Challenge1");
		race.CrossStartLine();
		// A cone hit is set by hand so the check shows that the exit clears it.
		Globals.ConeHit = 1;
		PlayerLoop.Run(0);
		typeof(ButtonManager).GetMethod(exit).Invoke(race.Buttons, null);
		PlayerLoop.Run(0);
		Assert.Equal(scene, SceneManager.GetActiveScene().name);
		Assert.Equal(new[] { 0, 0, 0, 1 }, new[] { Globals.RaceStarted, Globals.Lap, Globals.ConeHit, Globals.NextMarker });
	}

	[Fact]
	public void StartBarsFallWhenHit()
	{
		var bars = Add<StartBars>("StartBars");
		var body = bars.gameObject.AddComponent<Rigidbody>();
		var car = Add<Collider>("Body");
		// Any collision makes the bars fall, and the Rigidbody's gravity starts off.
		bars.gameObject.SendMessage("OnCollisionEnter", new Collision(car));
		Assert.True(body.useGravity);
	}
}
