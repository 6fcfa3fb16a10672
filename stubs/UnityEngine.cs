// Stand-in for the Unity engine, which can't be had here: plain C# with only the members that src/ calls,
// no renderer, no physics and no scenes. The host's part (frames, clicks) is the static class Engine at the bottom.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class GameObject {
		public string name;
		public string tag = "Untagged";
		public Transform transform;
		bool active = true;
		readonly List<Component> components = new List<Component>();

		public GameObject (string name) {
			this.name = name;
			transform = new Transform { gameObject = this };
			Engine.Objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public void SetActive (bool value) { active = value; }

		public T GetComponent<T> () where T : Component {
			foreach (Component c in components)
				if (c is T) return (T)c;
			return null;
		}

		public T AddComponent<T> () where T : Component, new() {
			T c = new T { gameObject = this };
			components.Add(c);
			if (c is MonoBehaviour) Engine.Behaviours.Add(c as MonoBehaviour);
			return c;
		}

		// Only active objects are found, as in Unity.
		public static GameObject FindWithTag (string tag) {
			return Engine.Objects.Find(o => o.tag == tag && o.activeInHierarchy);
		}
	}

	public class Component {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;
		public void Invoke (string methodName, float time) { Engine.Invokes.Add(new KeyValuePair<float, Action>(Time.time + time, () => Engine.Call(this, methodName))); }
		public static void print (object message) { Debug.Log(message); }
	}

	// Positions are world positions: a parent does not move its children.
	public class Transform : Component {
		Transform parentTransform;
		readonly List<Transform> children = new List<Transform>();
		public Vector3 position;

		public Transform parent {
			get { return parentTransform; }
			set {
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
			}
		}
		public int childCount { get { return children.Count; } }
		public Transform GetChild (int index) { return children[index]; }
	}

	// Both colliders hit a box of their size around their transform's position, while enabled on an active object;
	// a ray goes along z from the camera, so only its origin's x and y count.
	public class Collider : Behaviour {
		public Vector3 size = new Vector3(1, 1, 1);
		public bool Raycast (Ray ray, out RaycastHit hitInfo, float maxDistance) {
			hitInfo = new RaycastHit();
			return Hits(this, size, ray.origin);
		}
		internal static bool Hits (Behaviour collider, Vector3 size, Vector3 point) {
			Vector3 at = collider.transform.position;
			return collider.enabled && collider.gameObject.activeInHierarchy
				&& Math.Abs(point.x - at.x) <= size.x / 2 && Math.Abs(point.y - at.y) <= size.y / 2;
		}
	}

	public class Collider2D : Behaviour {
		public Vector2 size = new Vector2(1, 1);
		public bool OverlapPoint (Vector2 point) { return Collider.Hits(this, size, point); }
	}

	// Screen and world coordinates are the same here.
	public class Camera : Behaviour {
		public Vector3 ScreenToWorldPoint (Vector3 position) { return position; }
		public Ray ScreenPointToRay (Vector3 position) { return new Ray { origin = position }; }
	}

	public class AudioSource : Behaviour {
		public float volume = 1;
		public AudioClip clip;
		public bool isPlaying { get; private set; }
		public void Play () { isPlaying = true; }
	}

	public class AudioClip {
		public string name;
	}

	public class Renderer : Component {
		public string sortingLayerName;
		public int sortingOrder;
	}

	public class SpriteRenderer : Renderer {
		public Color color;
	}

	public class TextMesh : Component { }

	public struct Color {
		public float r, g, b, a;
		public Color (float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public struct Vector2 {
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector2 (Vector3 v) { return new Vector2(v.x, v.y); }
		public static implicit operator Vector3 (Vector2 v) { return new Vector3(v.x, v.y, 0); }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}

	public struct Ray {
		public Vector3 origin;
	}

	public struct RaycastHit { }

	public struct Rect { }

	public class WaitForSeconds {
		public WaitForSeconds (float seconds) { }
	}

	// Kept in memory; a missing key gives 0, 0 or "".
	public static class PlayerPrefs {
		internal static readonly Dictionary<string, object> Values = new Dictionary<string, object>();
		static T Get<T> (string key, T missing) { object v; return Values.TryGetValue(key, out v) && v is T ? (T)v : missing; }
		public static int GetInt (string key) { return Get(key, 0); }
		public static float GetFloat (string key) { return Get(key, 0f); }
		public static string GetString (string key) { return Get(key, ""); }
		public static void SetInt (string key, int value) { Values[key] = value; }
		public static void SetFloat (string key, float value) { Values[key] = value; }
		public static void SetString (string key, string value) { Values[key] = value ?? ""; }
	}

	public static class Debug {
		public static void Log (object message) { Console.WriteLine(message); }
	}

	// Scenes are not written: loading one drops the current scene's objects and records the level; the host builds the next.
	public static class Application {
		public static int loadedLevel { get; private set; }
		public static string loadedLevelName { get; private set; }
		public static void LoadLevel (int index) { Load(index, ""); }
		// Levels by name have no build index here.
		public static void LoadLevel (string name) { Load(-1, name); }
		internal static void Load (int index, string name) {
			loadedLevel = index;
			loadedLevelName = name;
			Engine.Objects.Clear();
			Engine.Behaviours.Clear();
			Engine.Invokes.Clear();
		}
	}

	public static class Screen {
		public static int sleepTimeout;
	}

	public static class SleepTimeout {
		public const int NeverSleep = -1;
	}

	public static class RenderSettings {
		public static Color ambientLight;
	}

	// No renderer: a slider gives back the value it is given.
	public static class GUI {
		public static float HorizontalSlider (Rect position, float value, float leftValue, float rightValue) { return value; }
	}

	public static class Input {
		internal static bool down;
		public static Vector3 mousePosition { get; internal set; }
		public static bool GetMouseButtonDown (int button) { return button == 0 && down; }
	}

	public static class Time {
		public static float time { get; internal set; }
		public static float deltaTime { get { return 0.1f; } }
	}

	// The host's part: runs frames as Unity does, and clicks.
	public static class Engine {
		internal static readonly List<GameObject> Objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> Behaviours = new List<MonoBehaviour>();
		internal static readonly List<KeyValuePair<float, Action>> Invokes = new List<KeyValuePair<float, Action>>();
		static Vector3? click;

		// The mouse goes down at that point in the next frame.
		public static void Click (Vector3 point) { click = point; }

		public static void Frame () {
			Input.down = click.HasValue;
			if (click.HasValue) Input.mousePosition = click.Value;
			click = null;
			Run("Start");
			Run("Update");
			Run("OnGUI");
			foreach (KeyValuePair<float, Action> due in Invokes.FindAll(i => i.Key <= Time.time)) {
				Invokes.Remove(due);
				due.Value();
			}
			Input.down = false;
			Time.time += Time.deltaTime;
		}

		// Start once before the first Update; a behaviour runs while enabled on an active object of the current scene.
		static void Run (string method) {
			bool start = method == "Start";
			foreach (MonoBehaviour b in Behaviours.ToArray()) {
				if (!b.enabled || !b.gameObject.activeInHierarchy || !Behaviours.Contains(b) || b.started == start) continue;
				b.started = true;
				Call(b, method);
			}
		}

		internal static void Call (MonoBehaviour b, string method) {
			MethodInfo m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null) m.Invoke(b, null);
		}

		// For tests: no objects, PlayerPrefs, Invokes, time or level left.
		public static void Reset () {
			Application.Load(0, "");
			PlayerPrefs.Values.Clear();
			Time.time = 0;
			click = null;
		}
	}
}
