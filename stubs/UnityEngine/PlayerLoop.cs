// Stand-in for the Unity engine (see README): the player loop. It keeps the scene (root objects, live scripts, coroutines,
// Invoke timers), runs the script methods by name as the engine does, and runs frames: RunFrame() advances Time by FrameTime.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public static class PlayerLoop
	{
		// Game seconds per frame (Time.deltaTime at timeScale 1).
		public static float FrameTime = 1f / 30f;
		// Exceptions thrown by script methods the loop called (also logged, as the engine does).
		public static readonly List<Exception> Exceptions = new List<Exception>();
		// Called with the level name when Application.LoadLevel takes effect (after the old objects are gone),
		// so the start can build that level's objects; OnLevelWasLoaded is sent after it.
		public static Action<string> LevelLoaded;
		// Set by Application.Quit.
		public static bool QuitRequested;

		internal static readonly List<GameObject> s_Roots = new List<GameObject>();
		static readonly List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();
		static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
		static readonly List<InvokeEntry> s_Invokes = new List<InvokeEntry>();
		static readonly List<KeyValuePair<Object, float>> s_TimedDestroy = new List<KeyValuePair<Object, float>>();
		static readonly List<Transform> s_PendingDetach = new List<Transform>();
		static string s_PendingLevel;
		static AsyncOperation s_PendingLevelOp;

		sealed class InvokeEntry
		{
			public MonoBehaviour Owner;
			public string Method;
			public float At;
			public float Rate;
		}

		// An object of the level's scene, as a scene file would hold it: a root that fills itself in like a placeholder
		// (missing children and components are made on demand; scripts added get their object fields filled).
		public static GameObject CreateSceneObject(string name)
		{
			GameObject go = new GameObject(name);
			go.m_Lenient = true;
			return go;
		}

		// A level's own objects as its scene file holds them: the data/prefabs.txt lines whose path starts with the level's
		// name give the objects (under a scene root of that name) and their scripts, set to the values listed.
		public static GameObject CreateSceneObjects(string level)
		{
			SetPrefabValues(null);
			GameObject root = null;
			foreach (string key in s_PrefabValues.Keys)
			{
				string path = key.Substring(0, key.IndexOf('|'));
				string script = key.Substring(key.IndexOf('|') + 1).Split('.')[0];
				if (!path.StartsWith(level + "/"))
					continue;
				if (root == null)
					root = CreateSceneObject(level);
				Type type = null;
				foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
					type = type ?? a.GetType(script);
				if (type != null)
					root.transform.Find(path.Substring(level.Length + 1)).m_GameObject.GetComponent(type);
			}
			return root;
		}

		// Destroys every object (DontDestroyOnLoad ones too) and drops coroutines, Invoke timers and pending loads.
		public static void Clear()
		{
			foreach (GameObject root in s_Roots.ToArray())
				DestroyNow(root, true);
			s_Roots.Clear();
			s_Behaviours.Clear();
			s_Coroutines.Clear();
			s_Invokes.Clear();
			s_TimedDestroy.Clear();
			s_PendingDetach.Clear();
			s_PendingLevel = null;
			s_PendingLevelOp = null;
		}

		// ---- frames ----

		public static void Run(int frames)
		{
			for (int i = 0; i < frames; i++)
				RunFrame();
		}

		// Runs frames until `seconds` of game time have passed.
		public static void RunSeconds(float seconds)
		{
			float end = Time.time + seconds;
			while (Time.time < end)
				RunFrame();
		}

		public static void RunFrame()
		{
			Time.Advance(FrameTime);
			foreach (KeyValuePair<Object, float> d in s_TimedDestroy.ToArray())
				if (Time.time >= d.Value)
				{
					s_TimedDestroy.Remove(d);
					if (!Object.IsNull(d.Key))
						DestroyNow(d.Key, false);
				}

			MonoBehaviour[] list = s_Behaviours.ToArray();
			foreach (MonoBehaviour b in list)
				if (!b.m_Started && !b.m_Destroyed && b.isActiveAndEnabled)
				{
					b.m_Started = true;
					if (CallLife(b, "Start") is IEnumerator e && b.isActiveAndEnabled)
						StartCoroutine(b, e, "Start");
				}
			foreach (MonoBehaviour b in list)
				if (b.m_Started && !b.m_Destroyed && b.isActiveAndEnabled)
					CallLife(b, "FixedUpdate");
			foreach (MonoBehaviour b in list)
				if (b.m_Started && !b.m_Destroyed && b.isActiveAndEnabled)
					CallLife(b, "Update");

			RunCoroutines(false);
			RunInvokes();

			foreach (MonoBehaviour b in list)
				if (b.m_Started && !b.m_Destroyed && b.isActiveAndEnabled)
					CallLife(b, "LateUpdate");

			RunCoroutines(true);
			if (s_PendingLevel != null)
				LoadPendingLevel();

			foreach (Transform t in s_PendingDetach)
				t.m_Parent?.m_Children.Remove(t);
			s_PendingDetach.Clear();
			s_Behaviours.RemoveAll(b => b.m_Destroyed);
		}

		// ---- script methods, found by name as the engine does ----

		static readonly Dictionary<(Type, string, int), MethodInfo> s_Methods = new Dictionary<(Type, string, int), MethodInfo>();

		// The method of the script's own classes (not the engine's) with that name and parameter count (-1: any).
		internal static MethodInfo FindMethod(Type type, string name, int argCount)
		{
			var key = (type, name, argCount);
			if (s_Methods.TryGetValue(key, out MethodInfo found))
				return found;
			for (Type t = type; found == null && t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(object); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && !m.ContainsGenericParameters && (argCount < 0 || m.GetParameters().Length == argCount))
					{
						found = m;
						break;
					}
			s_Methods[key] = found;
			return found;
		}

		internal static object CallLife(Behaviour b, string name)
		{
			if (!(b is MonoBehaviour))
				return null;
			MethodInfo m = FindMethod(b.GetType(), name, 0);
			return m == null ? null : Call(b, m, null);
		}

		internal static object Call(object target, MethodInfo m, object[] args)
		{
			try
			{
				return m.Invoke(target, args);
			}
			catch (TargetInvocationException ex)
			{
				Report(ex.InnerException ?? ex);
			}
			catch (Exception ex)
			{
				Report(ex);
			}
			return null;
		}

		internal static void Report(Exception ex)
		{
			Exceptions.Add(ex);
			Debug.LogException(ex);
		}

		internal static bool SendMessageTo(GameObject go, string methodName, object value)
		{
			bool any = false;
			foreach (Component c in go.m_Components.ToArray())
			{
				if (!(c is MonoBehaviour b) || b.m_Destroyed)
					continue;
				MethodInfo m = null;
				if (value != null)
				{
					m = FindMethod(b.GetType(), methodName, 1);
					if (m != null && !m.GetParameters()[0].ParameterType.IsInstanceOfType(value))
						m = null;
				}
				if (m == null)
					m = FindMethod(b.GetType(), methodName, 0);
				if (m == null)
					continue;
				any = true;
				Call(b, m, m.GetParameters().Length == 0 ? null : new object[] { value });
			}
			return any;
		}

		// ---- components and the active state ----

		internal static Component AddComponent(GameObject go, Type type)
		{
			if (type == null || !typeof(Component).IsAssignableFrom(type) || type.IsAbstract)
			{
				Debug.LogError("AddComponent: " + type + " is not a component type");
				return null;
			}
			if (type == typeof(Transform))
				return go.transform;
			foreach (RequireComponent req in type.GetCustomAttributes(typeof(RequireComponent), true))
				foreach (Type t in new[] { req.m_Type0, req.m_Type1, req.m_Type2 })
					if (t != null && go.Collect(t, false, true, true).Count == 0 && GameObject.CanMake(t))
						AddComponent(go, t);
			Component c = (Component)Activator.CreateInstance(type, true);
			c.m_GameObject = go;
			go.m_Components.Add(c);
			if (go.IsLenient)
			{
				FillFields(c);
			}
			if (go.m_Live)
				Activate(c);
			return c;
		}

		internal static void RefreshActive(GameObject go)
		{
			if (go.m_Destroyed)
				return;
			bool now = go.activeInHierarchy;
			if (now != go.m_Live)
			{
				go.m_Live = now;
				foreach (Component c in go.m_Components.ToArray())
				{
					if (go.m_Live != now)
						break;
					if (c.m_Destroyed)
						continue;
					if (now)
						Activate(c);
					else
						Deactivate(c);
				}
			}
			foreach (Transform t in go.transform.m_Children.ToArray())
				RefreshActive(t.m_GameObject);
		}

		static void Activate(Component c)
		{
			if (!(c is Behaviour b))
				return;
			if (!b.m_Awoken)
			{
				b.m_Awoken = true;
				if (b is MonoBehaviour mb)
					s_Behaviours.Add(mb);
				CallLife(b, "Awake");
			}
			if (!b.m_Destroyed && b.m_Enabled && !b.m_OnEnableCalled && b.m_GameObject.m_Live)
			{
				b.m_OnEnableCalled = true;
				CallLife(b, "OnEnable");
			}
		}

		static void Deactivate(Component c)
		{
			if (c is Behaviour b && b.m_OnEnableCalled)
			{
				b.m_OnEnableCalled = false;
				CallLife(b, "OnDisable");
			}
			if (c is MonoBehaviour mb)
				StopCoroutines(mb, co => true);
		}

		internal static void ApplyEnabled(Behaviour b)
		{
			if (b.m_Enabled && !b.m_OnEnableCalled)
			{
				b.m_OnEnableCalled = true;
				CallLife(b, "OnEnable");
			}
			else if (!b.m_Enabled && b.m_OnEnableCalled)
			{
				b.m_OnEnableCalled = false;
				CallLife(b, "OnDisable");
			}
		}

		internal static void SetParent(Transform child, Transform parent, bool worldPositionStays)
		{
			if (child.m_Parent == parent)
				return;
			if (parent != null && parent.IsChildOf(child))
			{
				Debug.LogError("SetParent: a transform can't be made a child of itself or of its own children");
				return;
			}
			GameObject go = child.m_GameObject;
			Vector3 pos = child.position;
			Quaternion rot = child.rotation;
			Vector3 scale = child.lossyScale;
			if (child.m_Parent != null)
				child.m_Parent.m_Children.Remove(child);
			else
				s_Roots.Remove(go);
			child.m_Parent = parent;
			if (parent != null)
			{
				parent.m_Children.Add(child);
				SetInScene(go, parent.m_GameObject.m_InScene);
			}
			else if (go.m_InScene && !go.m_Destroyed)
				s_Roots.Add(go);
			if (worldPositionStays)
			{
				child.position = pos;
				child.rotation = rot;
				Vector3 ps = parent != null ? parent.lossyScale : new Vector3(1f, 1f, 1f);
				child.localScale = new Vector3(ps.x == 0f ? scale.x : scale.x / ps.x, ps.y == 0f ? scale.y : scale.y / ps.y, ps.z == 0f ? scale.z : scale.z / ps.z);
			}
			RefreshActive(go);
		}

		static void SetInScene(GameObject go, bool inScene)
		{
			go.m_InScene = inScene;
			foreach (Transform t in go.transform.m_Children)
				SetInScene(t.m_GameObject, inScene);
		}

		// The placeholder window (a copy of a prefab placeholder) that holds the newest live script of that type, or null.
		internal static GameObject PlaceholderWindowOf(Type type)
		{
			while (type != null && type.IsNested && type.IsDefined(typeof(System.Runtime.CompilerServices.CompilerGeneratedAttribute), false))
				type = type.DeclaringType;
			for (int i = s_Behaviours.Count - 1; i >= 0; i--)
			{
				MonoBehaviour b = s_Behaviours[i];
				if (b.GetType() != type || b.m_Destroyed || !b.gameObject.activeInHierarchy)
					continue;
				for (Transform t = b.transform; t != null; t = t.m_Parent)
					if (t.m_GameObject.m_Lenient && t.m_GameObject.m_Name.EndsWith("(Clone)"))
						return t.m_GameObject;
			}
			return null;
		}

		// A blank child (of a placeholder) named `name`.
		internal static Transform MakeChild(Transform parent, string name)
		{
			GameObject go = new GameObject(name, false);
			go.transform.m_Made = true;
			SetParent(go.transform, parent, false);
			return go.transform;
		}

		// A script added to a placeholder gets blank objects in its empty object fields (and in its object arrays: children
		// field0, field1...), as a scene would have filled them, or the object that the prefab's layout places for that
		// field; a script field that the object's parents hold is linked to it (the window a piece belongs to). Values
		// listed in data/prefabs.txt are set first.
		static int s_FillDepth;
		const int ArrayFill = 2;
		const int ListCount = 4;
		static void FillFields(Component c)
		{
			if (!(c is MonoBehaviour))
				return;
			SetPrefabValues(c);
			if (s_FillDepth >= 3)
				return;
			s_FillDepth++;
			try
			{
				foreach (FieldInfo f in SerializedFields(c.GetType()))
				{
					Type ft = f.FieldType;
					// An array of objects gets blank elements (name0, name1, ...) where it has none: as many as the script
					// made it with, or for a null one as many as the prefab's layout holds (name0, name1, ... children),
					// else ArrayFill (a count no file fixes). Any other serialized array is never null in a scene or
					// prefab: an empty one when nothing was set.
					if (ft.IsArray && CanFill(ft.GetElementType()))
					{
						Type et = ft.GetElementType();
						int held = 0;
						while (c.transform.FindDirect(f.Name + held, false) != null)
							held++;
						Array items = (Array)f.GetValue(c) ?? Array.CreateInstance(et, held > 0 ? held : ArrayFill);
						for (int i = 0; i < items.Length; i++)
							if (Object.IsNull(items.GetValue(i) as Object))
								items.SetValue(Blank(c.transform.Find(f.Name + i), et), i);
						f.SetValue(c, items);
						continue;
					}
					// An empty list of objects gets blank ones the same way: as many as the layout holds, else ListCount
					// (a count no file fixes, enough for the tab buttons that windows index); lists of scripts are the
					// game's own, left empty.
					if (f.GetValue(c) is List<GameObject> objects && objects.Count == 0)
					{
						int held = 0;
						while (c.transform.FindDirect(f.Name + held, false) != null)
							held++;
						for (int i = 0; i < (held > 0 ? held : ListCount); i++)
							objects.Add(c.transform.Find(f.Name + i).m_GameObject);
						continue;
					}
					if (ft.IsArray && f.GetValue(c) == null && IsSerializable(ft))
					{
						f.SetValue(c, Array.CreateInstance(ft.GetElementType(), 0));
						continue;
					}
					if (!CanFill(ft))
						continue;
					if (!Object.IsNull(f.GetValue(c) as Object))
						continue;
					Component owner = typeof(MonoBehaviour).IsAssignableFrom(ft) && c.transform.m_Parent != null ? c.transform.m_Parent.m_GameObject.GetComponentInParent(ft) : null;
					f.SetValue(c, owner != null ? owner : Blank(Placed(c.transform, c.GetType().Name + "." + f.Name) ?? c.transform.Find(f.Name), ft));
				}
			}
			finally
			{
				s_FillDepth--;
			}
		}

		// The object under t that the prefab's layout names as holding that script field ("Script.field"), or null.
		static Transform Placed(Transform t, string field)
		{
			foreach (Transform child in t.m_Children)
			{
				Transform found = child.m_Field == field ? child : Placed(child, field);
				if (found != null)
					return found;
			}
			return null;
		}

		static bool CanFill(Type ft) => ft == typeof(GameObject) || ft == typeof(Transform) || GameObject.CanMake(ft);
		static object Blank(Transform t, Type ft) => ft == typeof(GameObject) ? t.m_GameObject : ft == typeof(Transform) ? (object)t : t.m_GameObject.GetComponent(ft);

		// data/prefabs.txt: what the prefabs (and levels' scenes) hold beyond blank objects, a line each: path from the
		// prefab's root (no "(Clone)") or from the level's name, Script.field, value (tab-separated; for an array, its
		// length); set on the script when it is added to that placeholder object.
		static Dictionary<string, string> s_PrefabValues;
		static string s_PrefabValuesPath;
		static void SetPrefabValues(Component c)
		{
			string file = Path.Combine(DataPath, "prefabs.txt");
			if (s_PrefabValuesPath != file)
			{
				s_PrefabValuesPath = file;
				s_PrefabValues = new Dictionary<string, string>();
				if (File.Exists(file))
					foreach (string line in File.ReadAllLines(file))
					{
						string[] parts = line.Split('\t');
						if (parts.Length == 3 && !line.StartsWith("#"))
							s_PrefabValues[parts[0] + "|" + parts[1]] = parts[2];
					}
			}
			if (c == null || s_PrefabValues.Count == 0)
				return;
			string path = null;
			for (Transform t = c.transform; t != null; t = t.m_Parent)
			{
				path = t.m_GameObject.m_Name.Replace("(Clone)", "") + (path == null ? "" : "/" + path);
				foreach (FieldInfo f in SerializedFields(c.GetType()))
					if (s_PrefabValues.TryGetValue(path + "|" + c.GetType().Name + "." + f.Name, out string value))
						f.SetValue(c, f.FieldType.IsArray ? Array.CreateInstance(f.FieldType.GetElementType(), int.Parse(value)) : f.FieldType.IsEnum ? Enum.Parse(f.FieldType, value) : Convert.ChangeType(value, f.FieldType, System.Globalization.CultureInfo.InvariantCulture));
			}
		}

		// ---- serialized fields (what Instantiate copies) ----

		static readonly Dictionary<Type, List<FieldInfo>> s_Fields = new Dictionary<Type, List<FieldInfo>>();

		// Public or [SerializeField] instance fields of the script's own classes, not [NonSerialized], not readonly.
		static List<FieldInfo> SerializedFields(Type type)
		{
			if (s_Fields.TryGetValue(type, out List<FieldInfo> list))
				return list;
			list = new List<FieldInfo>();
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(Object) && t != typeof(object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if ((f.IsPublic || f.IsDefined(typeof(SerializeField), true)) && !f.IsDefined(typeof(NonSerializedAttribute), false) && !f.IsInitOnly && !f.IsLiteral)
						list.Add(f);
			s_Fields[type] = list;
			return list;
		}

		static bool IsSerializable(Type t)
		{
			if (typeof(Delegate).IsAssignableFrom(t))
				return false;
			if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t))
				return true;
			if (t.IsArray)
				return t.GetArrayRank() == 1 && IsSerializableElement(t.GetElementType());
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
				return IsSerializableElement(t.GetGenericArguments()[0]);
			if (t.IsValueType && t.Namespace == "UnityEngine")
				return true;
			if (t.IsGenericType || t.IsAbstract || t.IsInterface || (t.Namespace != null && t.Namespace.StartsWith("System")))
				return false;
			return t.IsDefined(typeof(SerializableAttribute), false);
		}
		static bool IsSerializableElement(Type t) =>
			!t.IsArray && !(t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) && IsSerializable(t);

		static object CopyValue(object v, Dictionary<Object, Object> map, int depth)
		{
			if (v == null)
				return null;
			if (v is Object o)
				return map.TryGetValue(o, out Object mapped) ? mapped : o;
			Type t = v.GetType();
			if (t.IsPrimitive || t.IsEnum || v is string || t.IsValueType || v is Delegate)
				return v;
			if (v is Array a && t.GetArrayRank() == 1)
			{
				Array na = Array.CreateInstance(t.GetElementType(), a.Length);
				for (int i = 0; i < a.Length; i++)
					na.SetValue(CopyValue(a.GetValue(i), map, depth + 1), i);
				return na;
			}
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
			{
				IList nl = (IList)Activator.CreateInstance(t);
				foreach (object item in (IList)v)
					nl.Add(CopyValue(item, map, depth + 1));
				return nl;
			}
			if (depth < 7 && IsSerializable(t) && t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null)
			{
				object n = Activator.CreateInstance(t, true);
				foreach (FieldInfo f in SerializedFields(t))
					if (IsSerializable(f.FieldType))
						f.SetValue(n, CopyValue(f.GetValue(v), map, depth + 1));
				return n;
			}
			return v;
		}

		// ---- Instantiate ----

		internal static Object Clone(Object original, Transform parent, bool place, Vector3 position, Quaternion rotation)
		{
			if (Object.IsNull(original))
				throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject src = original as GameObject ?? (original as Component)?.gameObject;
			if (src == null)
				return original.CloneAsset();
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy = CloneTree(src, map);
			copy.m_Name = src.m_Name + "(Clone)";
			copy.m_Lenient = src.IsLenient;
			foreach (KeyValuePair<Object, Object> pair in map)
				if (pair.Key is Component sc && !(sc is Transform))
					CopyFields(sc, (Component)pair.Value, map);
			if (place)
			{
				copy.transform.localPosition = position;
				copy.transform.localRotation = rotation;
			}
			if (parent != null)
				SetParent(copy.transform, parent, place);
			else
			{
				SetInScene(copy, true);
				s_Roots.Add(copy);
				RefreshActive(copy);
			}
			return original is Component ? map[original] : copy;
		}

		static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map)
		{
			GameObject copy = new GameObject(src.m_Name, false);
			copy.m_ActiveSelf = src.m_ActiveSelf;
			copy.m_Lenient = src.m_Lenient;
			copy.layer = src.layer;
			copy.tag = src.tag;
			Transform st = src.transform, ct = copy.transform;
			ct.localPosition = st.localPosition;
			ct.localRotation = st.localRotation;
			ct.localScale = st.localScale;
			map[src] = copy;
			map[st] = ct;
			foreach (Component c in src.m_Components)
			{
				if (c is Transform || c.m_Destroyed)
					continue;
				Component nc = (Component)Activator.CreateInstance(c.GetType(), true);
				nc.m_GameObject = copy;
				if (c is Behaviour b)
					((Behaviour)nc).m_Enabled = b.m_Enabled;
				copy.m_Components.Add(nc);
				map[c] = nc;
			}
			foreach (Transform child in st.m_Children)
			{
				if (child.m_GameObject.m_Destroyed)
					continue;
				GameObject cc = CloneTree(child.m_GameObject, map);
				cc.transform.m_Made = child.m_Made;
				cc.transform.m_Field = child.m_Field;
				cc.transform.m_Parent = ct;
				ct.m_Children.Add(cc.transform);
			}
			return copy;
		}

		// Scripts: their serialized fields. Engine components: all their own fields.
		static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
		{
			if (from is MonoBehaviour)
			{
				foreach (FieldInfo f in SerializedFields(from.GetType()))
					if (IsSerializable(f.FieldType))
						f.SetValue(to, CopyValue(f.GetValue(from), map, 0));
				return;
			}
			for (Type t = from.GetType(); t != typeof(Behaviour) && t != typeof(Component) && t != null; t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!f.IsInitOnly && !f.IsLiteral)
						f.SetValue(to, CopyValue(f.GetValue(from), map, 0));
		}

		// ---- Destroy ----

		internal static void ScheduleDestroy(Object obj, float at) => s_TimedDestroy.Add(new KeyValuePair<Object, float>(obj, at));

		internal static void DestroyNow(Object obj, bool immediate)
		{
			if (obj is GameObject go)
			{
				DestroyTree(go);
				Transform t = go.transform;
				if (t.m_Parent == null)
					s_Roots.Remove(go);
				else if (immediate)
					t.m_Parent.m_Children.Remove(t);
				else
					s_PendingDetach.Add(t);
			}
			else if (obj is Component c)
			{
				if (c is Transform)
				{
					Debug.LogError("Destroying the Transform component is not permitted. Destroy the GameObject instead.");
					return;
				}
				DestroyComponent(c, c.m_GameObject != null && c.m_GameObject.m_Live);
				c.m_GameObject?.m_Components.Remove(c);
			}
			else
				obj.m_Destroyed = true;
		}

		static void DestroyTree(GameObject go)
		{
			bool wasLive = go.m_Live;
			go.m_Live = false;
			foreach (Component c in go.m_Components.ToArray())
				if (!c.m_Destroyed)
					DestroyComponent(c, wasLive);
			go.m_Destroyed = true;
			foreach (Transform t in go.transform.m_Children.ToArray())
				if (!t.m_GameObject.m_Destroyed)
					DestroyTree(t.m_GameObject);
		}

		static void DestroyComponent(Component c, bool wasLive)
		{
			if (wasLive)
				Deactivate(c);
			if (c is Behaviour b && b.m_Awoken)
				CallLife(b, "OnDestroy");
			if (c is MonoBehaviour mb)
			{
				StopCoroutines(mb, co => true);
				CancelInvoke(mb, null);
			}
			c.m_Destroyed = true;
		}

		// ---- finding ----

		// Objects of that type (GameObjects or components) in the scene, active ones only, depth first.
		internal static List<Object> FindAll(Type type)
		{
			List<Object> found = new List<Object>();
			foreach (GameObject root in s_Roots.ToArray())
				FindAllIn(root, type, found);
			return found;
		}
		static void FindAllIn(GameObject go, Type type, List<Object> found)
		{
			if (go.m_Destroyed || !go.m_ActiveSelf)
				return;
			if (type.IsInstanceOfType(go))
				found.Add(go);
			foreach (Component c in go.m_Components)
				if (!c.m_Destroyed && type.IsInstanceOfType(c))
					found.Add(c);
			foreach (Transform t in go.transform.m_Children)
				FindAllIn(t.m_GameObject, type, found);
		}

		// ---- coroutines ----

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
		{
			Coroutine c = new Coroutine { m_Owner = owner, m_Routine = routine, m_MethodName = methodName };
			c.m_Stack.Push(routine);
			s_Coroutines.Add(c);
			Step(c);
			return c;
		}

		// Runs the coroutine to its next wait. A nested IEnumerator (CustomYieldInstruction and WWW are ones) runs inside it.
		static void Step(Coroutine c)
		{
			while (!c.m_Done)
			{
				if (c.m_Stack.Count == 0)
				{
					c.m_Done = true;
					break;
				}
				IEnumerator e = c.m_Stack.Peek();
				bool moved;
				try
				{
					moved = e.MoveNext();
				}
				catch (Exception ex)
				{
					Report(ex);
					c.m_Done = true;
					break;
				}
				if (!moved)
				{
					c.m_Stack.Pop();
					continue;
				}
				object y = e.Current;
				if (y is IEnumerator nested)
				{
					c.m_Stack.Push(nested);
					continue;
				}
				c.m_Wait = y;
				c.m_YieldFrame = Time.frameCount;
				if (y is WaitForSeconds w)
					c.m_ResumeAt = Time.time + w.m_Seconds;
				break;
			}
			if (c.m_Done)
				s_Coroutines.Remove(c);
		}

		static void RunCoroutines(bool endOfFrame)
		{
			foreach (Coroutine c in s_Coroutines.ToArray())
			{
				if (c.m_Done)
					continue;
				if (Object.IsNull(c.m_Owner) || !c.m_Owner.m_GameObject.activeInHierarchy)
				{
					c.m_Done = true;
					s_Coroutines.Remove(c);
					continue;
				}
				object w = c.m_Wait;
				bool ready;
				if (w is WaitForEndOfFrame)
					ready = endOfFrame;
				else if (endOfFrame)
					ready = false;
				else if (w is WaitForSeconds)
					ready = Time.frameCount > c.m_YieldFrame && Time.time >= c.m_ResumeAt;
				else if (w is Coroutine other)
					ready = other.m_Done;
				else if (w is AsyncOperation op)
					ready = op.isDone;
				else
					ready = Time.frameCount > c.m_YieldFrame;
				if (ready)
					Step(c);
			}
		}

		internal static void StopCoroutines(MonoBehaviour owner, Predicate<Coroutine> match)
		{
			foreach (Coroutine c in s_Coroutines.ToArray())
				if (c.m_Owner == (object)owner && match(c))
				{
					c.m_Done = true;
					s_Coroutines.Remove(c);
				}
		}

		// ---- Invoke ----

		internal static void AddInvoke(MonoBehaviour owner, string method, float time, float rate) =>
			s_Invokes.Add(new InvokeEntry { Owner = owner, Method = method, At = Time.time + time, Rate = rate });

		internal static void CancelInvoke(MonoBehaviour owner, string method) =>
			s_Invokes.RemoveAll(i => i.Owner == (object)owner && (method == null || i.Method == method));

		internal static bool IsInvoking(MonoBehaviour owner, string method) =>
			s_Invokes.Exists(i => i.Owner == (object)owner && (method == null || i.Method == method));

		static void RunInvokes()
		{
			foreach (InvokeEntry i in s_Invokes.ToArray())
			{
				if (!s_Invokes.Contains(i))
					continue;
				if (Object.IsNull(i.Owner))
				{
					s_Invokes.Remove(i);
					continue;
				}
				if (Time.time < i.At)
					continue;
				if (i.Rate > 0f)
					i.At += i.Rate;
				else
					s_Invokes.Remove(i);
				MethodInfo m = FindMethod(i.Owner.GetType(), i.Method, 0);
				if (m == null)
					Debug.LogError("Trying to Invoke method: " + i.Owner.GetType().Name + "." + i.Method + " couldn't be called.");
				else
					Call(i.Owner, m, null);
			}
		}

		// ---- levels ----

		internal static AsyncOperation LoadLevel(string name)
		{
			s_PendingLevel = name;
			s_PendingLevelOp = new AsyncOperation();
			return s_PendingLevelOp;
		}

		static void LoadPendingLevel()
		{
			string name = s_PendingLevel;
			AsyncOperation op = s_PendingLevelOp;
			s_PendingLevel = null;
			s_PendingLevelOp = null;
			foreach (GameObject root in s_Roots.ToArray())
				if (!root.m_DontDestroyOnLoad)
					DestroyNow(root, true);
			Application.SetLoadedLevel(name);
			LevelLoaded?.Invoke(name);
			foreach (GameObject root in s_Roots.ToArray())
				foreach (Component c in root.GetComponentsInChildren<MonoBehaviour>(true))
				{
					MethodInfo m = FindMethod(c.GetType(), "OnLevelWasLoaded", 1);
					if (m != null && ((MonoBehaviour)c).m_Awoken)
						Call(c, m, new object[] { Application.loadedLevel });
				}
			op.m_Done = true;
		}

		// ---- the data/ folder ----

		static string s_DataPath;
		// The game's data/ folder: data/ beside the program, else the first data/ found walking up from the current directory.
		public static string DataPath
		{
			get
			{
				if (s_DataPath != null)
					return s_DataPath;
				string beside = Path.Combine(AppContext.BaseDirectory, "data");
				if (Directory.Exists(beside))
					return s_DataPath = beside;
				for (DirectoryInfo d = new DirectoryInfo(Directory.GetCurrentDirectory()); d != null; d = d.Parent)
					if (Directory.Exists(Path.Combine(d.FullName, "data")))
						return s_DataPath = Path.Combine(d.FullName, "data");
				return s_DataPath = beside;
			}
			set => s_DataPath = value;
		}
	}
}
