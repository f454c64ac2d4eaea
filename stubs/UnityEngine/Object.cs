// Stand-in for the Unity engine (not the engine itself): objects, components and behaviours, with the
// callbacks called by name in the engine's order. Only what the game's scripts call is here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }

		/// <summary>A copy of the GameObject with copies of its components, woken as a new object.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Only a GameObject can be copied here, and a component passed in fails the cast,
			// whereas Unity clones the component's whole object and returns the new component.
			var source = (GameObject)original;
			var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
			copy.activeSelf = source.activeSelf;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			// Only this object's own components are copied and its child objects are not, unlike
			// Unity, which copies the whole hierarchy.
			foreach (var component in source.components.Where(c => !(c is Transform)))
			{
				// This is a shallow copy: fields that referred to the original's objects still do,
				// where Unity points them at the copies.
				var clone = (Component)component.MemberwiseClone();
				clone.gameObject = copy;
				if (clone is MonoBehaviour behaviour) behaviour.awoken = behaviour.started = false;
				copy.components.Add(clone);
			}
			if (copy.activeSelf) copy.Wake();
			return copy;
		}

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void Destroy(Object obj) => PlayerLoop.doomed.Add(obj);

		public static void DontDestroyOnLoad(Object target) => ((target as Component)?.gameObject ?? (GameObject)target).kept = true;
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool kept, destroyed, asset;

		public GameObject(string name) : this(name, false) { }

		internal GameObject(string name, bool asset)
		{
			this.name = name;
			this.asset = asset;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			if (!asset) PlayerLoop.objects.Add(this);
		}

		public string tag { get; set; } = "Untagged";
		public Transform transform { get; }
		public bool activeSelf { get; internal set; } = true;

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			if (component is MonoBehaviour behaviour && activeSelf && !asset) behaviour.Wake();
			return component;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public void SetActive(bool value)
		{
			if (activeSelf == value) return;
			activeSelf = value;
			if (asset) return;
			if (value) Wake();
			else foreach (var behaviour in Behaviours().Where(b => b.awoken && b.enabled)) behaviour.Disable();
		}

		/// <summary>Calls the method, public or not, on each MonoBehaviour of this object that has it.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			if (!Behaviours().Select(b => b.Call(methodName, value)).ToList().Contains(true))
				Debug.Log("SendMessage " + methodName + " has no receiver!");
		}

		/// <summary>
		/// This matches the whole name only, while Unity also accepts a slash-separated path.
		/// </summary>
		public static GameObject Find(string name) => Live().FirstOrDefault(o => o.name == name);
		public static GameObject FindGameObjectWithTag(string tag) => Live().FirstOrDefault(o => o.tag == tag);
		public static GameObject[] FindGameObjectsWithTag(string tag) => Live().Where(o => o.tag == tag).ToArray();

		static IEnumerable<GameObject> Live() => PlayerLoop.objects.Where(o => o.activeSelf && !o.destroyed);
		internal List<MonoBehaviour> Behaviours() => components.OfType<MonoBehaviour>().ToList();
		internal void Wake() { foreach (var behaviour in Behaviours()) behaviour.Wake(); }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class Transform : Component
	{
		public Vector3 position { get; set; }
		public Quaternion rotation { get; set; } = Quaternion.identity;

		/// <summary>Rotations are kept as Euler angles in degrees, so a turn adds to them.</summary>
		public void Rotate(Vector3 eulers) => rotation = Quaternion.Euler(rotation.eulerAngles + eulers);
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// Setting this calls neither OnEnable nor OnDisable here, unlike Unity.
		/// </summary>
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		/// <summary>Runs to the first yield now; the loop resumes it as the yielded value says.</summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			if (!gameObject.activeSelf)
			{
				Debug.Log("Coroutine couldn't be started because the game object '" + gameObject.name + "' is inactive!");
				return null;
			}
			var coroutine = new Coroutine(this, routine);
			PlayerLoop.routines.Add(coroutine);
			coroutine.Step();
			return coroutine;
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate) =>
			PlayerLoop.invokes.Add(new PlayerLoop.Invocation { owner = this, method = methodName, due = PlayerLoop.now + time, rate = repeatRate });

		public void CancelInvoke() { foreach (var invoke in PlayerLoop.invokes.Where(i => i.owner == this)) invoke.cancelled = true; }

		internal void Wake()
		{
			if (!awoken) { awoken = true; Call("Awake"); }
			if (enabled && gameObject.activeSelf) Call("OnEnable");
		}

		internal void Disable()
		{
			Call("OnDisable");
			foreach (var coroutine in PlayerLoop.routines.Where(r => r.owner == this)) coroutine.done = true;
		}

		/// <summary>Calls a callback by name, public or not; an exception is logged, as the engine does.</summary>
		internal bool Call(string name, object value = null)
		{
			var method = Method(GetType(), name);
			if (method == null) return false;
			try { method.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value }); }
			catch (TargetInvocationException e) { PlayerLoop.LogException(e.InnerException); }
			return true;
		}

		static MethodInfo Method(Type type, string name)
		{
			if (methods.TryGetValue((type, name), out var found)) return found;
			for (var t = type; found == null && t != typeof(MonoBehaviour); t = t.BaseType)
				found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= 1);
			return methods[(type, name)] = found;
		}
	}
}
