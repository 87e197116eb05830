// Engine stand-in: a plain replacement for the Unity engine, written from this project's scripts.
// It holds the members the scripts call and what a host (EngineHost) needs to drive them; it draws
// nothing and has no physics.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityStandardAssets.CrossPlatformInput;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public override string ToString ()
		{
			return string.Format (CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
		}
	}

	public struct Quaternion
	{
		public Vector3 eulerAngles;

		public static Quaternion Euler (float x, float y, float z)
		{
			return new Quaternion { eulerAngles = new Vector3 (x, y, z) };
		}
	}

	public class Object
	{
		public static void DontDestroyOnLoad (GameObject target)
		{
			target.keep = true;
		}
	}

	public class GameObject : Object
	{
		public string name;
		public string tag = "Untagged";
		internal bool active = true, keep, destroyed;
		internal readonly List<Component> components = new List<Component> ();

		public GameObject (string name)
		{
			this.name = name;
			AddComponent<Transform> ();
			EngineHost.objects.Add (this);
		}

		public Transform transform { get { return GetComponent<Transform> (); } }
		public bool activeSelf { get { return active; } }

		public void SetActive (bool value)
		{
			active = value;
		}

		public T GetComponent<T> ()
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		public T[] GetComponents<T> ()
		{
			return components.OfType<T> ().ToArray ();
		}

		public T AddComponent<T> () where T : Component
		{
			return (T)AddComponent (typeof (T));
		}

		// Adds the components named by RequireComponent first, then runs Awake. A class with no
		// parameterless constructor is created without running one, as Unity does.
		public Component AddComponent (Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes (typeof (RequireComponent), true))
				if (!components.Any (c => r.type.IsInstanceOfType (c)))
					AddComponent (r.type);
			var component = (Component)(type.GetConstructor (Type.EmptyTypes) != null ? Activator.CreateInstance (type) : RuntimeHelpers.GetUninitializedObject (type));
			component.gameObject = this;
			components.Add (component);
			EngineHost.Call (component, "Awake");
			return component;
		}

		public static GameObject Find (string name)
		{
			return EngineHost.objects.FirstOrDefault (o => o.active && o.name == name);
		}

		public void SendMessage (string methodName, object value)
		{
			foreach (var c in components.ToArray ())
				EngineHost.Call (c, methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }

		public T GetComponent<T> ()
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation;
		public Vector3 localScale = new Vector3 (1f, 1f, 1f);
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
	}

	public class Collider : Component
	{
	}

	public class Collider2D : Component
	{
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public void StartCoroutine (IEnumerator routine)
		{
			EngineHost.Run (new EngineHost.Waiting { owner = this, routine = routine });
		}

		public void StartCoroutine (string methodName, object value)
		{
			StartCoroutine ((IEnumerator)EngineHost.Call (this, methodName, value));
		}

		public void Invoke (string methodName, float time)
		{
			EngineHost.waiting.Add (new EngineHost.Waiting { owner = this, method = methodName, at = EngineHost.now + time });
		}

		public static void print (object message)
		{
			Debug.Log (message);
		}
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		internal readonly Type type;

		public RequireComponent (Type requiredComponent)
		{
			type = requiredComponent;
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	// A real HTTP GET through the standard proxy setting, done when the WWW is made; with no network
	// it gets no bytes.
	public class WWW
	{
		public readonly bool isDone = true;
		public readonly int bytesDownloaded;

		public WWW (string url)
		{
			try {
				using (var client = new HttpClient { Timeout = TimeSpan.FromSeconds (10) })
					bytesDownloaded = client.GetAsync (url).Result.Content.ReadAsByteArrayAsync ().Result.Length;
			} catch (Exception e) {
				Debug.Log ("WWW " + url + ": " + e.GetBaseException ().Message);
			}
		}
	}

	public static class Time
	{
		public static float timeScale = 1f;
		public static float deltaTime { get; internal set; }
		public static int frameCount { get; internal set; }
	}

	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, int> values = new Dictionary<string, int> ();

		public static int GetInt (string key)
		{
			int value;
			values.TryGetValue (key, out value);
			return value;
		}

		public static void SetInt (string key, int value)
		{
			values [key] = value;
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}

	public static class Mathf
	{
		public static int FloorToInt (float f)
		{
			return (int)Math.Floor (f);
		}
	}

	public static class AudioListener
	{
		public static bool pause;
	}

	public enum ScreenOrientation { LandscapeLeft }

	public static class Screen
	{
		public static ScreenOrientation orientation;
	}

	public enum KeyCode { LeftControl }

	public static class Input
	{
		public static bool GetKey (KeyCode key)
		{
			return EngineHost.keys.Contains (key);
		}
	}

	/// <summary>
	/// The host's side of the engine: the objects of the loaded scene, the build list, the scene
	/// builder and the frame loop.
	/// </summary>
	public static class EngineHost
	{
		internal class Waiting
		{
			public MonoBehaviour owner;
			public IEnumerator routine;
			public string method;
			public double at;
			public int frame;
		}

		public static readonly List<GameObject> objects = new List<GameObject> ();
		public static readonly HashSet<KeyCode> keys = new HashSet<KeyCode> ();
		public static string[] scenes = new string[0];
		public static Action<int> build;
		public static int current = -1;
		internal static int pending = -1;
		internal static double now;
		internal static readonly List<Waiting> waiting = new List<Waiting> ();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo> ();

		public static void Reset ()
		{
			objects.Clear ();
			waiting.Clear ();
			keys.Clear ();
			PlayerPrefs.values.Clear ();
			CrossPlatformInputManager.axes.Clear ();
			current = pending = -1;
			now = 0;
			Time.timeScale = 1f;
			AudioListener.pause = false;
		}

		// Calls a method of the component by name, whatever its access, with the value when it takes
		// one. Returns null when the component has no such method.
		public static object Call (object target, string name, object value = null)
		{
			MethodInfo m;
			string key = target.GetType ().FullName + "." + name;
			if (!methods.TryGetValue (key, out m)) {
				for (var t = target.GetType (); m == null && t != null; t = t.BaseType)
					m = t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).FirstOrDefault (x => x.Name == name);
				methods [key] = m;
			}
			if (m == null)
				return null;
			return m.Invoke (target, BindingFlags.DoNotWrapExceptions, null, m.GetParameters ().Length == 0 ? null : new [] { value }, null);
		}

		// Runs a coroutine up to its next yield; it goes on in a later frame, after WaitForSeconds
		// once that much scaled time has passed.
		internal static void Run (Waiting w)
		{
			if (!w.routine.MoveNext ())
				return;
			var wait = w.routine.Current as WaitForSeconds;
			w.at = now + (wait != null ? wait.seconds : 0f);
			w.frame = Time.frameCount;
			waiting.Add (w);
		}

		/// <summary>
		/// One frame of dt seconds: Start, Update and FixedUpdate on active behaviours, then the
		/// coroutines and Invokes that are due. A scene load takes effect at the end of the frame that asked
		/// for it; one asked for between frames (a click), at the start of the next.
		/// </summary>
		public static void Step (float dt)
		{
			Load ();
			Time.frameCount++;
			Time.deltaTime = dt * Time.timeScale;
			now += Time.deltaTime;
			foreach (string message in new [] { "Start", "Update", "FixedUpdate" })
				foreach (var b in objects.Where (o => o.active).SelectMany (o => o.components.OfType<MonoBehaviour> ()).ToList ())
					if (b.gameObject.active && !b.gameObject.destroyed && (message != "Start" || !b.started)) {
						b.started = true;
						Call (b, message);
					}
			foreach (var w in waiting.ToList ())
				if (w.owner.gameObject.destroyed)
					waiting.Remove (w);
				else if (w.frame < Time.frameCount && now >= w.at - 1e-6) {
					waiting.Remove (w);
					if (w.method != null)
						Call (w.owner, w.method);
					else
						Run (w);
				}
			Load ();
		}

		static void Load ()
		{
			if (pending < 0)
				return;
			current = pending;
			pending = -1;
			foreach (var o in objects.Where (o => !o.keep).ToList ()) {
				o.destroyed = true;
				objects.Remove (o);
			}
			build (current);
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text = "";
	}

	public class Slider : Component
	{
		public float value;
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string path;
	}

	public static class SceneManager
	{
		public static void LoadScene (int sceneBuildIndex)
		{
			EngineHost.pending = sceneBuildIndex;
		}

		// Takes a scene's name or its path.
		public static void LoadScene (string sceneName)
		{
			int index = Array.FindIndex (EngineHost.scenes, s => s == sceneName || PathOf (s) == sceneName);
			if (index < 0)
				Debug.Log ("Scene '" + sceneName + "' is not in the build list");
			else
				LoadScene (index);
		}

		public static Scene GetSceneAt (int index)
		{
			return new Scene { path = PathOf (EngineHost.scenes [EngineHost.current]) };
		}

		static string PathOf (string name)
		{
			return "Assets/Scenes/" + name + ".unity";
		}
	}
}
