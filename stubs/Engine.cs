// Stand-in for the Unity engine's player loop: Start, Update, coroutines, messages and scene loading,
// run one frame at a time by the host. It is not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		static readonly List<Coroutine> coroutines = new List<Coroutine> ();
		static List<Action> next_frame = new List<Action> ();
		static readonly List<GameObject> to_destroy = new List<GameObject> ();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo> ();
		static string scene_to_load;
		static AsyncOperation scene_operation;
		static int scene_operation_frame;

		// The host's side: what it loads when a scene is asked for, and whether the game asked to quit.
		public static Action<string> SceneLoader;
		public static bool quit;

		public static IEnumerable<GameObject> Objects { get { return objects; } }

		public static void Log (string message) { Console.WriteLine (message); }

		public static void Later (Action action) { next_frame.Add (action); }

		internal static AsyncOperation LoadScene (string name)
		{
			scene_to_load = name;
			return scene_operation = new AsyncOperation ();
		}

		internal static void Destroy (GameObject obj)
		{
			if (obj != null)
				to_destroy.Add (obj);
		}

		/// <summary>
		/// Each frame gives scripts only Start, OnMouseDrag and Update besides coroutines; Unity
		/// also calls FixedUpdate and LateUpdate, which this loop never calls.
		/// </summary>
		public static void Frame ()
		{
			Time.frameCount++;
			Input.down = Input.pressed;
			Input.pressed = new HashSet<KeyCode> ();
			List<Action> actions = next_frame;
			next_frame = new List<Action> ();
			foreach (Action action in actions)
				action ();

			List<MonoBehaviour> scripts = Scripts ();
			foreach (MonoBehaviour script in scripts)
				if (!script.started && script.enabled && script.gameObject.activeInHierarchy) {
					script.started = true;
					Call (script, "Start");
				}
			if (Touches.held != null && Touches.Touchable (Touches.held))
				Send (Touches.held, "OnMouseDrag");
			foreach (MonoBehaviour script in scripts)
				if (script.started && script.enabled && script.gameObject.activeInHierarchy)
					Call (script, "Update");

			foreach (Coroutine c in coroutines.ToArray ()) {
				if (!c.owner.gameObject.activeInHierarchy)
					coroutines.Remove (c);
				else if (c.yield_frame != Time.frameCount && Ready (c) && !Step (c))
					coroutines.Remove (c);
			}

			foreach (GameObject obj in to_destroy.ToArray ())
				Remove (obj);
			to_destroy.Clear ();
			Input.down.Clear ();
			// A scene asked for is loaded at the end of the next frame, in place of the current one.
			if (scene_to_load != null && scene_operation_frame++ > 0) {
				foreach (GameObject obj in objects.ToArray ())
					Remove (obj);
				coroutines.Clear ();
				string name = scene_to_load;
				scene_to_load = null;
				scene_operation_frame = 0;
				scene_operation.isDone = true;
				SceneLoader (name);
			}
		}

		/// <summary>
		/// Unity calls OnDisable and OnDestroy on the scripts of a destroyed object, including at a
		/// scene change; removal here sends no message.
		/// </summary>
		static void Remove (GameObject obj)
		{
			foreach (Transform child in obj.transform)
				Remove (child.gameObject);
			obj.destroyed = true;
			obj.transform.parent = null;
			objects.Remove (obj);
			coroutines.RemoveAll (c => c.owner.gameObject == obj);
		}

		static List<MonoBehaviour> Scripts ()
		{
			return objects.SelectMany (o => o.components.OfType<MonoBehaviour> ()).ToList ();
		}

		internal static Coroutine StartCoroutine (MonoBehaviour owner, IEnumerator routine)
		{
			var c = new Coroutine { owner = owner, routine = routine };
			if (Step (c))
				coroutines.Add (c);
			return c;
		}

		static bool Ready (Coroutine c)
		{
			switch (c.wait) {
			case WaitForSeconds _:
				c.wait_left -= Time.deltaTime;
				return c.wait_left <= 1e-4f;
			case WWW www:
				www.Wait ();
				return true;
			case AsyncOperation operation:
				return operation.isDone;
			default:
				return true;
			}
		}

		static bool Step (Coroutine c)
		{
			try {
				if (!c.routine.MoveNext ())
					return false;
			} catch (Exception e) {
				Report (c.owner, c.routine.GetType ().Name, e);
				return false;
			}
			c.wait = c.routine.Current;
			c.wait_left = (c.wait as WaitForSeconds)?.seconds ?? 0f;
			c.yield_frame = Time.frameCount;
			return true;
		}

		// Calls a script's message, if it has one; an exception is printed and the frame goes on.
		public static void Call (MonoBehaviour script, string message, params object[] args)
		{
			Type type = script.GetType ();
			if (!methods.TryGetValue ((type, message), out MethodInfo method))
				methods [(type, message)] = method = type.GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
				return;
			try {
				method.Invoke (script, method.GetParameters ().Length == 0 ? null : args);
			} catch (TargetInvocationException e) {
				Report (script, message, e.InnerException);
			}
		}

		static void Report (MonoBehaviour script, string where, Exception e)
		{
			Log ("exception in " + script.GetType ().Name + "." + where + " on " + script.name + ": " + e.GetType ().Name + ": " + e.Message);
		}

		// Sends a message to the enabled scripts of an object, or to all of them (as triggers are).
		public static void Send (GameObject obj, string message, object arg = null, bool disabled_too = false)
		{
			foreach (MonoBehaviour script in obj.components.OfType<MonoBehaviour> ().ToList ())
				if (script.enabled || disabled_too)
					Call (script, message, arg);
		}
	}

	// The host's side of touches and contacts.
	public static class Touches
	{
		public static GameObject held;

		public static bool Touchable (GameObject obj)
		{
			return obj.activeInHierarchy && obj.components.OfType<Collider2D> ().Any (c => c.enabled);
		}

		/// <summary>
		/// OnMouseEnter comes here with the press; Unity sends it when the pointer first moves over
		/// the collider, pressed or not.
		/// </summary>
		public static void Down (GameObject obj)
		{
			held = obj;
			Engine.Send (obj, "OnMouseEnter");
			Engine.Send (obj, "OnMouseDown");
		}

		public static void Up ()
		{
			GameObject obj = held;
			held = null;
			if (obj != null && obj.activeInHierarchy) {
				Engine.Send (obj, "OnMouseUp");
				Engine.Send (obj, "OnMouseExit");
			}
		}

		/// <summary>
		/// Unity also sends OnTriggerStay2D while contact lasts and OnTriggerExit2D when it ends; a
		/// hit here sends only the enter message to both sides.
		/// </summary>
		public static void Hit (GameObject a, GameObject b)
		{
			Collider2D collider_a = a.components.OfType<Collider2D> ().First (c => c.enabled);
			Collider2D collider_b = b.components.OfType<Collider2D> ().First (c => c.enabled);
			Engine.Send (a, "OnTriggerEnter2D", collider_b, true);
			Engine.Send (b, "OnTriggerEnter2D", collider_a, true);
		}
	}
}
