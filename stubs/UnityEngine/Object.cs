// Stand-in for the Unity engine (UnityEngine.dll), which can't be had here: objects, components and
// behaviours, with only the members that the game's scripts call and the few the host builds with.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static implicit operator bool(Object o) { return o != null && !o.destroyed; }

		// A GameObject goes at the end of the frame, t seconds on; the earliest call wins.
		public static void Destroy(Object obj, float t = 0)
		{
			// Only a GameObject may be passed here; a component throws an invalid cast, whereas
			// Unity would destroy just that component.
			GameObject go = (GameObject)obj;
			go.destroyAt = Math.Min(go.destroyAt, Engine.time + t);
		}

		// Copies a GameObject, or a component's GameObject, with its components' field values and its
		// children into the scene, and returns the copy in the original's type.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Component part = original as Component;
			GameObject source = part != null ? part.gameObject : (GameObject)original;
			Dictionary<object, object> copies = new Dictionary<object, object>();
			GameObject copy = Copy(source, copies);
			copy.name = source.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (MonoBehaviour c in copies.Values.OfType<MonoBehaviour>().ToArray())
				if (copy.active) Engine.Send(c, "Awake");
			return part != null ? (Object)copies[part] : copy;
		}

		static GameObject Copy(GameObject source, Dictionary<object, object> copies)
		{
			GameObject copy = new GameObject(source.name) { tag = source.tag, activeSelf = source.activeSelf };
			copies[source] = copy;
			copies[source.transform] = copy.transform;
			copy.transform.rotation = source.transform.rotation;
			foreach (Component c in source.components)
				if (c != source.transform)
				{
					Component k = (Component)c.MemberwiseClone();
					k.gameObject = copy;
					if (k is MonoBehaviour) ((MonoBehaviour)k).started = false;
					copy.components.Add(k);
					copies[c] = k;
				}
			foreach (Transform child in source.transform.children)
			{
				GameObject c = Copy(child.gameObject, copies);
				c.transform.position = child.position;
				c.transform.SetParent(copy.transform);
			}
			return copy;
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform;
		internal bool activeSelf = true;
		internal double destroyAt = double.MaxValue;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			Engine.objects.Add(this);
		}

		public bool active { get { return activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.active); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }

		public static GameObject Find(string name)
		{
			return Engine.objects.Find(g => g.name == name && g.active);
		}

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			if (c is MonoBehaviour && active) Engine.Send((MonoBehaviour)c, "Awake");
			return c;
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component GetComponent(Type type) { return components.Find(type.IsInstanceOfType); }

		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		public Component[] GetComponents(Type type) { return components.FindAll(type.IsInstanceOfType).ToArray(); }

		public Component GetComponentInChildren(Type type)
		{
			Component found = GetComponent(type);
			foreach (Transform child in transform.children)
				if (found == null && child.gameObject.active) found = child.gameObject.GetComponentInChildren(type);
			return found;
		}

		// Deactivating stops the coroutines of the object and its children.
		public void SetActive(bool value)
		{
			if (!value) Engine.StopCoroutines(this);
			activeSelf = value;
		}

		public void SendMessage(string methodName, object value)
		{
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour) Engine.Send((MonoBehaviour)c, methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }

		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public void StartCoroutine(IEnumerator routine) { Engine.StartCoroutine(this, routine); }

		public static void print(object message) { Console.WriteLine(message); }
	}

	// Positions are kept in world space; a child does not follow its parent.
	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Transform parent { get; private set; }
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
		}

		public Vector3 right { get { return rotation * new Vector3(1, 0, 0); } }

		// Turns the forward axis towards the target, with no roll.
		public void LookAt(Transform target)
		{
			Vector3 d = target.position - position;
			if (d.x == 0 && d.z == 0 && d.y == 0) return;
			float flat = (float)Math.Sqrt(d.x * d.x + d.z * d.z);
			rotation = Quaternion.Euler((float)(-Math.Atan2(d.y, flat) * 180 / Math.PI), (float)(Math.Atan2(d.x, d.z) * 180 / Math.PI), 0);
		}

		public void SetParent(Transform p)
		{
			// The transform stays in its old parent's child list, whereas Unity moves it. A null
			// parent throws here, whereas Unity detaches the transform.
			parent = p;
			p.children.Add(this);
		}
	}
}
