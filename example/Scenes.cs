/*
 * Builds in code the objects of the main-menu and race scenes and fills each script's Inspector
 * fields. The host calls Build only after the frame that loads the scene, because that frame
 * removes every object not kept. AddComponent wakes a behaviour on an active object at once, and
 * the fields are set afterwards, so Awake and OnEnable see them empty, while Start, on a later
 * frame, sees them filled.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The scenes' objects as the engine would load them from the scene files: each script with the
/// objects the Inspector hands it. Scenes are not written, so the host builds them here.
/// </summary>
public static class Scenes
{
	public static GameObject Panel(string name, bool active = true)
	{
		var panel = new GameObject(name);
		// Hiding the panel before anything is added to it means a behaviour added later is not
		// woken until the panel is shown.
		panel.SetActive(active);
		return panel;
	}

	public static Text Label(string name) => new GameObject(name).AddComponent<Text>();
}

public class MainMenuScene
{
	public MainMenuManager Manager;
	public GameObject LoadingPanel;

	public static MainMenuScene Build()
	{
		var scene = new MainMenuScene { LoadingPanel = Scenes.Panel("LoadingPanel", false) };
		scene.Manager = new GameObject("MainMenuManager").AddComponent<MainMenuManager>();
		scene.Manager.LoadingPanel = scene.LoadingPanel;
		scene.Manager.GameMoneyTotal = Scenes.Label("GameMoneyTotal");
		return scene;
	}
}

public class RaceScene
{
	public StartLine StartLine;
	public LapCheckMarker[] Markers;
	public RaceManager RaceManager;
	public CheckPosition CheckPosition;
	public ResultsManager Results;
	public ButtonManager Buttons;
	public RCCCarControllerV2 Vehicle;
	public Collider Body;

	/// <summary>A lap race on the level with three markers; medal targets gold 0:20, silver 0:20 and bronze 0:30.</summary>
	public static RaceScene Build(string levelName)
	{
		var scene = new RaceScene();
		scene.StartLine = new GameObject("StartLine").AddComponent<StartLine>();
		scene.StartLine.gameObject.AddComponent<AudioSource>();
		scene.Markers = new LapCheckMarker[3];
		for (int i = 0; i < scene.Markers.Length; i++)
		{
			scene.Markers[i] = new GameObject("Marker" + (i + 1)).AddComponent<LapCheckMarker>();
			// Numbers start at 1 to match PassMarker, which indexes number - 1.
			scene.Markers[i].MarkerNumber = i + 1;
		}
		var vehicle = new GameObject("Vehicle") { tag = "Vehicle" };
		scene.Vehicle = vehicle.AddComponent<RCCCarControllerV2>();
		// The start line and the markers receive this collider as the trigger argument, and Cone
		// checks for the Body tag.
		var body = new GameObject("Body") { tag = "Body" };
		scene.Body = body.AddComponent<Collider>();
		body.AddComponent<Renderer>();

		// One object goes to RaceManager, ResultsManager and ButtonManager, so a change to its
		// active state made by one is seen by all three.
		var pauseButton = Scenes.Panel("PauseButton");
		var raceTimers = Scenes.Panel("RaceTimers");
		var race = scene.RaceManager = new GameObject("RaceManager").AddComponent<RaceManager>();
		race.LevelName = levelName;
		race.LapTimer = Scenes.Label("LapTimer");
		race.LapCounter = Scenes.Label("LapCounter");
		race.LastLapUI = Scenes.Label("LastLap");
		race.BestLapTime = Scenes.Label("BestLapTime");
		race.RaceMarkers = System.Array.ConvertAll(scene.Markers, m => m.gameObject);
		race.WrongWayText = Scenes.Panel("WrongWayText", false);
		race.ImmediateWrongWay = Scenes.Panel("ImmediateWrongWay");
		race.RaceTimers = raceTimers;
		race.FailedChallenge = Scenes.Panel("FailedChallenge", false);
		race.PauseButton = pauseButton;
		race.Controls = Scenes.Panel("Controls");

		scene.CheckPosition = new GameObject("CheckPosition").AddComponent<CheckPosition>();
		scene.CheckPosition.Position = Scenes.Label("Position");
		scene.CheckPosition.RaceManager = race.gameObject;
		scene.CheckPosition.DelayBySeconds = 5;

		var results = scene.Results = new GameObject("ResultsManager").AddComponent<ResultsManager>();
		results.gameObject.AddComponent<AudioSource>();
		results.ResultsPanel = Scenes.Panel("ResultsPanel", false);
		results.RaceManager = race.gameObject;
		results.CheckPosition = scene.CheckPosition.gameObject;
		results.GoldSeconds = 20;
		results.SilverSeconds = 20;
		results.BronzeSeconds = 30;
		// The sprites are named so the host can print which medal the results panel shows.
		results.GoldMedalImage = new Sprite { name = "Gold" };
		results.SilverMedalImage = new Sprite { name = "Silver" };
		results.BronzeMedalImage = new Sprite { name = "Bronze" };
		results.NoMedalImage = new Sprite { name = "NoMedal" };
		results.ResultsHeadingTitle = Scenes.Label("ResultsHeading");
		results.FastestLapTimeText = Scenes.Label("FastestLapTime");
		results.BestLapTimeText = Scenes.Label("BestLapTimeResult");
		results.PrizeFundText = Scenes.Label("PrizeFund");
		results.TotalCash = Scenes.Label("TotalCash");
		results.MedalAwarded = Scenes.Panel("MedalAwarded");
		results.MedalAwarded.AddComponent<Image>();
		results.PauseButton = pauseButton;

		var buttons = scene.Buttons = new GameObject("ButtonManager").AddComponent<ButtonManager>();
		// This is a separate panel from the main menu's LoadingPanel, since that one is removed
		// with its scene.
		buttons.LoadingPanel = Scenes.Panel("LoadingPanel", false);
		buttons.PausedPanel = Scenes.Panel("PausedPanel", false);
		buttons.PauseButton = pauseButton;
		buttons.RCCPanel = Scenes.Panel("RCCPanel");
		// This is the same object as RaceManager.RaceTimers.
		buttons.TimesPanel = raceTimers;
		buttons.PausedCashAmount = Scenes.Label("PausedCashAmount");
		return scene;
	}

	/// <summary>The car's body enters the start line's trigger.</summary>
	public void CrossStartLine() => StartLine.gameObject.SendMessage("OnTriggerEnter", Body);

	/// <summary>The car's body leaves the marker's trigger (1-based).</summary>
	public void PassMarker(int number) => Markers[number - 1].gameObject.SendMessage("OnTriggerExit", Body);

	/// <summary>Drives round: each marker in order, then over the start line, with that long between them, and the frames that show the lap.</summary>
	public void DriveLap(float secondsBetween)
	{
		// With 6 s between: three markers at 300 frames each, then 300 more to the line, so the
		// lap spans 24 s of game time. The host's laps of 6, 5.5 and 7 s take 24, 22 and 28 s.
		for (int i = 1; i <= Markers.Length; i++)
		{
			PlayerLoop.Run(secondsBetween);
			PassMarker(i);
		}
		PlayerLoop.Run(secondsBetween);
		CrossStartLine();
		// Two more frames let the scripts' per-frame work follow the crossing before the host
		// reads the labels.
		PlayerLoop.Run(2 * PlayerLoop.FrameTime);
	}
}
