// Stand-in for the Unity engine, not the engine itself: only the members that src/ calls, and the
// frame loop (Engine.Run) that Unity would run. What a player would see or hear is one console line.
using System.Reflection;

namespace UnityEngine {
	public class GameObject {
		public string name;
		internal readonly List<Component> components = new List<Component> ();
		public bool activeSelf { get; private set; } = true;

		public GameObject (string name) { this.name = name; }
		public void SetActive (bool value) { activeSelf = value; }
		public T GetComponent<T> () { return components.OfType<T> ().FirstOrDefault (); }
		/// <summary>
		/// Awake runs as soon as the component is added, even on an inactive object, unlike Unity,
		/// which waits until the object is active.
		/// </summary>
		public T AddComponent<T> () where T : Component, new() {
			T component = new T { gameObject = this };
			components.Add (component);
			(component as MonoBehaviour)?.Call ("Awake");
			return component;
		}
	}

	public class Component {
		public GameObject gameObject { get; internal set; }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }
		public Animation animation { get { return GetComponent<Animation> (); } }
		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;
		internal readonly List<(string method, double due)> invokes = new List<(string, double)> ();

		public void Invoke (string methodName, float time) { invokes.Add ((methodName, Engine.now + time)); }
		internal void Call (string method) {
			GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (this, null);
		}
	}

	/// <summary>
	/// Unity's frame loop over the given objects: Start once before a script's first Update, Update on
	/// the enabled scripts of active objects, then the Invoke calls that are due.
	/// </summary>
	public static class Engine {
		internal static double now;

		public static void Run (IEnumerable<GameObject> objects, int frames, float deltaTime) {
			for (int frame = 0; frame < frames; frame++) {
				Time.deltaTime = deltaTime;
				now += deltaTime;
				List<MonoBehaviour> scripts = objects.Where (o => o.activeSelf).SelectMany (o => o.components.OfType<MonoBehaviour> ()).Where (s => s.enabled).ToList ();
				foreach (MonoBehaviour script in scripts.Where (s => !s.started)) {
					script.started = true;
					script.Call ("Start");
				}
				foreach (MonoBehaviour script in scripts)
					script.Call ("Update");
				foreach (MonoBehaviour script in scripts)
					foreach (var invoke in script.invokes.Where (i => i.due <= now).ToList ()) {
						script.invokes.Remove (invoke);
						script.Call (invoke.method);
					}
			}
		}
	}

	public static class Time {
		public static float deltaTime { get; internal set; }
	}

	public struct LayerMask {
		/// <summary>
		/// Shootable is layer 1 here, which gives mask 2; in Unity, layer 1 is the built-in
		/// TransparentFX and user layers start at 8.
		/// </summary>
		static readonly string[] layers = { "Default", "Shootable" };

		public static int GetMask (params string[] layerNames) {
			return layerNames.Select (n => Array.IndexOf (layers, n)).Where (i => i >= 0).Aggregate (0, (mask, i) => mask | 1 << i);
		}
	}

	public class AudioClip {
		public string name;
	}

	public class AudioSource : Component {
		public AudioClip clip;
		public void Play () { Console.WriteLine ($"{gameObject.name} plays {clip?.name}"); }
	}

	public class Light : Behaviour {
	}

	public class Animation : Component {
		public void Play (string animation) { Console.WriteLine ($"{gameObject.name} plays animation {animation}"); }
	}

	public static class Application {
		public static void OpenURL (string url) { Console.WriteLine ($"Opens {url}"); }
	}
}

namespace UnityEngine.UI {
	public class Text : Component {
		public string text;
	}
}
