// Stand-in for the Unity engine, which is not on this machine: objects, components, scenes and
// the frame loop, plainly, only as far as the game's scripts call them. Host is the stand-in's
// own part: the start registers the build list and Resources entries and drives frames, taps and
// clicks through it, and reads what the frame printed and drew.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		public static List<(string name, Action build)> scenes = new List<(string, Action)>();
		public static Dictionary<string, Object> resources = new Dictionary<string, Object>(StringComparer.OrdinalIgnoreCase);
		internal static List<GameObject> objects = new List<GameObject>();
		public static List<string> output = new List<string>();
		public static string screen = "";
		internal static List<Object> destroys = new List<Object>();
		internal static int load = -1;

		public static void Print(string line)
		{
			output.Add(line);
			Console.WriteLine(line);
		}

		/// <summary>A template outside the scene (a prefab): Find does not see it and nothing calls it.</summary>
		public static GameObject Prefab(string name) => new GameObject(name, false);

		/// <summary>Mouse button 0 is down during the next frame.</summary>
		public static void Tap() => Input.tap = true;

		/// <summary>The button with this caption returns true during the next frame.</summary>
		public static void Click(string caption) => GUI.clicks.Add(caption);

		public static void Frame()
		{
			var behaviours = objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
			foreach (var b in behaviours.Where(b => !b.started))
			{
				b.started = true;
				b.Call("Start");
			}
			foreach (var b in behaviours) b.Call("Update");
			Physics2D.Step();
			GUI.text.Clear();
			foreach (var b in behaviours) b.Call("OnGUI");
			screen = GUI.text.ToString();
			Input.tap = false;
			GUI.clicks.Clear();
			Time.realtimeSinceStartup += Time.deltaTime;
			Flush();
			if (load < 0) return;
			destroys.AddRange(objects.Where(o => !o.keep));
			Flush();
			Application.loadedLevel = load;
			load = -1;
			Print("scene: " + Application.loadedLevel + " " + scenes[Application.loadedLevel].name);
			scenes[Application.loadedLevel].build();
			Flush();
		}

		/// <summary>A new run of the app: every object is gone and the engine's stores are empty.</summary>
		public static void Reset()
		{
			destroys.AddRange(objects);
			Flush();
			load = Application.loadedLevel = Application.targetFrameRate = -1;
			PlayerPrefs.values.Clear();
			Social.reports.Clear();
			Social.achievements.Clear();
			output.Clear();
		}

		static void Flush()
		{
			foreach (var o in destroys)
			{
				o.destroyed = true;
				if (o is GameObject g)
				{
					objects.Remove(g);
					g.transform.parent = null;
					g.components.ForEach(c => c.destroyed = true);
				}
				else ((Component)o).gameObject.components.Remove((Component)o);
			}
			destroys.Clear();
		}
	}

	public class Object
	{
		public string name;
		internal bool destroyed;

		/// <summary>Clones a GameObject, or a component's GameObject returning the clone's matching component.</summary>
		public static Object Instantiate(Object original)
		{
			var source = original as GameObject ?? ((Component)original).gameObject;
			var clone = new GameObject(source.name + "(Clone)") { tag = source.tag };
			clone.transform.position = source.transform.position;
			foreach (var c in source.components)
			{
				var copy = (Component)c.MemberwiseClone();
				copy.gameObject = clone;
				clone.components.Add(copy);
			}
			clone.components.OfType<MonoBehaviour>().ToList().ForEach(b => b.Call("Awake"));
			if (original is GameObject) return clone;
			if (original is Transform) return clone.transform;
			return clone.components[source.components.IndexOf((Component)original)];
		}

		/// <summary>Takes effect at the end of the frame; null is passed over.</summary>
		public static void Destroy(Object obj)
		{
			if (obj != null) Host.destroys.Add(obj);
		}

		public static void DontDestroyOnLoad(Object target) => ((target as Component)?.gameObject ?? (GameObject)target).keep = true;

		public static Object FindObjectOfType(Type type) => Host.objects.SelectMany(o => o.components).FirstOrDefault(type.IsInstanceOfType);

		// As in the engine, a destroyed object equals null.
		static bool Gone(Object o) => o is null || o.destroyed;
		public static bool operator ==(Object a, Object b) => Gone(a) || Gone(b) ? Gone(a) && Gone(b) : ReferenceEquals(a, b);
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object other) => base.Equals(other);
		public override int GetHashCode() => base.GetHashCode();
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();
		internal bool keep;

		public GameObject(string name) : this(name, true) { }

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			if (inScene) Host.objects.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			if (Host.objects.Contains(this)) (component as MonoBehaviour)?.Call("Awake");
			return component;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

		/// <summary>Calls the method on every behaviour of this object that has it.</summary>
		public void SendMessage(string methodName, object value = null) => components.OfType<MonoBehaviour>().ToList().ForEach(b => b.Call(methodName, value));

		public static GameObject Find(string name) => Host.objects.FirstOrDefault(o => o.name == name);

		public static GameObject FindGameObjectWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();

		public static GameObject[] FindGameObjectsWithTag(string tag) => Host.objects.Where(o => o.tag == tag).ToArray();
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;

		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		internal void Call(string methodName, object value = null)
		{
			var method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			method?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : new[] { value }, null);
		}
	}

	/// <summary>Position is in world space; the parent only holds the children, which foreach visits.</summary>
	public class Transform : Component, IEnumerable
	{
		public Vector3 position;
		Transform _parent;
		List<Transform> children = new List<Transform>();

		public Transform parent
		{
			get => _parent;
			set
			{
				_parent?.children.Remove(this);
				_parent = value;
				_parent?.children.Add(this);
			}
		}

		public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();
	}

	public static class Application
	{
		public static int targetFrameRate = -1;
		public static int loadedLevel { get; internal set; } = -1;

		/// <summary>Loads at the end of the frame.</summary>
		public static void LoadLevel(int index)
		{
			if (index < 0 || index >= Host.scenes.Count) Host.Print("error: scene " + index + " is not in the build list");
			else Host.load = index;
		}

		public static void LoadLevel(string name)
		{
			int index = Host.scenes.FindIndex(s => s.name == name);
			if (index < 0) Host.Print("error: scene '" + name + "' is not in the build list");
			else LoadLevel(index);
		}

		public static void OpenURL(string url) => Host.Print("open: " + url);
	}

	public static class Resources
	{
		public static Object Load(string path, Type systemTypeInstance) =>
			Host.resources.TryGetValue(path, out var found) && systemTypeInstance.IsInstanceOfType(found) ? found : null;
	}

	public static class Time
	{
		/// <summary>Simulated: one frame at the target frame rate (30 while none is set).</summary>
		public static float deltaTime => 1f / (Application.targetFrameRate > 0 ? Application.targetFrameRate : 30);
		public static float realtimeSinceStartup { get; internal set; }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase;
	}

	public static class Input
	{
		internal static bool tap;
		public static int touchCount => 0;
		public static Touch[] touches => new Touch[0];

		public static bool GetMouseButtonDown(int button) => button == 0 && tap;
	}

	public static class Debug
	{
		public static void Log(object message) => Host.Print("log: " + message);
	}
}
