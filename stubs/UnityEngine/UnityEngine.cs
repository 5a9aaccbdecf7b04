// A plain stand-in of the Unity engine: only what src/ calls; no rendering, physics or sound. example/ is the host.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Component {
		public GameObject gameObject;
		public string tag => gameObject.tag;
	}
	public class MonoBehaviour : Component {}
	public class GameObject {
		public string name, tag = "Untagged";
		public bool activeSelf = true;
		public Transform transform = new Transform ();
		List<Component> components = new List<Component> ();
		public GameObject (string name) { this.name = name; }
		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();
		public T AddComponent<T> () where T : Component, new() {
			var component = new T { gameObject = this };
			components.Add (component);
			return component;
		}
		/// <summary>
		/// Only flips the flag; Update still reaches the object here, unlike Unity, which stops
		/// updating inactive objects.
		/// </summary>
		public void SetActive (bool value) => activeSelf = value;
		/// <summary>
		/// Unity logs an error when no component has the method; this stub skips it silently, and
		/// it also ignores activeSelf.
		/// </summary>
		public void SendMessage (string methodName, object value = null) {
			foreach (var component in components.ToArray ()) {
				var method = component.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				method?.Invoke (component, method.GetParameters ().Length == 0 ? null : new [] { value });
			}
		}
	}
	public class Transform {
		public Vector3 position;
		public void Translate (Vector3 translation) => position = position + translation;
	}
	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		public static float Distance (Vector3 a, Vector3 b) => new System.Numerics.Vector3 (a.x - b.x, a.y - b.y, a.z - b.z).Length ();
	}
	public struct Vector2 {
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
	}
	public static class Time {
		public const float frameTime = 0.02f;
		public static float timeScale = 1;
		/// <summary>
		/// Fixed at 0.02 per frame times timeScale, unlike Unity, which measures the real frame
		/// time.
		/// </summary>
		public static float deltaTime => frameTime * timeScale;
	}
	public static class Random {
		static System.Random random = new System.Random ();
		public static int Range (int min, int max) => random.Next (min, max);
	}
	public static class Debug {
		public static void Log (object message) => Console.WriteLine (message);
	}
	public enum KeyCode { Space = 32, Mouse0 = 323 }
	public static class Input {
		public static KeyCode[] held = {}, was = {}; // set by the host for each frame
		public static bool GetKey (KeyCode key) => held.Contains (key);
		public static bool GetKeyDown (KeyCode key) => GetKey (key) && !was.Contains (key);
		public static bool GetMouseButtonDown (int button) => GetKeyDown (KeyCode.Mouse0 + button);
		public static bool GetMouseButton (int button) => GetKey (KeyCode.Mouse0 + button);
	}
	public class Collider2D : Component {}
	public class Collision2D { public GameObject gameObject; }
	public class Rigidbody2D : Component {
		public Vector2 totalForce;
		/// <summary>
		/// Only adds up forces; the body never moves, unlike Unity's physics.
		/// </summary>
		public void AddForce (Vector2 force) { totalForce.x += force.x; totalForce.y += force.y; }
	}
	public class AudioClip { public string name; }
	public class AudioSource : Component {
		public AudioClip clip;
		public bool isPlaying;
		public void Play () { isPlaying = true; Debug.Log ("Sound: " + clip.name); }
	}
	public static class Application {
		public static void OpenURL (string url) => Debug.Log ("Open " + url);
	}
}
namespace UnityEngine.UI {
	public class Text : Component { public string text; }
	public class Button : Component {}
}
namespace UnityEngine.SceneManagement {
	public static class SceneManager {
		public static int requested = -1; // the host loads it after the frame
		public static void LoadScene (int sceneBuildIndex) => requested = sceneBuildIndex;
	}
}
