// Stand-in for Unity's object model (not Unity): Object, GameObject, Component, Behaviour,
// MonoBehaviour and Transform, with only the members that src/ and stubs/ call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		string _name;
		internal bool destroyed;
		public virtual string name { get { return _name; } set { _name = value; } }

		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject clone = Engine.Copy((GameObject)original);
			Engine.roots.Add(clone);
			clone.transform.position = position;
			Engine.Awaken(clone);
			return clone;
		}

		public static void Destroy(Object o) { Engine.destroyQueue.Add(o); }

		public static void DontDestroyOnLoad(Object o) { ((GameObject)o).keep = true; }

		public static Object[] FindObjectsOfType(Type type)
		{
			var all = Engine.SceneObjects().Where(g => g.activeInHierarchy);
			if (type == typeof(GameObject)) return all.ToArray();
			return all.SelectMany(g => g.components).Where(type.IsInstanceOfType).ToArray();
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true, keep;
		public string tag = "Untagged";
		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }

		public GameObject(string name) : this(name, true) { }

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			transform = Attach(new Transform());
			if (inScene) Engine.roots.Add(this);
		}

		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			if (active == value) return;
			active = value;
			if (!Engine.building) Engine.Log.Add((value ? "show " : "hide ") + name);
			if (value) Engine.Awaken(this);
		}

		public T GetComponent<T>() where T : class { return components.OfType<T>().FirstOrDefault(); }
		public T AddComponent<T>() where T : Component, new() { return Attach(new T()); }

		internal T Attach<T>(T c) where T : Component
		{
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public static GameObject Find(string name) { return Engine.SceneObjects().FirstOrDefault(g => g.name == name && g.activeInHierarchy); }
		public static GameObject FindGameObjectWithTag(string tag) { return Engine.SceneObjects().FirstOrDefault(g => g.tag == tag && g.activeInHierarchy); }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } }
		public string tag { get { return gameObject.tag; } }
		public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
		internal Component Clone() { return (Component)MemberwiseClone(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public void Invoke(string methodName, float time) { Engine.Schedule(this, methodName, time); }

		public void CancelInvoke(string methodName) { Engine.Cancel(this, methodName); }

		public void StartCoroutine(IEnumerator routine) { Engine.Resume(new Engine.Routine { owner = this, body = routine }); }
	}

	public class Transform : Component, IEnumerable
	{
		internal Transform _parent;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Transform parent
		{
			get { return _parent; }
			set
			{
				Vector3 world = position;
				if (_parent != null) _parent.children.Remove(this); else Engine.roots.Remove(gameObject);
				_parent = value;
				if (value != null) value.children.Add(this); else Engine.roots.Add(gameObject);
				position = world;
			}
		}

		public Vector3 position
		{
			get { return _parent == null ? localPosition : _parent.position + localPosition; }
			set { localPosition = _parent == null ? value : value - _parent.position; }
		}

		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }
		public Transform FindChild(string name) { return children.FirstOrDefault(c => c.name == name); }
		public IEnumerator GetEnumerator() { return children.ToList().GetEnumerator(); }
	}
}
