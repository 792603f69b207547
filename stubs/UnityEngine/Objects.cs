// Stand-in for the Unity 4 engine (not Unity): its object model, with only the members the game's
// scripts call. Host (Host.cs) plays the engine's part: frames, key presses, GUI clicks, scenes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		public virtual string name { get; set; }

		// As in Unity, a destroyed object reads as false and equals null.
		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
		/// <summary>
		/// Two different destroyed objects are equal here; in Unity they differ, because it
		/// compares their instance ids.
		/// </summary>
		public static bool operator ==(Object a, Object b) { return (bool)a || (bool)b ? ReferenceEquals(a, b) : true; }
		public static bool operator !=(Object a, Object b) { return !(a == b); }

		/// <summary>
		/// Destroy takes effect at once here and calls neither OnDisable nor OnDestroy. Unity
		/// delays destruction to the end of the frame and calls both.
		/// </summary>
		public static void Destroy(Object o)
		{
			if (o) o.Remove();
		}

		internal virtual void Remove() { destroyed = true; }
	}

	public sealed class GameObject : Object
	{
		internal static List<GameObject> all = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		bool active = true;
		public string tag = "Untagged";
		public Transform transform { get; private set; }

		public GameObject(string name = "GameObject")
		{
			this.name = name;
			all.Add(this);
			transform = AddComponent<Transform>();
		}

		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public NetworkView networkView { get { return GetComponent<NetworkView>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T();
			c.gameObject = this;
			components.Add(c);
			// A script adding a component wakes it at once; one added while the host builds a scene
			// waits for the next frame or its object's activation.
			var b = c as MonoBehaviour;
			// Unity runs Awake inside AddComponent whenever the object is active, not only during
			// a frame.
			if (b != null && Host.inFrame) b.Wake();
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public void SetActive(bool value)
		{
			if (active == value) return;
			var tree = Tree().ToList();
			var was = tree.Select(g => g.activeInHierarchy).ToList();
			active = value;
			for (int i = 0; i < tree.Count; i++)
			{
				if (tree[i].activeInHierarchy == was[i]) continue;
				foreach (var b in tree[i].components.OfType<MonoBehaviour>().ToList())
					if (b) b.ActiveChanged(!was[i]);
			}
		}

		internal IEnumerable<GameObject> Tree()
		{
			return new[] { this }.Concat(transform.children.ToList().SelectMany(t => t.gameObject.Tree()));
		}

		public void SendMessage(string method) { Send(method, new object[0]); }
		public void SendMessage(string method, object value) { Send(method, new[] { value }); }

		void Send(string method, object[] args)
		{
			bool received = false;
			if (activeInHierarchy)
				foreach (var b in components.OfType<MonoBehaviour>().ToList())
					if (b && b.Call(method, args)) received = true;
			if (!received) Debug.LogError("SendMessage " + method + " has no receiver!");
		}

		public static GameObject Find(string name)
		{
			return all.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			// A tag that no object uses gives null here; Unity throws for a tag that is not
			// defined in the project.
			return all.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
		}

		internal override void Remove()
		{
			destroyed = true;
			all.Remove(this);
			foreach (var c in components) c.destroyed = true;
			foreach (var t in transform.children.ToList()) t.gameObject.Remove();
			if (transform.parent) transform.parent.children.Remove(transform);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public Collider collider { get { return gameObject.collider; } }
		public NetworkView networkView { get { return gameObject.networkView; } }
		public Animation animation { get { return gameObject.animation; } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		internal override void Remove()
		{
			destroyed = true;
			gameObject.components.Remove(this);
		}
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;
		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (isEnabled == value) return;
				isEnabled = value;
				var b = this as MonoBehaviour;
				if (b != null && b.awoken && gameObject.activeInHierarchy) b.Call(value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		static Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
		internal bool awoken, started;

		public static void print(object message) { Debug.Log(message); }

		public void StartCoroutine(IEnumerator routine) { Host.StartCoroutine(this, routine); }
		public void StartCoroutine(string methodName) { StartCoroutine((IEnumerator)Run(Method(methodName, 0), new object[0])); }

		internal void Wake()
		{
			if (awoken || !this || !gameObject.activeInHierarchy) return;
			awoken = true;
			Call("Awake");
			if (enabled) Call("OnEnable");
		}

		internal void ActiveChanged(bool nowActive)
		{
			if (!awoken) Wake();
			else if (enabled) Call(nowActive ? "OnEnable" : "OnDisable");
			if (!nowActive) Host.StopCoroutines(this);
		}

		/// <summary>Calls this script's method of that name, whatever its access, as Unity's messages do.</summary>
		internal bool Call(string name, object[] args = null, bool rpcOnly = false)
		{
			args = args ?? new object[0];
			var m = Method(name, args.Length) ?? Method(name, 0);
			if (m == null || rpcOnly && m.GetCustomAttribute<RPC>() == null) return false;
			Run(m, m.GetParameters().Length == 0 ? new object[0] : args);
			return true;
		}

		MethodInfo Method(string name, int count)
		{
			var key = (GetType(), name, count);
			MethodInfo m;
			if (!methods.TryGetValue(key, out m))
			{
				for (var t = GetType(); m == null && t != typeof(MonoBehaviour); t = t.BaseType)
					m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(x => x.Name == name && x.GetParameters().Length == count);
				methods[key] = m;
			}
			return m;
		}

		object Run(MethodInfo m, object[] args)
		{
			// An exception in a script is rethrown to the caller here and ends the whole frame.
			// Unity logs it and goes on with the other scripts.
			try { return m.Invoke(this, args); }
			catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
		}
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;

		// As in Unity, a new parent keeps the child where it stands in the world.
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				var p = position;
				var r = rotation;
				if (parentTransform) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value) value.children.Add(this);
				position = p;
				rotation = r;
			}
		}

		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }

		public Vector3 position
		{
			get { return parent ? parent.position + parent.rotation * localPosition : localPosition; }
			set { localPosition = parent ? Quaternion.Inverse(parent.rotation) * (value - parent.position) : value; }
		}

		public Quaternion rotation
		{
			get { return parent ? parent.rotation * localRotation : localRotation; }
			set { localRotation = parent ? Quaternion.Inverse(parent.rotation) * value : value; }
		}

		public Vector3 localEulerAngles
		{
			get { return localRotation.eulerAngles; }
			set { localRotation = Quaternion.Euler(value); }
		}

		public void Rotate(Vector3 eulerAngles) { localRotation = localRotation * Quaternion.Euler(eulerAngles); }

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			var q = Quaternion.AngleAxis(angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}

		public void LookAt(Vector3 worldPosition) { rotation = Quaternion.LookRotation(worldPosition - position); }
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }
		/// <summary>
		/// Play plays nothing here, and isPlaying stays true until Stop; in Unity it turns false
		/// when the clip ends.
		/// </summary>
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class Rigidbody : Component
	{
		public float mass = 1;
		public float drag;
	}

	public class Collider : Behaviour { }

	public class AnimationState
	{
		public float speed = 1;
	}

	public class Animation : Behaviour
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public bool isPlaying { get; private set; }

		public AnimationState this[string clip]
		{
			get
			{
				if (!states.ContainsKey(clip)) states[clip] = new AnimationState();
				return states[clip];
			}
		}

		public void Play() { isPlaying = true; }
	}
}
