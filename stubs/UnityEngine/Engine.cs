// Stand-in for the Unity engine: the frame loop, and the host's side of it (scenes, prefabs, keys, axes, tilt, frames).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float Step = 0.05f;
		public static HashSet<KeyCode> Held = new HashSet<KeyCode> ();
		public static Dictionary<string, float> Axes = new Dictionary<string, float> ();
		public static Vector3 Tilt;
		internal static List<GameObject> scene = new List<GameObject> ();
		internal static HashSet<KeyCode> down = new HashSet<KeyCode> ();
		internal static Dictionary<GameObject, float> dying = new Dictionary<GameObject, float> ();
		internal static string next;
		static Dictionary<string, Action> builders = new Dictionary<string, Action> ();
		static List<Routine> routines = new List<Routine> ();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)> ();

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator it;
			public float wait;
		}

		public static IEnumerable<GameObject> Objects { get { return scene; } }
		public static void Register (string name, Action build) { builders[name] = build; }
		public static void Start (string first) { PlayerPrefs.Load (); Load (first); Frame (); }

		// A prefab: an object kept out of the scene, which Instantiate copies into it.
		public static GameObject Prefab (string name)
		{
			GameObject g = new GameObject (name);
			scene.Remove (g);
			return g;
		}

		public static void Press (KeyCode key) { down.Add (key); Run (1); }

		public static void Run (int frames)
		{
			for (int i = 0; i < frames; i++) Frame ();
		}

		/// <summary>
		/// Awake runs here for behaviours added since the last frame, whereas Unity runs it inside
		/// AddComponent on an active object; OnGUI runs once a frame, whereas Unity calls it once
		/// for each GUI event.
		/// </summary>
		static void Frame ()
		{
			GUI.Drawn.Clear ();
			foreach (MonoBehaviour b in Live ())
				if (!b.awoken) { b.awoken = true; Send (b, "Awake"); }
			foreach (MonoBehaviour b in Live ())
				if (!b.started) { b.started = true; Send (b, "Start"); }
			foreach (MonoBehaviour b in Live ()) Send (b, "Update");
			foreach (Routine r in routines.ToArray ())
				if (!r.owner || !r.owner.gameObject.activeInHierarchy || ((r.wait -= Time.deltaTime) <= 0 && !Next (r))) routines.Remove (r);
			foreach (MonoBehaviour b in Live ()) Send (b, "OnGUI");
			// Bodies move by their velocity alone, once a frame, without Unity's gravity, drag or
			// collision response.
			foreach (Rigidbody body in All (typeof (Rigidbody))) body.transform.position += body.velocity * Time.deltaTime;
			Triggers ();
			foreach (GameObject g in new List<GameObject> (dying.Keys))
				if ((dying[g] -= Time.deltaTime) <= 0) { dying.Remove (g); Kill (g); }
			down.Clear ();
			if (next == null) return;
			Load (next);
			Frame ();
		}

		// OnTriggerEnter on a trigger's scripts, the first frame that another collider overlaps it.
		static void Triggers ()
		{
			// Unlike Unity, neither object needs a Rigidbody, and the other collider's object gets
			// no OnTriggerEnter of its own.
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)> ();
			List<Component> all = All (typeof (Collider));
			foreach (Collider t in all)
				foreach (Collider c in all)
					if (t.isTrigger && t.enabled && c.enabled && c.gameObject != t.gameObject
						&& Vector3.Distance (t.transform.position, c.transform.position) <= t.radius + c.radius
						&& now.Add ((t, c)) && !touching.Contains ((t, c)))
						foreach (Component s in t.gameObject.components.ToArray ())
							if (s is MonoBehaviour) Send ((MonoBehaviour)s, "OnTriggerEnter", c);
			touching = now;
		}

		static IEnumerable<MonoBehaviour> Live ()
		{
			foreach (GameObject g in scene.ToArray ())
				foreach (Component c in g.components.ToArray ())
					if (c is MonoBehaviour && ((MonoBehaviour)c).enabled && g.activeInHierarchy) yield return (MonoBehaviour)c;
		}

		internal static List<Component> All (Type type)
		{
			List<Component> found = new List<Component> ();
			foreach (GameObject g in scene)
				if (g.activeInHierarchy)
					found.AddRange (g.components.FindAll (type.IsInstanceOfType));
			return found;
		}

		static void Send (MonoBehaviour b, string message, params object[] args)
		{
			MethodInfo m = b.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try { if (m != null) m.Invoke (b, args); }
			catch (TargetInvocationException e) { Debug.Log (e.InnerException); }
		}

		internal static void StartCoroutine (MonoBehaviour owner, IEnumerator it)
		{
			Routine r = new Routine { owner = owner, it = it };
			if (Next (r)) routines.Add (r);
		}

		static bool Next (Routine r)
		{
			try { if (!r.it.MoveNext ()) return false; }
			catch (Exception e) { Debug.Log (e); return false; }
			WaitForSeconds w = r.it.Current as WaitForSeconds;
			r.wait = w != null ? w.seconds : 0;
			return true;
		}

		static void Kill (GameObject g)
		{
			if (g.gone) return;
			foreach (GameObject child in scene.ToArray ())
				if (child.transform.parent == g.transform) Kill (child);
			foreach (Component c in g.components)
				if (c is MonoBehaviour && ((MonoBehaviour)c).awoken) Send ((MonoBehaviour)c, "OnDestroy");
			g.gone = true;
			scene.Remove (g);
		}

		// LoadLevel takes effect at the end of a frame: the old scene's objects go, the registered builder makes the new one,
		// and its first frame runs.
		static void Load (string name)
		{
			next = null;
			foreach (GameObject g in scene.ToArray ()) Kill (g);
			routines.Clear ();
			dying.Clear ();
			touching.Clear ();
			Application.loadedLevelName = name;
			builders[name] ();
		}
	}
}
