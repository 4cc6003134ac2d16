// Stand-in for the Unity engine (UnityEngine): only the members the game's scripts and the player call.
// It runs frames of 1/60 s, sends messages by name, runs coroutines, loads scenes from the host's
// scene sheet, makes placeholders for what the missing scenes held, and checks box triggers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.UI { class Placeholder { } }
namespace UnityEngine.SceneManagement { class Placeholder { } }

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float f) { return new Vector3 (a.x * f, a.y * f, a.z * f); }
		public static implicit operator Vector3 (Vector2 v) { return new Vector3 (v.x, v.y, 0); }
		public override string ToString () { return string.Format ("({0:0.##}, {1:0.##}, {2:0.##})", x, y, z); }
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector2 (Vector3 v) { return new Vector2 (v.x, v.y); }
	}

	// Never clamps: the game counts alpha past 0 and 1.
	public struct Color
	{
		public float r, g, b, a;
		public Color (float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public enum KeyCode { None, Escape }

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public Type type;
		public RequireComponent (Type type) { this.type = type; }
	}

	public class WaitForSeconds
	{
		public float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public class Object
	{
		public string name;

		// The component gets OnDestroy, then no message after this.
		public static void Destroy (Object obj)
		{
			// Removal and OnDestroy happen at once here, whereas Unity defers a destroy to the end
			// of the frame. A GameObject passed in is left as it is, whereas Unity would destroy
			// it.
			var c = obj as Component;
			if (c == null || c.destroyed) return;
			c.destroyed = true;
			c.gameObject.components.Remove (c);
			if (c is MonoBehaviour b) Engine.Call (b, "OnDestroy", null);
		}
	}

	public class GameObject : Object
	{
		public readonly List<Component> components = new List<Component> ();
		public bool activeSelf = true;
		public string tag = "Untagged";
		public Transform transform;

		public GameObject (string name)
		{
			this.name = name;
			transform = new Transform ();
			transform.gameObject = this;
			components.Add (transform);
			Engine.objects.Add (this);
		}

		public GameObject gameObject { get { return this; } }

		public bool activeInHierarchy {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>
		/// This only sets the flag, whereas Unity also sends OnEnable or OnDisable to the object's
		/// scripts.
		/// </summary>
		public void SetActive (bool value) { activeSelf = value; }

		// The active object of that name; a blank placeholder where the scene has none of that name at all.
		public static GameObject Find (string name)
		{
			var all = Engine.objects.Where (o => o.name == name).ToList ();
			if (all.Count == 0) return new GameObject (name);
			return all.FirstOrDefault (o => o.activeInHierarchy);
		}

		// A stand-in type the object lacks is added blank; the game's own types are not.
		public T GetComponent<T> () where T : Component, new()
		{
			var c = components.OfType<T> ().FirstOrDefault ();
			if (c == null && typeof (T).Assembly == typeof (GameObject).Assembly) c = AddComponent<T> ();
			return c;
		}

		public T AddComponent<T> () where T : Component, new()
		{
			return (T)AddComponent (typeof (T));
		}

		public Component AddComponent (Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes (typeof (RequireComponent), true))
				if (!components.Any (c => r.type.IsInstanceOfType (c))) AddComponent (r.type);
			var added = (Component)Activator.CreateInstance (type);
			added.gameObject = this;
			components.Add (added);
			return added;
		}

		// Calls the method of that name on each MonoBehaviour; one that returns IEnumerator runs as a coroutine.
		public void SendMessage (string method, object arg = null)
		{
			if (!activeInHierarchy) return;
			foreach (var b in components.OfType<MonoBehaviour> ().ToList ())
				if (!b.destroyed) Engine.Call (b, method, arg);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		internal bool destroyed;
		public Transform transform { get { return gameObject.transform; } }
		public new string name { get { return gameObject.name; } }
		public string tag { get { return gameObject.tag; } }
		public T GetComponent<T> () where T : Component, new() { return gameObject.GetComponent<T> (); }
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		/// <summary>
		/// This is a single float, whereas Unity's Transform.rotation is a Quaternion.
		/// </summary>
		public float rotation;
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform> ();

		public Vector3 position {
			// Only the parents' positions are added here, with their scale and rotation ignored;
			// Unity applies both.
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		// Keeps the world position.
		public Transform parent {
			get { return parentTransform; }
			set {
				var world = position;
				if (parentTransform != null) parentTransform.children.Remove (this);
				parentTransform = value;
				if (value != null) value.children.Add (this);
				position = world;
			}
		}

		public Transform GetChild (int index) { return children [index]; }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void StartCoroutine (string method) { Engine.Call (this, method, null); }

		public static void print (object message) { Debug.Log (message); }
	}

	public class Collider : Behaviour { }

	public class BoxCollider : Collider
	{
		public Vector3 size = new Vector3 (1, 1, 1);
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public int sortingOrder;
	}

	public class MeshRenderer : Renderer { }

	public class AudioSource : Behaviour
	{
		public bool isPlaying;
		/// <summary>
		/// The source stays playing until Stop is called, whereas in Unity isPlaying turns false
		/// when the clip ends.
		/// </summary>
		public void Play () { isPlaying = true; }
		public void Stop () { isPlaying = false; }
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying;
		public void Play () { isPlaying = true; }
		public void Stop () { isPlaying = false; }
	}

	// The stand-in's screen is measured in world units.
	public class Camera
	{
		public static readonly Camera main = new Camera ();
		/// <summary>
		/// The point comes back unchanged, z included, whereas Unity projects it through the
		/// camera.
		/// </summary>
		public Vector3 ScreenToWorldPoint (Vector3 point) { return point; }
	}

	// Set by the host for the current frame.
	public static class Input
	{
		public static Vector3 mousePosition;
		public static readonly HashSet<KeyCode> held = new HashSet<KeyCode> ();
		public static bool GetKey (KeyCode key) { return held.Contains (key); }
	}

	public static class Cursor
	{
		public static bool visible = true;
	}

	public static class Debug
	{
		public static void Log (object message) { Console.WriteLine (message); }
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// The values are kept in memory for the run only, whereas Unity stores them on disk
		/// between runs.
		/// </summary>
		internal static readonly Dictionary<string, int> ints = new Dictionary<string, int> ();
		public static int GetInt (string key) { return ints.TryGetValue (key, out var v) ? v : 0; }
		public static void SetInt (string key, int value) { ints [key] = value; }
		public static string Show () { return string.Join (" ", ints.OrderBy (p => p.Key).Select (p => p.Key + "=" + p.Value)); }
	}

	public static class Application
	{
		public static void LoadLevel (string name) { Engine.pending = name; }
	}

	// The host's side of the engine: the scene sheet, the frames, the coroutines and the triggers.
	public static class Engine
	{
		public const float frame = 1f / 60;
		static int frames;
		public static string scene, pending;
		public static readonly Dictionary<string, Action> sheet = new Dictionary<string, Action> ();
		public static readonly List<GameObject> objects = new List<GameObject> ();
		static readonly List<Coroutine> coroutines = new List<Coroutine> ();
		static HashSet<(BoxCollider, BoxCollider)> meeting = new HashSet<(BoxCollider, BoxCollider)> ();

		class Coroutine { public MonoBehaviour owner; public IEnumerator routine; public double wake; }

		static double time { get { return frames / 60.0; } }

		public static void Reset ()
		{
			frames = 0;
			PlayerPrefs.ints.Clear ();
			Cursor.visible = true;
		}

		// Every object goes; the scene is built from the sheet; empty public fields of its scripts get placeholders.
		public static void Load (string name)
		{
			objects.Clear ();
			coroutines.Clear ();
			meeting.Clear ();
			pending = null;
			scene = name;
			Console.WriteLine ("scene " + name);
			if (sheet.TryGetValue (name, out var build)) build ();
			else Console.WriteLine ("no scene named " + name + ": empty scene");
			foreach (var b in objects.SelectMany (o => o.components).OfType<MonoBehaviour> ().ToList ())
				foreach (var f in b.GetType ().GetFields ())
					if (f.GetValue (b) == null) {
						if (f.FieldType == typeof (GameObject)) f.SetValue (b, GameObject.Find (f.Name));
						if (f.FieldType == typeof (AudioSource)) f.SetValue (b, GameObject.Find (f.Name).GetComponent<AudioSource> ());
						if (f.FieldType == typeof (ParticleSystem)) f.SetValue (b, GameObject.Find (f.Name).GetComponent<ParticleSystem> ());
					}
		}

		static List<MonoBehaviour> Live ()
		{
			return objects.Where (o => o.activeInHierarchy).SelectMany (o => o.components).OfType<MonoBehaviour> ().ToList ();
		}

		// Start, the host's message (a mouse message or a button's), Update, due coroutines, triggers, a pending load.
		public static void Frame (GameObject target = null, string message = null, object arg = null)
		{
			frames++;
			foreach (var b in Live ().Where (b => !b.started && b.enabled)) {
				b.started = true;
				Call (b, "Start", null);
			}
			if (target != null) target.SendMessage (message, arg);
			foreach (var b in Live ().Where (b => b.started && b.enabled && !b.destroyed)) Call (b, "Update", null);
			foreach (var c in coroutines.ToList ()) {
				if (c.owner.destroyed || !c.owner.gameObject.activeInHierarchy) coroutines.Remove (c);
				else if (time + 1e-6 >= c.wake) Step (c);
			}
			Triggers ();
			if (pending != null) Load (pending);
		}

		public static void Call (MonoBehaviour b, string method, object arg)
		{
			var m = b.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null) return;
			if (m.Invoke (b, m.GetParameters ().Length == 0 ? null : new[] { arg }) is IEnumerator routine) {
				var c = new Coroutine { owner = b, routine = routine };
				coroutines.Add (c);
				Step (c);
			}
		}

		static void Step (Coroutine c)
		{
			if (!c.routine.MoveNext ()) coroutines.Remove (c);
			else c.wake = time + (c.routine.Current is WaitForSeconds w ? w.seconds : 0);
		}

		static void Triggers ()
		{
			var boxes = objects.Where (o => o.activeInHierarchy).SelectMany (o => o.components).OfType<BoxCollider> ().Where (b => b.enabled).ToList ();
			var now = new HashSet<(BoxCollider, BoxCollider)> ();
			for (int i = 0; i < boxes.Count; i++)
				for (int j = i + 1; j < boxes.Count; j++) {
					BoxCollider a = boxes [i], b = boxes [j];
					if (!Meet (a, b)) continue;
					now.Add ((a, b));
					if (meeting.Contains ((a, b))) continue;
					// Only OnTriggerEnter is sent here, and no Rigidbody is needed; Unity also
					// sends OnTriggerStay and OnTriggerExit, and needs a Rigidbody on one of the
					// pair.
					a.gameObject.SendMessage ("OnTriggerEnter", b);
					b.gameObject.SendMessage ("OnTriggerEnter", a);
				}
			meeting = now;
		}

		static bool Meet (BoxCollider a, BoxCollider b)
		{
			Vector3 pa = a.transform.position, pb = b.transform.position, sa = a.transform.localScale, sb = b.transform.localScale;
			return Math.Abs (pa.x - pb.x) < (Math.Abs (a.size.x * sa.x) + Math.Abs (b.size.x * sb.x)) / 2
				&& Math.Abs (pa.y - pb.y) < (Math.Abs (a.size.y * sa.y) + Math.Abs (b.size.y * sb.y)) / 2;
		}
	}
}
