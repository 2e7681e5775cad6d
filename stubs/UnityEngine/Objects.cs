// Stand-in for the Unity engine (not Unity's code): objects, components, scripts and their life in a scene.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string ownName;
		/// <summary>Set by Destroy: the object gets no more calls.</summary>
		internal bool dying;
		/// <summary>Set at the end of the frame of its Destroy: from then on it compares equal to null.</summary>
		internal bool destroyed;

		public virtual string name { get => ownName; set => ownName = value; }

		static bool IsNull(Object o) => ReferenceEquals(o, null) || o.destroyed;
		public static bool operator ==(Object a, Object b) => IsNull(a) || IsNull(b) ? IsNull(a) && IsNull(b) : ReferenceEquals(a, b);
		public static bool operator !=(Object a, Object b) => !(a == b);
		public static implicit operator bool(Object o) => !IsNull(o);
		public override bool Equals(object o) => o is Object u ? this == u : o == null && IsNull(this);
		public override int GetHashCode() => base.GetHashCode();

		/// <summary>Copies a GameObject (or a component's GameObject) with its children and components, wakes the copy's scripts and returns it.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			var map = new Dictionary<object, object>();
			GameObject copy = source.CloneTree(map);
			foreach (Component c in map.Values.OfType<Component>()) c.Remap(map);
			// Only the position is applied: the rotation argument is ignored here, while Unity
			// gives the copy that rotation.
			copy.transform.position = position;
			Engine.MakeLive(copy);
			return original is GameObject ? copy : (Object)map[original];
		}

		public static void Destroy(Object obj) => Engine.Destroy(obj, 0);
		public static void Destroy(Object obj, float seconds) => Engine.Destroy(obj, seconds);
		public static void DontDestroyOnLoad(Object obj) => (obj as GameObject ?? ((Component)obj).gameObject).root.kept = true;
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool live, kept;
		/// <summary>
		/// tag is a plain field that takes any string; Unity throws when a tag not defined in the
		/// project is assigned.
		/// </summary>
		public string tag = "Untagged";
		public readonly Transform transform;

		/// <summary>A GameObject made by the host is live at once, as one placed in a scene.</summary>
		public GameObject(string name) : this(name, true) { }

		internal GameObject(string name, bool live)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			if (live) Engine.MakeLive(this);
		}

		public GameObject gameObject => this;
		internal GameObject root => transform.parent == null ? this : transform.parent.gameObject.root;
		public Renderer renderer => GetComponent<Renderer>();

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		Component AddComponent(Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes<RequireComponent>(true))
				if (GetComponent(r.type) == null) AddComponent(r.type);
			var c = (Component)Activator.CreateInstance(type, true);
			c.gameObject = this;
			components.Add(c);
			if (live && c is MonoBehaviour m) Engine.Wake(m);
			return c;
		}

		internal Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);
		public T GetComponent<T>() where T : class => GetComponent(typeof(T)) as T;
		public T GetComponentInChildren<T>() where T : class => GetComponentsInChildren<T>().FirstOrDefault();
		public T[] GetComponentsInChildren<T>() where T : class => Tree().SelectMany(g => g.components).OfType<T>().ToArray();

		/// <summary>This object and its descendants, depth first.</summary>
		internal IEnumerable<GameObject> Tree() => new[] { this }.Concat(transform.children.SelectMany(t => t.gameObject.Tree()));

		public static GameObject Find(string name) => Engine.objects.FirstOrDefault(g => g.name == name);

		internal GameObject CloneTree(Dictionary<object, object> map)
		{
			// The copy keeps the original's name; Unity appends "(Clone)" to the name of the
			// copied root.
			var copy = new GameObject(name, false) { tag = tag };
			map[this] = copy;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localScale = transform.localScale;
			map[transform] = copy.transform;
			foreach (Component c in components.Skip(1))
			{
				Component cc = c.Clone();
				cc.gameObject = copy;
				copy.components.Add(cc);
				map[c] = cc;
			}
			foreach (Transform child in transform.children)
				child.gameObject.CloneTree(map).transform.SetParent(copy.transform, false);
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public string tag => gameObject.tag;
		public Rigidbody2D rigidbody2D => GetComponent<Rigidbody2D>();
		public Collider2D collider2D => GetComponent<Collider2D>();
		public Renderer renderer => GetComponent<Renderer>();
		public ParticleSystem particleSystem => GetComponent<ParticleSystem>();
		public AudioSource audio => GetComponent<AudioSource>();
		public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
		public T GetComponentInChildren<T>() where T : class => gameObject.GetComponentInChildren<T>();
		public T[] GetComponentsInChildren<T>() where T : class => gameObject.GetComponentsInChildren<T>();

		internal virtual Component Clone()
		{
			// MemberwiseClone copies every field, private and non-serialized ones included, and
			// leaves arrays and lists shared with the original; Unity's copy carries only
			// serialized fields and gives the copy its own arrays and lists.
			var c = (Component)MemberwiseClone();
			if (c is MonoBehaviour m) m.started = false;
			return c;
		}

		/// <summary>Points the copy's fields that named the original's objects at their copies, as Unity does.</summary>
		internal void Remap(Dictionary<object, object> map)
		{
			for (Type t = GetType(); t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (f.GetValue(this) is Object o && map.TryGetValue(o, out object copy)) f.SetValue(this, copy);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine, null);

		public Coroutine StartCoroutine(string methodName)
		{
			MethodInfo m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return Engine.StartCoroutine(this, (IEnumerator)m.Invoke(this, null), methodName);
		}

		public void StopCoroutine(string methodName) => Engine.coroutines.RemoveAll(c => c.owner == this && c.name == methodName);

		public static void print(object message) => Debug.Log(message);
	}

	public sealed class Transform : Component
	{
		internal Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		internal Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Vector3 position
		{
			// World position is just the parents' positions added up; Unity also applies each
			// parent's rotation and scale.
			get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
			set => localPosition = parentTransform == null ? value : value - parentTransform.position;
		}

		/// <summary>The scale of this object in the world: its own times its parents'.</summary>
		internal Vector3 lossyScale => parentTransform == null ? localScale : Scale(parentTransform.lossyScale, localScale);
		static Vector3 Scale(Vector3 a, Vector3 b) => new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);

		/// <summary>Setting a parent keeps the world position; a child added to a live parent becomes live.</summary>
		public Transform parent { get => parentTransform; set => SetParent(value, true); }

		internal void SetParent(Transform p, bool keepWorld)
		{
			Vector3 world = position;
			parentTransform?.children.Remove(this);
			parentTransform = p;
			p?.children.Add(this);
			if (keepWorld) position = world;
			if (p != null && p.gameObject.live && !gameObject.live) Engine.MakeLive(gameObject);
		}

		public void Translate(Vector3 translation) => position = position + translation;
		public int childCount => children.Count;
		public Transform GetChild(int index) => children[index];
		public Transform FindChild(string name) => children.FirstOrDefault(c => c.name == name);
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public readonly Type type;
		public RequireComponent(Type type) { this.type = type; }
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal string name;
		internal IEnumerator routine;
		internal double resumeAt;
		internal int frame;
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
