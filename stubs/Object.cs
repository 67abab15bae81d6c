// Stand-in for Unity's object model (Unity can't run here): objects and their components,
// transforms, Find, Instantiate, Destroy, DontDestroyOnLoad and coroutines.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
	public class Object {
		public string name;
		internal bool destroyed;

		// The object and its children leave the scene at once
		public static void Destroy (Object obj) {
			// Unity delays Destroy to the end of the current frame and also accepts components,
			// but here the object is gone before the call returns, and anything other than a
			// GameObject throws on this cast.
			GameObject o = (GameObject)obj;
			o.destroyed = true;
			Engine.objects.Remove (o);
			foreach (Component c in o.components)
				c.destroyed = true;
			foreach (Transform child in o.transform.children.ToArray ())
				Destroy (child.gameObject);
		}

		public static void DontDestroyOnLoad (Object target) {
			((GameObject)target).kept = true;
		}

		// A copy of the object and its components; each copy wakes
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			GameObject from = (GameObject)original;
			GameObject copy = new GameObject (from.name + "(Clone)") { tag = from.tag };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.transform.localScale = from.transform.localScale;
			// Unity's Instantiate clones the whole hierarchy, but here only the root's components
			// are copied, and its children are not.
			foreach (Component c in from.components)
				copy.Attach (c.Copy ());
			return copy;
		}

		// As in Unity, a destroyed object equals null
		public static bool operator == (Object a, Object b) {
			if (ReferenceEquals (a, b))
				return true;
			if (ReferenceEquals (a, null))
				return b.destroyed;
			return ReferenceEquals (b, null) && a.destroyed;
		}

		public static bool operator != (Object a, Object b) {
			return !(a == b);
		}

		public override bool Equals (object other) {
			return base.Equals (other);
		}

		public override int GetHashCode () {
			return base.GetHashCode ();
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component> ();
		internal bool kept;

		public GameObject (string name) {
			this.name = name;
			transform = new Transform { gameObject = this };
			Engine.objects.Add (this);
		}

		public T AddComponent<T> () where T : Component, new () {
			return (T)Attach (new T ());
		}

		internal Component Attach (Component c) {
			c.gameObject = this;
			components.Add (c);
			Engine.Wake (c);
			return c;
		}

		public T GetComponent<T> () {
			foreach (Component c in components)
				if (c is T found)
					return found;
			return default(T);
		}

		// This object first, then its children
		public T GetComponentInChildren<T> () {
			T found = GetComponent<T> ();
			foreach (Transform child in transform.children)
				if (found == null)
					found = child.gameObject.GetComponentInChildren<T> ();
			return found;
		}

		public bool CompareTag (string tag) {
			return this.tag == tag;
		}

		// Live objects only
		public static GameObject Find (string name) {
			return Engine.objects.Find (o => o.name == name);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		internal bool started;

		public Transform transform {
			get { return gameObject.transform; }
		}

		public bool CompareTag (string tag) {
			return gameObject.CompareTag (tag);
		}

		public T GetComponent<T> () {
			return gameObject.GetComponent<T> ();
		}

		public T GetComponentInChildren<T> () {
			return gameObject.GetComponentInChildren<T> ();
		}

		internal Component Copy () {
			Component c = (Component)MemberwiseClone ();
			c.started = false;
			return c;
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		public void StartCoroutine (string methodName) {
			StartCoroutine ((IEnumerator)Engine.Method (GetType (), methodName).Invoke (this, null));
		}

		public void StartCoroutine (IEnumerator routine) {
			Engine.Run (this, routine);
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		internal readonly List<Transform> children = new List<Transform> ();
		Transform _parent;

		public Vector3 forward {
			get { return rotation * new Vector3 (0, 0, 1); }
		}

		public Transform parent {
			get { return _parent; }
			set {
				if (_parent != null)
					_parent.children.Remove (this);
				_parent = value;
				if (value != null)
					value.children.Add (this);
			}
		}

		public void LookAt (Vector3 worldPosition) {
			rotation = Quaternion.LookRotation (worldPosition - position);
		}
	}
}
