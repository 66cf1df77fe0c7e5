// Stand-in for the engine's Object, GameObject, Component, Transform, Behaviour and MonoBehaviour
// (Unity itself is not here). Objects live in the running scene (see Engine.cs); a Transform keeps
// its position and rotation relative to its parent. Only the members the game's scripts call, plus
// the host's side: no scale, no layers, no SendMessage, no inactive-object coroutine stop.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		static int lastId;
		internal int id = ++lastId;
		internal bool destroyed;
		public string name;

		/// <summary>False for null and for a destroyed object.</summary>
		public static implicit operator bool(Object o) => o is not null && !o.destroyed;

		internal Object Copy()
		{
			Object o = (Object)MemberwiseClone();
			o.id = ++lastId;
			return o;
		}

		/// <summary>Copies the object with its children and components, named "NAME(Clone)", into the scene.</summary>
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			GameObject copy = (original as GameObject).CopyTree(null);
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy as T;
		}

		/// <summary>Removes the object at the end of the frame.</summary>
		public static void Destroy(Object obj) => Destroy(obj, 0);

		/// <summary>Removes the object after that much game time; the earliest request wins.</summary>
		public static void Destroy(Object obj, float t)
		{
			GameObject go = (GameObject)obj;
			double at = Engine.time + t;
			if (!Engine.destroyAt.TryGetValue(go, out double due) || at < due) Engine.destroyAt[go] = at;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		bool active = true;
		public string tag = "Untagged";
		public Transform transform { get; }

		public GameObject() : this("New Game Object") { }

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.sceneObjects.Add(this);
		}

		public bool activeSelf => active;
		internal bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value) => active = value;

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		internal GameObject CopyTree(Transform parent)
		{
			GameObject go = new GameObject(name) { tag = tag, active = active };
			go.transform.parent = parent;
			go.transform.localPosition = transform.localPosition;
			go.transform.localRotation = transform.localRotation;
			foreach (Component c in components.Skip(1)) go.components.Add(c.CopyTo(go));
			foreach (Transform child in transform.children) child.gameObject.CopyTree(go.transform);
			return go;
		}

		/// <summary>An active object by name, or by path when the name holds '/' (a leading '/' starts at a root).</summary>
		public static GameObject Find(string name) => Transform.FindPath(name, true)?.gameObject;
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;

		public T GetComponent<T>() => gameObject.GetComponent<T>();

		/// <summary>Itself first, then its descendants in order.</summary>
		public T[] GetComponentsInChildren<T>()
		{
			List<T> found = new List<T>();
			Collect(transform, found);
			return found.ToArray();
		}

		static void Collect<T>(Transform t, List<T> found)
		{
			found.AddRange(t.gameObject.components.OfType<T>());
			foreach (Transform child in t.children) Collect(child, found);
		}

		internal virtual Component CopyTo(GameObject owner)
		{
			Component c = (Component)Copy();
			c.gameObject = owner;
			return c;
		}
	}

	public class Transform : Component
	{
		internal Vector3 localPosition;
		internal Quaternion localRotation = Quaternion.identity;
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;

		/// <summary>Setting the parent keeps the world position and rotation.</summary>
		public Transform parent
		{
			get => parentTransform;
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = p;
				rotation = r;
			}
		}

		public Vector3 position
		{
			get => parent == null ? localPosition : parent.position + parent.rotation * localPosition;
			set => localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position);
		}

		public Quaternion rotation
		{
			get => parent == null ? localRotation : parent.rotation * localRotation;
			set => localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value;
		}

		public Vector3 forward => rotation * Vector3.forward;

		/// <summary>Degrees about its own axes.</summary>
		public void Rotate(float xAngle, float yAngle, float zAngle) => localRotation = localRotation * Quaternion.Euler(xAngle, yAngle, zAngle);

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion q = Quaternion.AngleAxis(angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}

		public void LookAt(Transform target) => LookAt(target.position);

		public void LookAt(Vector3 worldPosition)
		{
			Vector3 d = worldPosition - position;
			if (d.sqrMagnitude > 0) rotation = Quaternion.LookRotation(d, Vector3.up);
		}

		/// <summary>Moves in its own space.</summary>
		public void Translate(Vector3 translation) => position = position + rotation * translation;

		/// <summary>A child by path, inactive ones included; a leading '/' starts at a root.</summary>
		public Transform Find(string n) => n.StartsWith("/") ? FindPath(n, false) : Walk(this, n.Split('/'), 0, false);

		internal static Transform FindPath(string path, bool activeOnly)
		{
			string[] parts = path.TrimStart('/').Split('/');
			foreach (GameObject go in Engine.sceneObjects)
			{
				if (go.name != parts[0] || (path.StartsWith("/") && go.transform.parent != null)) continue;
				Transform t = Walk(go.transform, parts, 1, activeOnly);
				if (t != null) return t;
			}
			return null;
		}

		static Transform Walk(Transform t, string[] parts, int i, bool activeOnly)
		{
			if (i == parts.Length) return activeOnly && !t.gameObject.activeInHierarchy ? null : t;
			foreach (Transform child in t.children)
			{
				if (child.gameObject.name != parts[i]) continue;
				Transform found = Walk(child, parts, i + 1, activeOnly);
				if (found != null) return found;
			}
			return null;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		internal bool Live => enabled && !destroyed && gameObject.activeInHierarchy;

		/// <summary>Runs to its first yield at once.</summary>
		public void StartCoroutine(IEnumerator routine) => Engine.StartRoutine(this, null, routine);

		/// <summary>Starts the IEnumerator method of that name; a void method starts nothing.</summary>
		public void StartCoroutine(string methodName)
		{
			MethodInfo m = GetType().GetMethod(methodName, Engine.AnyInstance);
			if (m != null && m.ReturnType == typeof(IEnumerator)) Engine.StartRoutine(this, methodName, (IEnumerator)m.Invoke(this, null));
		}

		/// <summary>Stops the coroutines started by that name.</summary>
		public void StopCoroutine(string methodName)
		{
			foreach (Engine.Routine r in Engine.routines) if (r.owner == this && r.name == methodName) r.stopped = true;
		}

		internal override Component CopyTo(GameObject owner)
		{
			MonoBehaviour b = (MonoBehaviour)base.CopyTo(owner);
			b.started = false;
			return b;
		}
	}
}
