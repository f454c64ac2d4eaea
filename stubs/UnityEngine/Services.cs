// Stand-in for the Unity engine (not the engine itself): scenes, saves, the application, the log and touch input.
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name { get; internal set; }
		/// <summary>The scene's place in the order scene names were first loaded.</summary>
		public int buildIndex { get; internal set; }
	}

	/// <summary>Scenes are not written: a load happens at the end of the frame, then the host creates that scene's objects.</summary>
	public static class SceneManager
	{
		static readonly List<string> names = new List<string>();
		static Scene active = new Scene { name = "", buildIndex = -1 };
		internal static string pending;

		public static void LoadScene(string sceneName) => pending = sceneName;
		public static void LoadSceneAsync(string sceneName) => pending = sceneName;
		public static void LoadSceneAsync(int sceneBuildIndex) => pending = names[sceneBuildIndex];
		public static Scene GetActiveScene() => active;

		internal static void Activate(string sceneName)
		{
			if (!names.Contains(sceneName)) names.Add(sceneName);
			active = new Scene { name = sceneName, buildIndex = names.IndexOf(sceneName) };
			pending = null;
		}

		internal static void Reset()
		{
			names.Clear();
			active = new Scene { name = "", buildIndex = -1 };
			pending = null;
		}
	}
}

namespace UnityEngine
{
	/// <summary>An in-memory store for the run: a missing int reads 0, a missing string "".</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key) => values.TryGetValue(key, out var value) && value is int number ? number : 0;
		public static void SetInt(string key, int value) => values[key] = value;
		public static string GetString(string key) => values.TryGetValue(key, out var value) && value is string text ? text : "";
		public static void SetString(string key, string value) => values[key] = value;
		public static bool HasKey(string key) => values.ContainsKey(key);
		public static void DeleteAll() => values.Clear();
	}

	public static class Application
	{
		public static bool isEditor => false;
		/// <summary>There is no browser or store app here: the address is written to standard output.</summary>
		public static void OpenURL(string url) => Console.WriteLine("OpenURL: " + url);
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		/// <summary>Set by the host, as the device's screen would.</summary>
		public static Touch[] touches { get; set; } = new Touch[0];
	}
}
