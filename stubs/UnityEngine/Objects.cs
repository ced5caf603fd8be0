// Stand-in for the Unity engine's object model (Object, GameObject, Component, Transform, Behaviour,
// MonoBehaviour): only what the game's scripts use, written for this stand-in. Objects live in the
// current scene unless registered as assets; StandIn runs their messages.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		[NonSerialized] internal bool destroyed;
		[NonSerialized] string objectName;
		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static implicit operator bool(Object o) { return !IsNull(o); }
		static bool IsNull(Object o) { return (object)o == null || o.destroyed; }
		public static bool operator ==(Object a, Object b)
		{
			bool an = IsNull(a), bn = IsNull(b);
			if (an || bn) return an && bn;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		/// <summary>
		/// Equality is by reference only, so a destroyed object's Equals(null) is false here, while
		/// Unity's Equals treats it as null just as == does.
		/// </summary>
		public override bool Equals(object o) { return ReferenceEquals(this, o); }
		public override int GetHashCode() { return base.GetHashCode(); }
		/// <summary>
		/// Unity's ToString also puts the type in parentheses after the name, but this gives the
		/// name alone.
		/// </summary>
		public override string ToString() { return name; }

		public static Object Instantiate(Object original) { return Cloner.Clone(original, null, null); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Cloner.Clone(original, position, rotation); }
		public static void Destroy(Object obj)
		{
			// Destruction takes effect at once here, while Unity waits until the end of the
			// current frame.
			if (obj is GameObject) ((GameObject)obj).DestroyHierarchy();
			else if (obj is Component && !(obj is Transform)) { Component c = (Component)obj; c.gameObject.components.Remove(c); c.destroyed = true; }
			else if (obj != null) obj.destroyed = true;
		}
		/// <summary>Keeps the whole GameObject (the root of what is given) across scene loads.</summary>
		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target is Component ? ((Component)target).gameObject : target as GameObject;
			// Unity applies this only to root objects and warns for a child, but here a child
			// marks its root as kept.
			if (go != null) go.transform.root.gameObject.kept = true;
		}
	}

	public sealed class GameObject : Object
	{
		[NonSerialized] internal List<Component> components = new List<Component>();
		[NonSerialized] internal bool kept, isAsset;
		[NonSerialized] bool active = true;
		public string tag = "Untagged";
		public int layer;

		public GameObject(string name)
		{
			this.name = name;
			Transform t = new Transform();
			t.gameObject = this;
			components.Add(t);
			StandIn.AddRoot(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public GameObject gameObject { get { return this; } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public bool inScene { get { return !destroyed && StandIn.IsRoot(transform.root.gameObject); } }

		internal void SetActiveSilently(bool value) { active = value; }
		public void SetActive(bool value)
		{
			active = value;
			if (value) StandIn.AwakeAll(this);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			StandIn.AwakeAll(this);
			return c;
		}

		public T GetComponent<T>() where T : class { foreach (Component c in components) if (c is T) return c as T; return null; }
		public Component GetComponent(Type type) { foreach (Component c in components) if (type.IsInstanceOfType(c)) return c; return null; }
		public T[] GetComponents<T>() where T : class { List<T> l = new List<T>(); foreach (Component c in components) if (c is T) l.Add(c as T); return l.ToArray(); }
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) where T : class
		{
			List<T> l = new List<T>();
			foreach (GameObject g in transform.Hierarchy())
				if (includeInactive || g.activeInHierarchy) l.AddRange(g.GetComponents<T>());
			return l.ToArray();
		}

		public void SendMessage(string methodName) { SendMessage(methodName, null, true); }
		public void SendMessage(string methodName, object value) { SendMessage(methodName, value, true); }
		internal void SendMessage(string methodName, object value, bool hasValue, bool requireReceiver = true)
		{
			bool received = false;
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour && StandIn.Call((MonoBehaviour)c, methodName, value, hasValue)) received = true;
			if (!received && requireReceiver) Debug.LogError("SendMessage " + methodName + " has no receiver on " + name + "!");
		}

		public static GameObject Find(string name)
		{
			// Trimming the leading slash means a path such as /A also matches an A nested below
			// other objects, whereas Unity takes a leading slash to mean a root object.
			string[] path = name.Trim('/').Split('/');
			foreach (GameObject g in StandIn.SceneObjects())
			{
				if (!g.activeInHierarchy) continue;
				Transform t = g.transform;
				int i = path.Length - 1;
				while (i >= 0 && t != null && t.name == path[i]) { t = t.parent; i--; }
				if (i < 0) return g;
			}
			return null;
		}

		internal void DestroyHierarchy()
		{
			foreach (GameObject g in transform.Hierarchy())
			{
				g.destroyed = true;
				foreach (Component c in g.components) c.destroyed = true;
			}
			if (transform.parent != null) transform.parent.children.Remove(transform);
			StandIn.RemoveRoot(this);
		}
	}

	public class Component : Object
	{
		[NonSerialized] internal GameObject owner;
		public GameObject gameObject { get { return owner; } internal set { owner = value; } }
		public Transform transform { get { return owner.transform; } }
		public override string name { get { return owner.name; } set { owner.name = value; } }
		public string tag { get { return owner.tag; } set { owner.tag = value; } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public T GetComponent<T>() where T : class { return owner.GetComponent<T>(); }
		public Component GetComponent(Type type) { return owner.GetComponent(type); }
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) where T : class { return owner.GetComponentsInChildren<T>(includeInactive); }
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;
		/// <summary>
		/// Setting enabled only changes the flag, and no OnEnable or OnDisable runs, as it would in
		/// Unity.
		/// </summary>
		public bool enabled { get { return isEnabled; } set { isEnabled = value; } }
	}

	public class YieldInstruction { }
	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
	public sealed class Coroutine : YieldInstruction
	{
		internal IEnumerator routine;
		internal string methodName;
		internal float wakeAt;
	}

	public class MonoBehaviour : Behaviour
	{
		internal sealed class Invocation { public string method; public float due, repeat; }
		[NonSerialized] internal bool awoken, started;
		[NonSerialized] internal List<Invocation> invokes = new List<Invocation>();
		[NonSerialized] internal List<Coroutine> coroutines = new List<Coroutine>();

		public void Invoke(string methodName, float time) { invokes.Add(new Invocation { method = methodName, due = Time.time + time, repeat = -1 }); }
		public void InvokeRepeating(string methodName, float time, float repeatRate) { invokes.Add(new Invocation { method = methodName, due = Time.time + time, repeat = repeatRate }); }
		public void CancelInvoke() { invokes.Clear(); }
		public void CancelInvoke(string methodName) { invokes.RemoveAll(i => i.method == methodName); }

		public Coroutine StartCoroutine(string methodName)
		{
			IEnumerator e = StandIn.Run(this, methodName, null, false) as IEnumerator;
			return e == null ? null : Begin(e, methodName);
		}
		public Coroutine StartCoroutine(IEnumerator routine) { return Begin(routine, null); }
		Coroutine Begin(IEnumerator routine, string methodName)
		{
			Coroutine c = new Coroutine { routine = routine, methodName = methodName };
			coroutines.Add(c);
			StandIn.Advance(this, c);
			return c;
		}
	}

	public sealed class Transform : Component
	{
		[NonSerialized] internal Transform parentTransform;
		[NonSerialized] internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Transform parent
		{
			get { return parentTransform; }
			set { SetParent(value, true); }
		}
		public void SetParent(Transform p, bool worldPositionStays = true)
		{
			Vector3 pos = position; Quaternion rot = rotation;
			if (parentTransform != null) parentTransform.children.Remove(this);
			else StandIn.RemoveRoot(gameObject);
			parentTransform = p;
			if (p != null) p.children.Add(this);
			else StandIn.AddRoot(gameObject);
			StandIn.changed = true;
			// localScale is left as it was, while Unity also adjusts it to keep the world scale.
			if (worldPositionStays) { position = pos; rotation = rot; }
		}
		public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }
		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }
		public Transform Find(string path)
		{
			Transform t = this;
			foreach (string part in path.Split('/'))
			{
				Transform next = null;
				foreach (Transform c in t.children) if (c.name == part) { next = c; break; }
				if (next == null) return null;
				t = next;
			}
			return t;
		}
		internal IEnumerable<GameObject> Hierarchy()
		{
			yield return gameObject;
			foreach (Transform c in children.ToArray())
				foreach (GameObject g in c.Hierarchy()) yield return g;
		}

		public Vector3 position
		{
			// These conversions and InverseTransformPoint ignore parent scale, while Unity's world
			// positions include it.
			get { return parentTransform == null ? localPosition : parentTransform.rotation * localPosition + parentTransform.position; }
			set { localPosition = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position); }
		}
		public Quaternion rotation
		{
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public Vector3 right { get { return rotation * Vector3.right; } }
		public Vector3 up { get { return rotation * Vector3.up; } }

		public void Rotate(float xAngle, float yAngle, float zAngle) { localRotation = localRotation * Quaternion.Euler(xAngle, yAngle, zAngle); }
		public void LookAt(Vector3 worldPosition) { rotation = Quaternion.LookRotation(worldPosition - position, Vector3.up); }
		public void LookAt(Transform target) { LookAt(target.position); }
		public Vector3 InverseTransformPoint(Vector3 p) { return Quaternion.Inverse(rotation) * (p - position); }
		public Vector3 InverseTransformPoint(float x, float y, float z) { return InverseTransformPoint(new Vector3(x, y, z)); }
		public Vector3 InverseTransformDirection(Vector3 d) { return Quaternion.Inverse(rotation) * d; }
	}
}
