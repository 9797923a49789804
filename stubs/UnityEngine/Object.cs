// Stand-in for Unity 4's UnityEngine (not Unity itself): objects, game objects, components and
// behaviours, holding only what the game's scripts call. Player.cs does the host's part.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string _name;

		public virtual string name { get { return _name; } set { _name = value; } }

		// A destroyed object compares equal to null, as in Unity.
		public static bool operator == (Object a, Object b)
		{
			bool aNull = (object)a == null || a.destroyed, bNull = (object)b == null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals (a, b);
		}

		public static bool operator != (Object a, Object b) { return !(a == b); }

		public override bool Equals (object other) { return other is Object && this == (Object)other; }

		public override int GetHashCode () { return base.GetHashCode (); }

		public static Object Instantiate (Object original) { return Player.Clone ((GameObject)original); }

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = Player.Clone ((GameObject)original);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		// Done at the end of the frame.
		public static void Destroy (Object obj) { if (obj != null) Player.doomed.Add (obj); }

		public static void DontDestroyOnLoad (Object target)
		{
			GameObject gameObject = target as GameObject ?? ((Component)target).gameObject;
			gameObject.kept = true;
		}

		public static T FindObjectOfType<T> () where T : Object { return (T)FindObjectOfType (typeof (T)); }

		public static Object FindObjectOfType (System.Type type)
		{
			foreach (GameObject gameObject in Player.objects)
				if (gameObject.activeInHierarchy)
					foreach (Component component in gameObject.components)
						if (type.IsInstanceOfType (component) && !component.destroyed)
							return component;
			return null;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		internal bool active = true, kept;

		public GameObject (string name)
		{
			this.name = name;
			transform = new Transform ();
			Player.Attach (this, transform);
			Player.objects.Add (this);
		}

		public Transform transform { get; private set; }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public Renderer renderer { get { return GetComponent<Renderer> (); } }
		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem> (); } }

		public void SetActive (bool value)
		{
			if (active == value)
				return;
			List<GameObject> tree = transform.Tree ();
			List<bool> before = tree.ConvertAll (g => g.activeInHierarchy);
			active = value;
			for (int i = 0; i < tree.Count; i++)
				if (before [i] != tree [i].activeInHierarchy)
					Player.Activate (tree [i], !before [i]);
		}

		public T GetComponent<T> () where T : Component
		{
			foreach (Component component in components)
				if (component is T && !component.destroyed)
					return (T)component;
			return null;
		}

		// Itself first, then its children, active ones only.
		public T GetComponentInChildren<T> () where T : Component
		{
			if (!activeInHierarchy)
				return null;
			T found = GetComponent<T> ();
			foreach (Transform child in transform)
				if (found == null)
					found = child.gameObject.GetComponentInChildren<T> ();
			return found;
		}

		public T AddComponent<T> () where T : Component, new ()
		{
			T component = new T ();
			Player.Attach (this, component);
			if (component is ParticleSystem && renderer == null)
				Player.Attach (this, new Renderer ());
			Player.WakeAll ();
			return component;
		}

		public static GameObject Find (string name)
		{
			return Player.objects.Find (g => g.name == name && g.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		internal bool awoken;

		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Renderer renderer { get { return GetComponent<Renderer> (); } }
		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem> (); } }
		public GUIText guiText { get { return GetComponent<GUIText> (); } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }

		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T> (); }

		public T GetComponentInChildren<T> () where T : Component { return gameObject.GetComponentInChildren<T> (); }

		// A copy for Instantiate: field values copied, not yet woken.
		internal virtual Component Copy ()
		{
			Component copy = (Component)MemberwiseClone ();
			copy.awoken = false;
			return copy;
		}
	}

	public class Behaviour : Component
	{
		bool _enabled = true;

		public bool enabled
		{
			get { return _enabled; }
			set {
				if (_enabled == value)
					return;
				_enabled = value;
				if (awoken && gameObject.activeInHierarchy)
					Player.Send (this, value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void Invoke (string methodName, float time) { Player.Schedule (this, methodName, time, -1); }

		public void InvokeRepeating (string methodName, float time, float repeatRate) { Player.Schedule (this, methodName, time, repeatRate); }

		public void CancelInvoke () { Player.calls.RemoveAll (c => c.owner == this); }

		public Coroutine StartCoroutine (IEnumerator routine) { return Player.Run (this, routine); }

		internal override Component Copy ()
		{
			MonoBehaviour copy = (MonoBehaviour)base.Copy ();
			copy.started = false;
			return copy;
		}
	}

	public sealed class Coroutine
	{
	}

	public class Transform : Component, IEnumerable
	{
		Vector3 _position;
		Transform _parent;
		readonly List<Transform> children = new List<Transform> ();

		public Vector3 localScale { get; set; } = new Vector3 (1, 1, 1);
		public Quaternion rotation { get; set; } = Quaternion.identity;
		public int childCount { get { return children.Count; } }

		// World position; children move with their parent.
		public Vector3 position
		{
			get { return _position; }
			set { Shift (value - _position); }
		}

		// Setting the parent keeps the world position.
		public Transform parent
		{
			get { return _parent; }
			set {
				if (_parent != null)
					_parent.children.Remove (this);
				_parent = value;
				if (value != null)
					value.children.Add (this);
			}
		}

		public IEnumerator GetEnumerator () { return children.ToArray ().GetEnumerator (); }

		public void Translate (Vector3 translation) { position += translation; }

		void Shift (Vector3 delta)
		{
			_position += delta;
			foreach (Transform child in children)
				child.Shift (delta);
		}

		internal Vector3 lossyScale
		{
			get {
				Vector3 scale = _parent == null ? new Vector3 (1, 1, 1) : _parent.lossyScale;
				return new Vector3 (scale.x * localScale.x, scale.y * localScale.y, scale.z * localScale.z);
			}
		}

		internal List<GameObject> Tree ()
		{
			List<GameObject> tree = new List<GameObject> { gameObject };
			foreach (Transform child in children)
				tree.AddRange (child.Tree ());
			return tree;
		}
	}
}
