using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The scripts keep their state in statics, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts as a new launch of the game, with the log captured.</summary>
public abstract class GameTest : IDisposable
{
	readonly TextWriter console = Console.Out;
	readonly StringWriter log = new StringWriter();

	protected GameTest()
	{
		PlayerLoop.Reset();
		foreach (var field in typeof(Globals).GetFields(BindingFlags.Public | BindingFlags.Static))
			field.SetValue(null, Activator.CreateInstance(field.FieldType));
		Globals.NextMarker = 1;
		Globals.CarNumber = 1;
		LinkGlobal.GotLandScape = LinkGlobal.GotPortrait = LinkGlobal.GotURL = LinkGlobal.AdClosed = false;
		typeof(GoogleGPGSListener).GetField("_instanceFound", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
		GoogleGPGSAgent.DebugMode = false;
		Console.SetOut(log);
	}

	protected string Log => log.ToString();

	/// <summary>Loads the scene as the engine does, at the end of a frame.</summary>
	protected static void Load(string scene)
	{
		SceneManager.LoadScene(scene);
		PlayerLoop.Run(0);
	}

	protected static T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

	public void Dispose() => Console.SetOut(console);
}
