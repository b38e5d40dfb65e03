// Stand-in for the Unity engine (UnityEngine): only the members that the scripts, the tests and the
// example call. Engine runs Unity's player loop one frame at a time; nothing is rendered and no
// physics runs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;

		public static void Destroy (Object obj) {
			if (obj is GameObject g)
				Engine.scene.Remove(g);
			else if (obj is Component c)
				c.gameObject.components.Remove(c);
		}

		public static void DontDestroyOnLoad (Object target) {
			((GameObject)target).kept = true;
		}
	}

	public class GameObject : Object {
		public string tag;
		public bool activeSelf = true;
		public Transform transform;
		internal List<Component> components = new List<Component>();
		internal bool kept;

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.scene.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public bool activeInHierarchy {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value) {
			activeSelf = value;
		}

		public T AddComponent<T> () where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T> () where T : Component {
			return components.OfType<T>().FirstOrDefault();
		}

		// Finds an active object only, as Unity does.
		public static GameObject FindGameObjectWithTag (string tag) {
			return Engine.scene.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
		}

		// Calls the method on every component that has it; the physics engine sends OnCollisionEnter so.
		public void SendMessage (string methodName, object value) {
			foreach (Component component in components.ToArray())
				Engine.Call(component, methodName, value);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component {
		internal bool awoken, started;

		public void Invoke (string methodName, float time) {
			Engine.invokes.Add(Tuple.Create(Engine.time + time, this, methodName));
		}
	}

	// No rotation: forward is +z and right is +x.
	public class Transform : Component {
		List<Transform> children = new List<Transform>();
		public Transform parent { get; private set; }
		public int childCount { get { return children.Count; } }
		public Vector3 forward { get { return new Vector3(0, 0, 1); } }
		public Vector3 right { get { return new Vector3(1, 0, 0); } }

		public void SetParent (Transform p) {
			parent = p;
			p.children.Add(this);
		}

		public Transform GetChild (int index) {
			return children[index];
		}

		public Transform FindChild (string name) {
			return children.FirstOrDefault(c => c.gameObject.name == name);
		}
	}

	public class Rigidbody : Component {
		public Vector3 velocity;
	}

	public class Collision { }
	public class Texture2D : Object { }
	public class Sprite : Object { }

	public struct Vector2 {
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y); } }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static float Dot (Vector3 a, Vector3 b) { return a.x * b.x + a.y * b.y + a.z * b.z; }
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains (Vector2 point) {
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}

	public static class Mathf {
		public static float Abs (float f) { return Math.Abs(f); }
	}

	// The phone's screen.
	public static class Screen {
		public static int width = 1280, height = 720;
	}

	public static class Time {
		public static float timeScale = 1f;
	}

	public enum KeyCode { Escape }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch {
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
	}

	// The host puts this frame's touches and pressed keys here; they last one frame.
	public static class Input {
		public static Touch[] touches = new Touch[0];
		public static List<KeyCode> keysDown = new List<KeyCode>();

		public static bool GetKeyDown (KeyCode key) {
			return keysDown.Contains(key);
		}
	}

	public static class GUI {
		public static List<Texture2D> drawn = new List<Texture2D>(); // this frame's

		public static void DrawTexture (Rect position, Texture2D image) {
			drawn.Add(image);
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine(message);
		}
	}

	// Kept in memory; a missing key reads 0.
	public static class PlayerPrefs {
		static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static bool HasKey (string key) { return ints.ContainsKey(key); }
		public static int GetInt (string key) { return ints.GetValueOrDefault(key); }
		public static void SetInt (string key, int value) { ints[key] = value; }
		public static void DeleteAll () { ints.Clear(); }
	}

	// A load is only recorded: the host builds the scenes.
	public static class Application {
		public static int loadedLevel;
		public static bool isLoadingLevel, quit;

		public static void LoadLevel (int index) {
			loadedLevel = index;
			isLoadingLevel = true;
		}

		public static void Quit () {
			quit = true;
		}
	}

	// The host's side of the engine: the scene's objects and the player loop.
	public static class Engine {
		public static List<GameObject> scene = new List<GameObject>();
		internal static List<Tuple<double, MonoBehaviour, string>> invokes = new List<Tuple<double, MonoBehaviour, string>>();
		internal static double time; // scaled

		// Drops the scene's objects but those kept by DontDestroyOnLoad, before a new scene is built.
		public static void NewScene () {
			scene.RemoveAll(g => !g.kept);
			Application.isLoadingLevel = false;
		}

		public static void Frame (float seconds) {
			foreach (MonoBehaviour b in Live())
				if (!b.awoken) { b.awoken = true; Call(b, "Awake"); }
			foreach (MonoBehaviour b in Live())
				if (!b.started) { b.started = true; Call(b, "Start"); }
			time += seconds * Time.timeScale;
			foreach (var due in invokes.Where(i => i.Item1 <= time).ToArray()) {
				invokes.Remove(due);
				if (scene.Contains(due.Item2.gameObject))
					Call(due.Item2, due.Item3);
			}
			if (Time.timeScale > 0)
				Run("FixedUpdate");
			Run("Update");
			GUI.drawn.Clear();
			Run("OnGUI");
			Input.touches = new Touch[0];
			Input.keysDown.Clear();
		}

		static MonoBehaviour[] Live () {
			return scene.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToArray();
		}

		static void Run (string method) {
			foreach (MonoBehaviour b in Live())
				if (b.started)
					Call(b, method);
		}

		// The scripts' messages are private, so they are found by name.
		internal static void Call (object target, string method, params object[] args) {
			MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null)
				m.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
		}
	}
}
