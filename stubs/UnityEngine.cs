// Stand-in for the Unity engine, not rebuilt here: only what src/, example/ and tests/ call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public enum SendMessageOptions { DontRequireReceiver }
	public enum KeyCode { None, Escape }
	public enum RigidbodyConstraints { None, FreezePositionY }

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 Lerp (Vector3 a, Vector3 b, float t) {
			return new Vector3 (a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}
		public override string ToString () { return "(" + x + ", " + y + ", " + z + ")"; }
	}

	public class Object {
		string objectName;
		float destroyAt = float.PositiveInfinity;
		public virtual string name { get { return objectName; } set { objectName = value; } }
		public bool destroyed { get { return Time.time >= destroyAt; } }
		/// <summary>
		/// Here the object counts as destroyed once Time.time reaches the deadline, so t = 0 takes
		/// effect at once, whereas Unity removes it only after the current frame's updates.
		/// </summary>
		public static void Destroy (Object obj, float t = 0f) { obj.destroyAt = Time.time + t; }
	}

	public class GameObject : Object {
		List<Component> components = new List<Component> ();
		public Transform transform;
		public bool activeSelf = true;

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
		}

		public T AddComponent<T> () where T : Component, new () {
			T c = new T ();
			c.gameObject = this;
			components.Add (c);
			c.Call ("Awake", null);
			c.Call ("OnEnable", null);
			return c;
		}

		public T GetComponent<T> () { return components.OfType<T> ().FirstOrDefault (); }
		public void SetActive (bool value) { activeSelf = value; }
		public void SendMessage (string methodName, SendMessageOptions options) { SendMessage (methodName); }
		/// <summary>
		/// A missing method is skipped silently, whereas Unity logs an error when nothing receives
		/// the message, and Start is never called by this stub.
		/// </summary>
		public void SendMessage (string methodName, object value = null) {
			foreach (Component c in components.ToArray ()) {
				c.Call (methodName, value);
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } }
		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }

		internal void Call (string methodName, object value) {
			MethodInfo m = GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			m?.Invoke (this, m.GetParameters ().Length == 0 ? null : new[] { value });
		}
	}

	public class Behaviour : Component { public bool enabled = true; }
	public class MonoBehaviour : Behaviour { }
	public class Transform : Component { public Vector3 position, eulerAngles; }
	public class Collider : Component { public bool enabled = true; }
	public class BoxCollider : Collider { }
	public class Rigidbody : Component { public RigidbodyConstraints constraints; }
	public class Collision { }
	public class Sprite : Object { }

	public class AudioSource : Behaviour {
		public bool isPlaying;
		public void Play () { isPlaying = true; }
	}

	/// <summary>
	/// Plain fields that callers set and advance themselves, unlike Unity, where they are read-only
	/// and the engine advances them.
	/// </summary>
	public static class Time { public static float time, deltaTime; }

	public static class Random {
		static System.Random random = new System.Random ();
		public static int Range (int min, int max) { return random.Next (min, max); }
	}

	public static class Debug {
		public static void Log (object message) { Console.WriteLine (message); }
	}

	public static class PlayerPrefs {
		static Dictionary<string, object> values = new Dictionary<string, object> ();
		static T Get<T> (string key, T defaultValue) {
			object v;
			return values.TryGetValue (key, out v) && v is T ? (T)v : defaultValue;
		}
		public static int GetInt (string key, int defaultValue = 0) { return Get (key, defaultValue); }
		public static float GetFloat (string key, float defaultValue = 0f) { return Get (key, defaultValue); }
		public static void SetInt (string key, int value) { values[key] = value; }
		public static void SetFloat (string key, float value) { values[key] = value; }
		/// <summary>
		/// Does nothing: values live only in memory for the process, unlike Unity, which writes
		/// them to disk.
		/// </summary>
		public static void Save () { }
		public static void DeleteAll () { values.Clear (); }
	}

	public static class Input {
		public static KeyCode keyUp;
		public static bool GetKeyUp (KeyCode key) { return keyUp == key; }
	}
}

namespace UnityEngine.UI {
	public class Text : Behaviour { public string text; }
	public class Image : Behaviour { public Sprite sprite; }
}

namespace UnityEngine.SceneManagement {
	public struct Scene { public string name; }

	public static class SceneManager {
		static Scene active;
		/// <summary>
		/// Only records the name and keeps every object, unlike Unity, which unloads the current
		/// scene's objects.
		/// </summary>
		public static void LoadScene (string sceneName) { active.name = sceneName; }
		public static void LoadSceneAsync (string sceneName) { LoadScene (sceneName); }
		public static Scene GetActiveScene () { return active; }
	}
}

// Stand-in for the Unity Ads service, which is not rebuilt.
namespace UnityEngine.Advertisements {
	public static class Advertisement { }
}
