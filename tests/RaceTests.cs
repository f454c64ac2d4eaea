using UnityEngine;
using Xunit;

public class RaceTests : GameTest
{
	[Fact]
	public void ThreeLapsFinishTheRaceStopTheCarAndSaveTheBestLap()
	{
		Load("Track1");
		var race = RaceScene.Build("Track1");
		PlayerLoop.Run(0);
		race.CrossStartLine();
		Assert.Equal(1, Globals.RaceStarted);
		race.DriveLap(4.5f);
		race.DriveLap(4.06f);
		Assert.Equal("Lap: 3/3", race.RaceManager.LapCounter.text);
		Assert.Equal("0:16:2", race.RaceManager.LastLapUI.text);
		race.DriveLap(5);
		Assert.Equal(2, Globals.RaceStarted);
		Assert.Equal("Lap: 3/3", race.RaceManager.LapCounter.text);
		Assert.False(race.Vehicle.engineRunning);
		Assert.Equal(1f, race.Vehicle.brakeInput);
		Assert.Equal(new[] { 0, 16, 2 }, new[] { PlayerPrefs.GetInt("BestMinutesTrack1"), PlayerPrefs.GetInt("BestSecondsTrack1"), PlayerPrefs.GetInt("BestMillisecondsTrack1") });
		Assert.Equal("0:16:2", race.RaceManager.BestLapTime.text);
		Assert.True(race.RaceManager.RaceTimers.activeSelf);
		PlayerLoop.Run(0.6f);
		Assert.False(race.RaceManager.RaceTimers.activeSelf);
	}
}
