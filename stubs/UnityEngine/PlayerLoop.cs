// Stand-in for the Unity engine (not the engine itself): the frame loop, time, coroutines and invokes.
// PlayerLoop is the host driver that plays the engine's part; it is not engine API.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class PlayerLoop
	{
		public const float FrameTime = 0.02f;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Coroutine> routines = new List<Coroutine>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();
		internal static readonly List<Object> doomed = new List<Object>();
		/// <summary>Work the engine's services finish on the next frame.</summary>
		internal static readonly List<Action> later = new List<Action>();
		internal static double now;
		internal static int frame;

		internal class Invocation
		{
			public MonoBehaviour owner;
			public string method;
			public double due;
			public float rate;
			public bool cancelled;
		}

		/// <summary>Runs frames of 0.02 s for that long, at least one.</summary>
		public static void Run(float seconds)
		{
			for (int i = Math.Max(1, (int)Math.Round(seconds / FrameTime)); i > 0; i--) Frame();
		}

		/// <summary>A prefab: an asset that is not in the scene, copied into it by Instantiate.</summary>
		public static GameObject Prefab(string name) => new GameObject(name, true);

		/// <summary>Quits and starts the engine afresh, as a new launch of the app: no objects, time 0, no saves.</summary>
		public static void Reset()
		{
			foreach (var behaviour in Live()) behaviour.Disable();
			objects.Clear(); routines.Clear(); invokes.Clear(); doomed.Clear(); later.Clear();
			Purchasing.StoreCatalogue.Prices.Clear();
			now = 0; frame = 0; Time.timeScale = 1;
			SceneManagement.SceneManager.Reset();
			PlayerPrefs.DeleteAll();
			Input.touches = new Touch[0];
		}

		static void Frame()
		{
			var calls = later.ToList();
			later.Clear();
			foreach (var call in calls)
			{
				try { call(); }
				catch (Exception e) { LogException(e); }
			}
			foreach (var behaviour in Live().Where(b => !b.started))
			{
				behaviour.started = true;
				behaviour.Call("Start");
			}
			if (Time.timeScale > 0) Each("FixedUpdate");
			Each("Update");
			foreach (var invoke in invokes.ToList().Where(i => now >= i.due))
			{
				if (invoke.cancelled || invoke.owner.gameObject.destroyed) continue;
				invoke.due += invoke.rate;
				invoke.owner.Call(invoke.method);
			}
			invokes.RemoveAll(i => i.cancelled);
			foreach (var routine in routines.ToList().Where(r => !r.endOfFrame && frame > r.readyFrame && now >= r.readyTime)) routine.Step();
			foreach (var routine in routines.ToList().Where(r => r.endOfFrame)) routine.Step();
			routines.RemoveAll(r => r.done);
			foreach (var obj in doomed.ToList()) Remove(obj);
			doomed.Clear();
			var scene = SceneManagement.SceneManager.pending;
			if (scene != null)
			{
				foreach (var obj in objects.Where(o => !o.kept).ToList()) Remove(obj);
				SceneManagement.SceneManager.Activate(scene);
			}
			// Kept to the microsecond, so that frames of 0.02 s add up exactly.
			now = Math.Round(now + 0.02 * Time.timeScale, 6);
			frame++;
		}

		static IEnumerable<MonoBehaviour> Live() =>
			objects.ToList().SelectMany(o => o.Behaviours()).Where(b => b.awoken && b.enabled && b.gameObject.activeSelf && !b.gameObject.destroyed).ToList();

		static void Each(string method)
		{
			foreach (var behaviour in Live().Where(b => b.started && b.enabled && b.gameObject.activeSelf)) behaviour.Call(method);
		}

		static void Remove(Object obj)
		{
			var gameObject = obj as GameObject ?? ((Component)obj).gameObject;
			var behaviours = obj is GameObject ? gameObject.Behaviours() : new List<MonoBehaviour> { obj as MonoBehaviour };
			foreach (var behaviour in behaviours.Where(b => b != null && b.awoken && b.enabled && gameObject.activeSelf)) behaviour.Disable();
			foreach (var invoke in invokes.Where(i => behaviours.Contains(i.owner))) invoke.cancelled = true;
			if (obj is GameObject)
			{
				gameObject.destroyed = true;
				objects.Remove(gameObject);
			}
			else gameObject.components.Remove((Component)obj);
		}

		internal static void LogException(Exception e) => Debug.Log(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
	}

	public static class Time
	{
		public static float time => (float)PlayerLoop.now;
		/// <summary>Scaled: 0 while the time scale is 0.</summary>
		public static float deltaTime => PlayerLoop.FrameTime * timeScale;
		public static float timeScale { get; set; } = 1;
	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public sealed class WaitForEndOfFrame : YieldInstruction { }

	public sealed class Coroutine : YieldInstruction
	{
		internal readonly MonoBehaviour owner;
		readonly IEnumerator routine;
		internal int readyFrame;
		internal double readyTime;
		internal bool endOfFrame, done;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			this.owner = owner;
			this.routine = routine;
		}

		/// <summary>Runs to the next yield: null or a download resume next frame, a wait after that much scaled time.</summary>
		internal void Step()
		{
			if (done || owner.gameObject.destroyed || !owner.gameObject.activeSelf) { done = true; return; }
			try { done = !routine.MoveNext(); }
			catch (Exception e) { PlayerLoop.LogException(e); done = true; }
			if (done) return;
			endOfFrame = routine.Current is WaitForEndOfFrame;
			readyFrame = PlayerLoop.frame;
			readyTime = PlayerLoop.now + ((routine.Current as WaitForSeconds)?.seconds ?? 0);
		}
	}
}
