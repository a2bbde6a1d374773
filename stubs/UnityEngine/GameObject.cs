// Stand-in for the Unity engine (see README): GameObject, a named object in the hierarchy holding components.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class GameObject : Object
	{
		internal readonly List<Component> m_Components = new List<Component>();
		internal bool m_ActiveSelf = true;
		internal bool m_InScene;
		internal bool m_Live;          // activeInHierarchy as last applied (Awake/OnEnable/OnDisable have run for it)
		internal bool m_Lenient;       // a placeholder: missing children and components are made on demand
		internal bool m_DontDestroyOnLoad;
		Transform m_Transform;

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) : this(name, true) { }
		public GameObject(string name, params Type[] components) : this(name, true)
		{
			foreach (Type t in components)
				AddComponent(t);
		}
		internal GameObject(string name, bool inScene)
		{
			m_Name = name ?? "";
			m_Transform = new Transform();
			m_Transform.m_GameObject = this;
			m_Components.Add(m_Transform);
			if (inScene)
			{
				m_InScene = true;
				m_Live = true;
				PlayerLoop.s_Roots.Add(this);
			}
		}

		public Transform transform => m_Transform;
		public GameObject gameObject => this;
		public int layer { get; set; }
		/// <summary>
		/// Any string can be set as the tag in this stub; Unity accepts only tags defined in the
		/// project and throws otherwise.
		/// </summary>
		public string tag { get; set; } = "Untagged";
		public bool CompareTag(string tag) => this.tag == tag;

		internal bool IsLenient
		{
			get
			{
				for (Transform t = m_Transform; t != null; t = t.m_Parent)
					if (t.m_GameObject.m_Lenient)
						return true;
				return false;
			}
		}

		public bool activeSelf => m_ActiveSelf;
		public bool activeInHierarchy
		{
			get
			{
				if (!m_InScene || m_Destroyed)
					return false;
				for (Transform t = m_Transform; t != null; t = t.m_Parent)
					if (!t.m_GameObject.m_ActiveSelf)
						return false;
				return true;
			}
		}
		public bool active { get => activeInHierarchy; set => SetActive(value); }
		public void SetActive(bool value)
		{
			// A child made on demand that the game shows is one the prefab holds: counted from then on.
			if (value)
				transform.m_Made = false;
			if (m_ActiveSelf == value)
				return;
			m_ActiveSelf = value;
			PlayerLoop.RefreshActive(this);
		}

		// Components
		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
		public Component AddComponent(Type componentType) => PlayerLoop.AddComponent(this, componentType);

		public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
		public Component GetComponent(Type type)
		{
			foreach (Component c in m_Components)
				if (type.IsInstanceOfType(c) && !c.m_Destroyed)
					return c;
			// Unity's GetComponent never adds anything; here an object under a placeholder
			// (m_Lenient on it or an ancestor) gets a new component when none matches.
			if (IsLenient && CanMake(type))
				return AddComponent(type);
			return null;
		}
		internal static bool CanMake(Type type) =>
			typeof(Component).IsAssignableFrom(type) && !type.IsAbstract && !type.ContainsGenericParameters && type != typeof(Transform) && type.GetConstructor(Type.EmptyTypes) != null;

		public T[] GetComponents<T>() => ToArray<T>(Collect(typeof(T), false, true, false));

		public T GetComponentInChildren<T>() => (T)(object)GetComponentInChildren(typeof(T), false);
		internal Component GetComponentInChildren(Type type, bool includeInactive)
		{
			List<Component> found = Collect(type, true, includeInactive, true);
			if (found.Count > 0)
				return found[0];
			if (IsLenient && CanMake(type))
				return AddComponent(type);
			return null;
		}
		public T[] GetComponentsInChildren<T>() => ToArray<T>(Collect(typeof(T), true, false, false));
		public T[] GetComponentsInChildren<T>(bool includeInactive) => ToArray<T>(Collect(typeof(T), true, includeInactive, false));

		public T GetComponentInParent<T>() => (T)(object)GetComponentInParent(typeof(T));
		internal Component GetComponentInParent(Type type)
		{
			// Inactive objects are searched too in this stub, unlike Unity, whose
			// GetComponentInParent without includeInactive returns only components on active
			// objects.
			for (Transform t = m_Transform; t != null; t = t.m_Parent)
				foreach (Component c in t.m_GameObject.m_Components)
					if (type.IsInstanceOfType(c) && !c.m_Destroyed)
						return c;
			return null;
		}

		// Depth first from this object; without includeInactive, objects switched off (and what lies under them) are skipped.
		internal List<Component> Collect(Type type, bool children, bool includeInactive, bool firstOnly)
		{
			List<Component> found = new List<Component>();
			CollectInto(this, type, children, includeInactive, firstOnly, found);
			return found;
		}
		static void CollectInto(GameObject go, Type type, bool children, bool includeInactive, bool firstOnly, List<Component> found)
		{
			if (go.m_Destroyed || (!includeInactive && !go.m_ActiveSelf))
				return;
			foreach (Component c in go.m_Components)
				if (type.IsInstanceOfType(c) && !c.m_Destroyed)
				{
					found.Add(c);
					if (firstOnly)
						return;
				}
			if (!children)
				return;
			foreach (Transform t in go.m_Transform.m_Children)
			{
				CollectInto(t.m_GameObject, type, true, includeInactive, firstOnly, found);
				if (firstOnly && found.Count > 0)
					return;
			}
		}
		static T[] ToArray<T>(List<Component> list)
		{
			T[] arr = new T[list.Count];
			for (int i = 0; i < arr.Length; i++)
				arr[i] = (T)(object)list[i];
			return arr;
		}

		// The engine's old shortcuts to common components.
		public Renderer renderer => GetComponent<Renderer>();
		/// <summary>
		/// As on Component, these answer through GetComponent here, while current Unity keeps them
		/// only as obsolete members that throw.
		/// </summary>
		public AudioSource audio => GetComponent<AudioSource>();
		public Camera camera => GetComponent<Camera>();
		public Collider collider => GetComponent<Collider>();
		public Animation animation => GetComponent<Animation>();

		// Messages: a method of that name on every MonoBehaviour of the object (BroadcastMessage: and of its children).
		public void SendMessage(string methodName) => SendMessage(methodName, null, SendMessageOptions.RequireReceiver);
		public void SendMessage(string methodName, object value) => SendMessage(methodName, value, SendMessageOptions.RequireReceiver);
		public void SendMessage(string methodName, SendMessageOptions options) => SendMessage(methodName, null, options);
		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			if (!PlayerLoop.SendMessageTo(this, methodName, value) && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}
		public void BroadcastMessage(string methodName) => BroadcastMessage(methodName, null, SendMessageOptions.RequireReceiver);
		public void BroadcastMessage(string methodName, object parameter) => BroadcastMessage(methodName, parameter, SendMessageOptions.RequireReceiver);
		public void BroadcastMessage(string methodName, SendMessageOptions options) => BroadcastMessage(methodName, null, options);
		public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options)
		{
			if (!Broadcast(this, methodName, parameter) && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("BroadcastMessage " + methodName + " has no receiver!");
		}
		static bool Broadcast(GameObject go, string methodName, object parameter)
		{
			bool any = PlayerLoop.SendMessageTo(go, methodName, parameter);
			foreach (Transform t in go.m_Transform.m_Children.ToArray())
				if (t.m_GameObject.activeInHierarchy)
					any |= Broadcast(t.m_GameObject, methodName, parameter);
			return any;
		}

		// The first active object in the scene with that name; a name with '/' is a path of names (leading '/': from a root).
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static GameObject Find(string name)
		{
			if (name == null)
				return null;
			bool fromRoot = name.StartsWith("/");
			string[] parts = name.Trim('/').Split('/');
			foreach (GameObject root in PlayerLoop.s_Roots.ToArray())
			{
				GameObject found = FindIn(root, parts, fromRoot);
				if (found != null)
					return found;
			}
			// A path nothing holds, looked up by a script of a placeholder window (a prefab the code made): the window's
			// prefab would hold it, so it is made there, as Transform.Find does under a placeholder.
			if (parts.Length > 1 && !fromRoot)
			{
				// StackFrame(1) is the method that called Find, kept as its own frame by the
				// NoInlining attribute; Unity's Find makes nothing and returns null when no object
				// matches.
				GameObject wnd = PlayerLoop.PlaceholderWindowOf(new System.Diagnostics.StackFrame(1).GetMethod()?.DeclaringType);
				if (wnd != null)
					return wnd.transform.Find(name)?.m_GameObject;
			}
			return null;
		}
		static GameObject FindIn(GameObject go, string[] parts, bool fromRoot)
		{
			if (go.m_Destroyed || !go.m_ActiveSelf)
				return null;
			if (go.m_Name == parts[0])
			{
				Transform t = go.m_Transform;
				for (int i = 1; i < parts.Length && t != null; i++)
					t = t.FindDirect(parts[i], true);
				if (t != null && t.m_GameObject.activeInHierarchy)
					return t.m_GameObject;
			}
			if (fromRoot)
				return null;
			foreach (Transform c in go.m_Transform.m_Children.ToArray())
			{
				GameObject found = FindIn(c.m_GameObject, parts, false);
				if (found != null)
					return found;
			}
			return null;
		}
	}
}
