// Stand-in for the Unity engine (UnityEngine): objects, components and the scene's transforms,
// written from what the game's scripts call. It is not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string own_name;
		public virtual string name { get { return own_name; } set { own_name = value; } }

		public static void Destroy (Object obj)
		{
			// Destroying a Component here removes its whole GameObject, unlike Unity, which
			// removes only that component.
			Engine.Destroy (obj as GameObject ?? (obj as Component)?.gameObject);
		}

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			// The copy keeps the source's parent, and the source's child transforms are not
			// copied. Unity's Instantiate with a position and rotation puts the copy at the scene
			// root and copies the whole hierarchy.
			GameObject copy = new GameObject (source.name + "(Clone)");
			copy.active = source.active;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.transform.localScale = source.transform.localScale;
			copy.transform.parent = source.transform.parent;
			var map = new Dictionary<object, object> { { source, copy }, { source.transform, copy.transform } };
			foreach (Component c in source.components.Skip (1)) {
				Component clone = c.Clone ();
				clone.gameObject = copy;
				copy.components.Add (clone);
				map [c] = clone;
			}
			foreach (Component clone in copy.components.Skip (1))
				for (Type t = clone.GetType (); t != typeof(Component); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						object v = f.GetValue (clone);
						if (v != null && map.TryGetValue (v, out object mapped))
							f.SetValue (clone, mapped);
					}
			return original is GameObject ? copy : (Object)map [original];
		}

		public override string ToString () { return name; }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }
		internal virtual Component Clone () { return (Component)MemberwiseClone (); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		internal override Component Clone ()
		{
			var copy = (MonoBehaviour)base.Clone ();
			copy.started = false;
			return copy;
		}

		public Coroutine StartCoroutine (IEnumerator routine) { return Engine.StartCoroutine (this, routine); }

		public Coroutine StartCoroutine (string methodName)
		{
			MethodInfo m = GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return StartCoroutine ((IEnumerator)m.Invoke (this, null));
		}

		public static void print (object message) { Debug.Log (message); }
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal object wait;
		internal float wait_left;
		internal int yield_frame;
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		internal bool active = true;
		internal bool destroyed;

		public GameObject (string name)
		{
			this.name = name;
			components.Add (new Transform { gameObject = this });
			Engine.objects.Add (this);
		}

		public Transform transform { get { return (Transform)components [0]; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public void SetActive (bool value) { active = value; }

		public T GetComponent<T> ()
		{
			foreach (Component c in components)
				if (c is T found)
					return found;
			return default(T);
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T c = new T { gameObject = this };
			components.Add (c);
			return c;
		}

		public IEnumerable<Component> Components { get { return components; } }

		public static GameObject Find (string name)
		{
			return Engine.objects.FirstOrDefault (o => o.name == name && o.activeInHierarchy);
		}
	}

	public sealed class Transform : Component, IEnumerable
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		Transform parent_transform;
		readonly List<Transform> children = new List<Transform> ();

		public Transform parent {
			get { return parent_transform; }
			set {
				parent_transform?.children.Remove (this);
				parent_transform = value;
				value?.children.Add (this);
			}
		}

		public void Translate (Vector3 translation) { position = position + rotation * translation; }
		public void Rotate (float x, float y, float z) { rotation = rotation * Quaternion.Euler (x, y, z); }
		public IEnumerator GetEnumerator () { return children.ToList ().GetEnumerator (); }
	}
}
