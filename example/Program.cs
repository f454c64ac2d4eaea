using System;
using UnityEngine;
using UnityEngine.SceneManagement;

// The start: plays the engine's part. The game opens at the main menu, races three laps of the
// time trial behind the race button, and goes back to the main menu.
SceneManager.LoadScene("MainMenu");
PlayerLoop.Run(0);
var menu = MainMenuScene.Build();
PlayerLoop.Run(0);
Console.WriteLine("Main menu cash: " + menu.Manager.GameMoneyTotal.text);

menu.Manager.GoToRace();
PlayerLoop.Run(0);
Console.WriteLine("Scene: " + SceneManager.GetActiveScene().name);
var race = RaceScene.Build("Track1");
PlayerLoop.Run(1);
race.CrossStartLine();
float[] secondsBetween = { 6, 5.5f, 7 };
foreach (var seconds in secondsBetween)
{
	race.DriveLap(seconds);
	Console.WriteLine(race.RaceManager.LapCounter.text + "  last lap " + race.RaceManager.LastLapUI.text + "  best lap " + race.RaceManager.BestLapTime.text);
}
PlayerLoop.Run(2);
var results = race.Results;
Console.WriteLine("Race timers shown: " + race.RaceManager.RaceTimers.activeSelf + ", results panel shown: " + results.ResultsPanel.activeSelf);
Console.WriteLine("Fastest lap " + results.FastestLapTimeText.text + ", medal " + results.MedalAwarded.GetComponent<UnityEngine.UI.Image>().sprite.name + ", prize " + results.PrizeFundText.text);
PlayerLoop.Run(160);
Console.WriteLine("Cash counted up to " + results.TotalCash.text);

race.Buttons.GoToMainMenu();
PlayerLoop.Run(0);
menu = MainMenuScene.Build();
PlayerLoop.Run(0);
Console.WriteLine("Main menu cash: " + menu.Manager.GameMoneyTotal.text);
