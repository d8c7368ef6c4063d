// Stand-in of the engine's object model (not the engine): objects, components, transforms and
// message sending, just as far as the game's scripts use them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class Object
	{
		internal bool destroyed;
		string _name = "";
		public virtual string name { get { return _name; } set { _name = value; } }

		public static bool operator == (Object a, Object b)
		{
			bool an = a is null || a.destroyed, bn = b is null || b.destroyed;
			if (an || bn) return an && bn;
			return ReferenceEquals (a, b);
		}
		public static bool operator != (Object a, Object b) { return !(a == b); }
		public static implicit operator bool (Object o) { return o != null; }
		public override string ToString () { return name + " (" + GetType ().Name + ")"; }

		/// <summary>A copy of the object with its children, components and their public field values.</summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			// Only GameObjects can be copied here, and passing a component throws an invalid cast.
			// Unity instead clones the component's object and returns the new component.
			GameObject copy = ((GameObject)original).Copy (null);
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		public static void Destroy (Object o)
		{
			if (o is null || o.destroyed) return;
			// The object counts as null from this moment, whereas Unity destroys it only after the
			// current frame's update.
			o.destroyed = true;
			if (o is GameObject g) {
				Engine.objects.Remove (g);
				foreach (Component c in g.components) c.destroyed = true;
				foreach (Transform t in g.transform.children.ToArray ()) Destroy (t.gameObject);
				if (g.transform.parent != null) g.transform.parent.children.Remove (g.transform);
			} else if (o is Component c) {
				c.gameObject.components.Remove (c);
			}
		}
		public static void DontDestroyOnLoad (Object o)
		{
			GameObject g = o as GameObject ?? ((Component)o).gameObject;
			g.keepOnLoad = true;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		internal bool keepOnLoad;
		bool active = true;
		public string tag = "Untagged";
		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }

		public GameObject (string name)
		{
			this.name = name;
			transform = new Transform ();
			transform.gameObject = this;
			components.Add (transform);
			Engine.objects.Add (this);
		}

		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy {
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}
		public void SetActive (bool value) { active = value; }

		public static GameObject Find (string name)
		{
			// Only an exact name matches here, whereas Unity also accepts a path through parents
			// separated by '/'.
			foreach (GameObject g in Engine.objects)
				if (g.name == name && g.activeInHierarchy) return g;
			return null;
		}
		public static GameObject FindWithTag (string tag)
		{
			foreach (GameObject g in Engine.objects)
				if (g.tag == tag && g.activeInHierarchy) return g;
			return null;
		}

		public T AddComponent<T> () where T : Component { return (T)AddComponent (typeof (T)); }
		public Component AddComponent (Type type)
		{
			Component c = (Component)Activator.CreateInstance (type, true);
			c.gameObject = this;
			components.Add (c);
			if (c is MonoBehaviour b) Engine.Added (b);
			return c;
		}
		public T GetComponent<T> () { return (T)(object)GetComponent (typeof (T)); }
		public Component GetComponent (Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType (c)) return c;
			return null;
		}

		public void SendMessage (string method) { SendMessage (method, null, SendMessageOptions.RequireReceiver); }
		public void SendMessage (string method, object value) { SendMessage (method, value, SendMessageOptions.RequireReceiver); }
		/// <summary>Calls the method, whatever its access, on each component that has it.</summary>
		public void SendMessage (string method, object value, SendMessageOptions options)
		{
			bool received = false;
			foreach (Component c in components.ToArray ()) {
				if (!(c is MonoBehaviour b)) continue;
				MethodInfo m = Engine.FindMethod (c.GetType (), method, value);
				if (m == null) continue;
				received = true;
				object result = Engine.Call (b, m, value);
				if (result is IEnumerator e) b.StartCoroutine (e);
			}
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError ("SendMessage " + method + " has no receiver!");
		}

		internal GameObject Copy (Transform parent)
		{
			GameObject g = new GameObject (name);
			g.tag = tag;
			g.active = active;
			g.transform.parent = parent;
			g.transform.localPosition = transform.localPosition;
			g.transform.localScale = transform.localScale;
			g.transform.rotation = transform.rotation;
			bool wasLoading = Engine.loading;
			Engine.loading = true;
			foreach (Component c in components) {
				if (c is Transform) continue;
				Component n = g.AddComponent (c.GetType ());
				// Only public fields are copied, by plain assignment, so references to objects
				// inside the copied hierarchy still point at the original. Unity also copies
				// serialized private fields and points such references at the clone.
				foreach (FieldInfo f in c.GetType ().GetFields (BindingFlags.Public | BindingFlags.Instance))
					f.SetValue (n, f.GetValue (c));
			}
			foreach (Transform child in transform.children.ToArray ()) child.gameObject.Copy (g.transform);
			Engine.loading = wasLoading;
			if (!wasLoading) Engine.AwakePending ();
			return g;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform> ();
		Transform _parent;
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		public Quaternion rotation = Quaternion.identity;

		public Transform parent {
			get { return _parent; }
			set {
				if (_parent != null) _parent.children.Remove (this);
				_parent = value;
				if (value != null) value.children.Add (this);
			}
		}
		/// <summary>World position: the parents' positions added up (rotation and scale of parents are not applied).</summary>
		public Vector3 position {
			get { return _parent == null ? localPosition : _parent.position + localPosition; }
			set { localPosition = _parent == null ? value : value - _parent.position; }
		}
		public int childCount { get { return children.Count; } }
		public Transform GetChild (int i) { return children [i]; }
		public Transform Find (string n)
		{
			// Only direct children are searched, by exact name, whereas Unity also accepts a '/'
			// path.
			foreach (Transform t in children) if (t.name == n) return t;
			return null;
		}
		public Transform FindChild (string n) { return Find (n); }
	}
}
