// Stand-in for the Unity engine: the members that src/ calls, and Engine, which does the host's part
// (the frame loop, Start/Update messages, triggers and coroutines). It draws and plays nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			GameObject from = original as GameObject ?? ((Component)original).gameObject;
			GameObject copy = new GameObject (from.name + "(Clone)") { tag = from.tag };
			copy.transform.position = position;
			foreach (Component c in from.components.Where (c => !(c is Transform))) {
				Component field = (Component)c.MemberwiseClone ();
				field.gameObject = copy;
				copy.components.Add (field);
			}
			copy.SetActive (from.activeSelf);
			return original is GameObject ? copy : copy.components.First (c => c.GetType () == original.GetType ());
		}

		/// <summary>
		/// A component passed in is ignored and OnDestroy runs at once, whereas Unity removes a
		/// destroyed component and sends OnDestroy at the end of the frame.
		/// </summary>
		public static void Destroy (Object obj)
		{
			if (obj is GameObject g) {
				g.destroyed = true;
				foreach (Component c in g.components)
					Engine.Call (c, "OnDestroy");
			}
		}

		public static T FindObjectOfType<T> () => Engine.Live<T> (c => true).FirstOrDefault ();
	}

	public sealed class GameObject : Object
	{
		internal List<Component> components = new List<Component> ();
		internal bool destroyed;
		bool active = true;
		/// <summary>
		/// Any string is accepted as a tag here, while Unity throws for a tag that is not defined
		/// in the project.
		/// </summary>
		public string tag = "Untagged";
		public readonly Transform transform;

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public GameObject gameObject => this;
		public bool activeSelf => active;
		/// <summary>
		/// Activating sends no Awake here to components added while the object was inactive, unlike
		/// Unity, which sends it when the object is first activated.
		/// </summary>
		public void SetActive (bool value) => active = value;
		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();

		public T AddComponent<T> () where T : Component, new()
		{
			T c = new T { gameObject = this };
			components.Add (c);
			if (active)
				Engine.Call (c, "Awake");
			return c;
		}

		public static GameObject Find (string name) => Engine.objects.FirstOrDefault (o => o.active && o.name == name);

		public static GameObject FindGameObjectWithTag (string tag) => Engine.objects.FirstOrDefault (o => o.active && o.tag == tag);
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public T GetComponent<T> () => gameObject.GetComponent<T> ();
	}

	public class Transform : Component
	{
		/// <summary>
		/// Position is a field here, so position.x can be assigned in place; in Unity it is a
		/// property that returns a copy, and such an assignment does not compile.
		/// </summary>
		public Vector3 position;
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public void StartCoroutine (IEnumerator routine) => Engine.Step (routine);
	}

	public class Animator : Behaviour
	{
	}

	public abstract class Collider : Component
	{
		public bool enabled = true;
		public abstract Bounds bounds { get; }
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = new Vector3 (1, 1, 1);
		public override Bounds bounds => new Bounds (transform.position + center, size);
	}

	public struct Bounds
	{
		public Vector3 min, max;

		public Bounds (Vector3 center, Vector3 size)
		{
			min = center - size * 0.5f;
			max = center + size * 0.5f;
		}
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public float this [int i] => i == 0 ? x : i == 1 ? y : z;
		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator * (Vector3 a, float f) => new Vector3 (a.x * f, a.y * f, a.z * f);
	}

	public struct Quaternion
	{
		public static Quaternion identity;
	}

	public struct Color
	{
		public static Color green;
	}

	public static class Mathf
	{
		public static float Clamp (float value, float min, float max) => Math.Clamp (value, min, max);
	}

	public static class Debug
	{
		public static void Log (object message) => Console.WriteLine (message);
		public static void DrawRay (Vector3 start, Vector3 dir, Color color) { }
	}

	public static class Random
	{
		static System.Random numbers = new System.Random ();
		public static int RandomRange (int min, int max) => numbers.Next (min, max);
	}

	public static class PlayerPrefs
	{
		internal static Dictionary<string, int> ints = new Dictionary<string, int> ();
		/// <summary>
		/// Values live only in memory and Reset clears them, unlike Unity, which keeps them across
		/// launches.
		/// </summary>
		public static int GetInt (string key) => ints.GetValueOrDefault (key);
		public static void SetInt (string key, int value) => ints [key] = value;
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public static class Application
	{
		public static int loadedLevel;
		public static string loadedLevelName;
		/// <summary>
		/// These overloads only record and print the level, whereas Unity loads the scene and drops
		/// the objects of the current one.
		/// </summary>
		public static void LoadLevel (string name) { loadedLevelName = name; Console.WriteLine ("[Application] level " + name); }
		public static void LoadLevel (int index) { loadedLevel = index; Console.WriteLine ("[Application] level " + index); }
		public static void OpenURL (string url) => Console.WriteLine ("[Application] open " + url);
	}

	public static class Resources
	{
		// A prefab is found when the build ships a placeholder file for it; it is not in the scene.
		public static Object Load (string path)
		{
			if (!File.Exists (Path.Combine (AppContext.BaseDirectory, "Resources", path + ".prefab")))
				return null;
			GameObject prefab = new GameObject (path);
			Engine.objects.Remove (prefab);
			return prefab;
		}
	}

	public static class Time
	{
		public static float timeScale = 1, time;
		public static int frameCount;
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds (float seconds) => this.seconds = seconds;
	}

	public struct RaycastHit
	{
		public Transform transform;
	}

	public static class Physics
	{
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = default;
			float length = (float)Math.Sqrt (direction.x * direction.x + direction.y * direction.y + direction.z * direction.z);
			float nearest = maxDistance;
			foreach (Collider c in Engine.Live<Collider> (c => c.enabled)) {
				Bounds b = c.bounds;
				float enter = 0, leave = maxDistance;
				for (int i = 0; i < 3; i++) {
					float d = direction [i] / length;
					if (d != 0) {
						float t1 = (b.min [i] - origin [i]) / d, t2 = (b.max [i] - origin [i]) / d;
						enter = Math.Max (enter, Math.Min (t1, t2));
						leave = Math.Min (leave, Math.Max (t1, t2));
					} else if (origin [i] < b.min [i] || origin [i] > b.max [i])
						leave = -1;
				}
				// enter stays 0 for a box around the origin, which the ray does not hit.
				if (enter > 0 && enter <= leave && enter <= nearest) {
					nearest = enter;
					hitInfo.transform = c.transform;
				}
			}
			return hitInfo.transform != null;
		}
	}

	/// <summary>
	/// The host's part: Unity runs this loop itself. Frame runs one frame; Reset is a fresh app launch.
	/// </summary>
	public static class Engine
	{
		internal static List<GameObject> objects = new List<GameObject> ();
		static List<(IEnumerator routine, float due)> waiting = new List<(IEnumerator, float)> ();
		static HashSet<Component> started = new HashSet<Component> ();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)> ();

		public static void Reset ()
		{
			objects.Clear ();
			waiting.Clear ();
			started.Clear ();
			touching.Clear ();
			Time.time = Time.frameCount = 0;
			Time.timeScale = AudioListener.volume = 1;
			PlayerPrefs.ints.Clear ();
			Application.loadedLevel = 0;
			Application.loadedLevelName = null;
			admob.Admob.instance = null;
			Advertisements.Advertisement.video = new AdLoad ();
			AppLovin.interstitial = new AdLoad ();
			Heyzap.HZInterstitialAd.interstitial = new AdLoad ();
		}

		public static void Frame (float seconds)
		{
			Time.frameCount++;
			Time.time += seconds * Time.timeScale;
			foreach (MonoBehaviour b in Live<MonoBehaviour> (b => b.enabled))
				if (started.Add (b))
					Call (b, "Start");
			foreach (MonoBehaviour b in Live<MonoBehaviour> (b => b.enabled))
				Call (b, "Update");
			List<Collider> colliders = Live<Collider> (c => c.enabled);
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)> ();
			foreach (Collider a in colliders)
				foreach (Collider b in colliders)
					if (a.gameObject != b.gameObject && Overlap (a.bounds, b.bounds) && now.Add ((a, b)) && !touching.Contains ((a, b)))
						foreach (Component c in a.gameObject.components.ToList ())
							Call (c, "OnTriggerEnter", b);
			touching = now;
			foreach (var w in waiting.ToList ())
				if (w.due <= Time.time) {
					waiting.Remove (w);
					Step (w.routine);
				}
			objects.RemoveAll (o => o.destroyed);
		}

		internal static List<T> Live<T> (Func<T, bool> on) => objects.Where (o => o.activeSelf).SelectMany (o => o.components.OfType<T> ()).Where (on).ToList ();

		// Unity's messages may be private, so they are found by name.
		internal static void Call (Component c, string message, params object[] args)
		{
			c.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DoNotWrapExceptions)?.Invoke (c, args);
		}

		internal static void Step (IEnumerator routine)
		{
			if (routine.MoveNext ())
				waiting.Add ((routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
		}

		static bool Overlap (Bounds a, Bounds b)
		{
			for (int i = 0; i < 3; i++)
				if (a.max [i] < b.min [i] || b.max [i] < a.min [i])
					return false;
			return true;
		}
	}
}

namespace UnityEngine.UI
{
	// src/ imports this namespace but uses nothing from it.
	static class Namespace
	{
	}
}

namespace UnityEngine.EventSystems
{
	// src/ imports this namespace but uses nothing from it.
	static class Namespace
	{
	}
}
