// Stand-in for the Unity engine (not Unity's code): the object model the game's scripts use —
// Object, GameObject, Component, Transform, Behaviour and MonoBehaviour — kept to the members that
// the scripts, iTween's replacement and the host call. EngineHost runs the frames.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Base of what the engine holds; converts to false when null or destroyed.
	/// </summary>
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static implicit operator bool (Object o)
		{
			return !ReferenceEquals (o, null) && !o.destroyed;
		}

		/// <summary>
		/// Clones a game object with its components and children, at the given place.
		/// </summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			GameObject clone = ((GameObject)original).Clone (null);
			clone.name = original.name + "(Clone)";
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			return clone;
		}

		public static void DestroyImmediate (Object obj)
		{
			obj.Destroy ();
		}

		/// <summary>
		/// Keeps a game object through level switches.
		/// </summary>
		public static void DontDestroyOnLoad (Object target)
		{
			((GameObject)target).keepOnLoad = true;
		}

		internal virtual void Destroy ()
		{
			destroyed = true;
		}
	}

	public sealed class GameObject : Object
	{
		internal static readonly List<GameObject> all = new List<GameObject> ();
		internal readonly List<Component> components = new List<Component> ();
		internal bool keepOnLoad;
		bool active = true;

		public string tag = "Untagged";

		public GameObject (string name)
		{
			this.name = name;
			Attach (new Transform ());
			all.Add (this);
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }

		/// <summary>
		/// True when this object and every parent are active.
		/// </summary>
		public bool activeInHierarchy
		{
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value)
		{
			active = value;
		}

		public T GetComponent<T> () where T : class
		{
			foreach (Component c in components) {
				if (c is T) return c as T;
			}
			return null;
		}

		/// <summary>
		/// Looks on this object, then down its active children.
		/// </summary>
		public T GetComponentInChildren<T> () where T : class
		{
			if (!activeInHierarchy) return null;
			T found = GetComponent<T> ();
			foreach (Transform child in transform.children) {
				if (found == null) found = child.gameObject.GetComponentInChildren<T> ();
			}
			return found;
		}

		public T AddComponent<T> () where T : Component
		{
			return (T)AddComponent (typeof (T));
		}

		public Component AddComponent (Type type)
		{
			return Attach ((Component)Activator.CreateInstance (type, true));
		}

		/// <summary>
		/// The first active object of that name.
		/// </summary>
		public static GameObject Find (string name)
		{
			foreach (GameObject go in all) {
				if (go.name == name && go.activeInHierarchy) return go;
			}
			return null;
		}

		/// <summary>
		/// Calls the named method, private ones too, on every script of this object.
		/// </summary>
		public void SendMessage (string methodName, object value)
		{
			foreach (Component c in components.ToArray ()) {
				if (c is MonoBehaviour) ((MonoBehaviour)c).Message (methodName, value);
			}
		}

		Component Attach (Component c)
		{
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		internal GameObject Clone (Transform parent)
		{
			GameObject copy = new GameObject (name);
			copy.tag = tag;
			copy.active = active;
			copy.transform.parent = parent;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localScale = transform.localScale;
			copy.transform.rotation = transform.rotation;
			for (int i = 1; i < components.Count; i++) {
				copy.Attach (components[i].Copy ());
			}
			foreach (Transform child in transform.children.ToArray ()) {
				child.gameObject.Clone (copy.transform);
			}
			return copy;
		}

		internal override void Destroy ()
		{
			base.Destroy ();
			all.Remove (this);
			transform.parent = null;
			foreach (Transform child in transform.children.ToArray ()) {
				child.gameObject.Destroy ();
			}
			foreach (Component c in components) {
				c.destroyed = true;
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T> () where T : class
		{
			return gameObject.GetComponent<T> ();
		}

		internal virtual Component Copy ()
		{
			return (Component)MemberwiseClone ();
		}

		internal override void Destroy ()
		{
			base.Destroy ();
			gameObject.components.Remove (this);
		}
	}

	/// <summary>
	/// Place, scale and turn of an object. World position is the parent's plus the local one;
	/// parents do not turn or scale their children.
	/// </summary>
	public sealed class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform> ();

		public Vector3 localPosition;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		public Quaternion rotation;

		public Transform parent
		{
			get { return parentTransform; }
			set {
				if (parentTransform != null) parentTransform.children.Remove (this);
				parentTransform = value;
				if (value != null) value.children.Add (this);
			}
		}

		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		public Quaternion localRotation { get { return rotation; } set { rotation = value; } }
		public Vector3 right { get { return rotation * new Vector3 (1, 0, 0); } }
		public Vector3 up { get { return rotation * new Vector3 (0, 1, 0); } }

		/// <summary>
		/// Moves along this transform's own axes.
		/// </summary>
		public void Translate (Vector3 translation)
		{
			position = position + rotation * translation;
		}

		/// <summary>
		/// Turns this transform (yaw and pitch, no roll) so that its forward axis points at target.
		/// </summary>
		public void LookAt (Transform target)
		{
			Vector3 d = target.position - position;
			float yaw = (float)(Math.Atan2 (d.x, d.z) * 180 / Math.PI);
			float pitch = (float)(-Math.Atan2 (d.y, Math.Sqrt (d.x * d.x + d.z * d.z)) * 180 / Math.PI);
			rotation = new Quaternion (new Vector3 (pitch, yaw, 0));
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;

		public bool isActiveAndEnabled { get { return enabled && gameObject.activeInHierarchy; } }

		/// <summary>
		/// The engine's own per-frame work for built-in components, run after the scripts' Update.
		/// </summary>
		internal virtual void EngineUpdate ()
		{
		}
	}

	/// <summary>
	/// Base of the game's scripts: its messages (Awake, Start, Update, OnGUI, …) are found by name
	/// and its invokes wait on game time.
	/// </summary>
	public class MonoBehaviour : Behaviour
	{
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo> ();

		internal bool awake, started;
		List<Invocation> invokes = new List<Invocation> ();

		class Invocation
		{
			public string method;
			public double due;
			public float repeat;
		}

		public void Invoke (string methodName, float time)
		{
			InvokeRepeating (methodName, time, -1);
		}

		public void InvokeRepeating (string methodName, float time, float repeatRate)
		{
			invokes.Add (new Invocation { method = methodName, due = Time.now + time, repeat = repeatRate });
		}

		public void CancelInvoke (string methodName)
		{
			invokes.RemoveAll (i => i.method == methodName);
		}

		public static void print (object message)
		{
			Debug.Log (message);
		}

		/// <summary>
		/// Runs every invoke that is due; one set up meanwhile waits for the next frame.
		/// </summary>
		internal void RunDueInvokes ()
		{
			foreach (Invocation i in invokes.FindAll (i => i.due <= Time.now + 1e-4)) {
				if (!invokes.Contains (i) || destroyed) continue;
				if (i.repeat < 0) invokes.Remove (i);
				else i.due += i.repeat;
				Message (i.method);
			}
		}

		/// <summary>
		/// Calls a method of this script by name, as the engine sends its messages; an exception is
		/// logged and the frame goes on.
		/// </summary>
		internal void Message (string methodName, params object[] args)
		{
			string key = GetType ().FullName + "." + methodName;
			MethodInfo method;
			if (!methods.TryGetValue (key, out method)) {
				method = GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				methods[key] = method;
			}
			if (method == null || method.GetParameters ().Length != args.Length) return;
			try {
				method.Invoke (this, args);
			} catch (TargetInvocationException e) {
				Debug.LogError (e.InnerException.GetType ().Name + ": " + e.InnerException.Message + " (" + GetType ().Name + "." + methodName + ")");
			}
		}

		internal override Component Copy ()
		{
			MonoBehaviour copy = (MonoBehaviour)base.Copy ();
			copy.awake = copy.started = false;
			copy.invokes = new List<Invocation> ();
			return copy;
		}
	}
}
