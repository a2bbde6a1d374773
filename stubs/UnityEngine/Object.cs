// Stand-in for the Unity engine (see README): Object, the base of every engine object (name, fake-null after Destroy, Instantiate, Destroy).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		static int s_NextId;
		internal int m_InstanceId = ++s_NextId;
		internal string m_Name = "";
		internal bool m_Destroyed;

		public string name { get => GetName(); set => SetName(value); }
		internal virtual string GetName() => m_Name;
		internal virtual void SetName(string value) => m_Name = value ?? "";

		public int GetInstanceID() => m_InstanceId;
		public override int GetHashCode() => m_InstanceId;
		public override bool Equals(object other) => other is Object o ? this == o : other == null && IsNull(this);
		public override string ToString() => name + " (" + GetType().FullName + ")";

		// As in Unity, a component made with `new` (on no object) counts as null.
		internal static bool IsNull(Object o) => ReferenceEquals(o, null) || o.m_Destroyed || (o is Component c && c.m_GameObject == null);

		public static bool operator ==(Object a, Object b)
		{
			bool an = IsNull(a), bn = IsNull(b);
			if (an || bn)
				return an && bn;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) => !(a == b);
		public static implicit operator bool(Object o) => !IsNull(o);

		// Destroy: the object counts as null at once; a destroyed GameObject leaves its parent's child list at the end of the frame.
		public static void Destroy(Object obj) => Destroy(obj, 0f);
		public static void Destroy(Object obj, float t)
		{
			if (IsNull(obj))
				return;
			if (t > 0f)
				PlayerLoop.ScheduleDestroy(obj, Time.time + t);
			else
				PlayerLoop.DestroyNow(obj, false);
		}
		public static void DestroyImmediate(Object obj) => DestroyImmediate(obj, false);
		public static void DestroyImmediate(Object obj, bool allowDestroyingAssets)
		{
			if (!IsNull(obj))
				PlayerLoop.DestroyNow(obj, true);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			if (!IsNull(go))
				go.transform.root.gameObject.m_DontDestroyOnLoad = true;
		}

		public static Object Instantiate(Object original) => PlayerLoop.Clone(original, null, false, default, default);
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => PlayerLoop.Clone(original, null, true, position, rotation);
		public static T Instantiate<T>(T original) where T : Object => (T)PlayerLoop.Clone(original, null, false, default, default);

		internal virtual Object CloneAsset()
		{
			Object copy = (Object)MemberwiseClone();
			copy.m_InstanceId = ++s_NextId;
			return copy;
		}

		public static Object FindObjectOfType(Type type)
		{
			Object[] all = FindObjectsOfType(type);
			return all.Length > 0 ? all[0] : null;
		}
		// The array's element type is the type asked for, so `FindObjectsOfType(typeof(GameObject)) as GameObject[]` works.
		public static T[] FindObjectsOfType<T>() where T : Object => (T[])FindObjectsOfType(typeof(T));
		public static Object[] FindObjectsOfType(Type type)
		{
			List<Object> found = PlayerLoop.FindAll(type);
			Array arr = Array.CreateInstance(typeof(Object).IsAssignableFrom(type) ? type : typeof(Object), found.Count);
			for (int i = 0; i < found.Count; i++)
				arr.SetValue(found[i], i);
			return (Object[])arr;
		}
	}
}
