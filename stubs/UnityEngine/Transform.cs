// Stand-in for the Unity engine (see README): Transform, an object's place in the hierarchy (parent, children by name) and in space.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component, IEnumerable
	{
		internal Transform m_Parent;
		internal readonly List<Transform> m_Children = new List<Transform>();
		internal bool m_Made;          // made on demand under a placeholder: found by name, but not counted among the children
		internal string m_Field;       // "Script.field": the script field this object fills, as a prefab's layout places it
		Vector3 m_LocalPosition;
		Quaternion m_LocalRotation = Quaternion.identity;
		Vector3 m_LocalScale = new Vector3(1f, 1f, 1f);

		internal Transform() { }

		// Hierarchy
		public Transform parent { get => m_Parent; set => SetParent(value, true); }
		public void SetParent(Transform parent) => SetParent(parent, true);
		public void SetParent(Transform parent, bool worldPositionStays) => PlayerLoop.SetParent(this, parent, worldPositionStays);
		public Transform root
		{
			get
			{
				Transform t = this;
				while (t.m_Parent != null)
					t = t.m_Parent;
				return t;
			}
		}
		// The children a prefab would hold: those made on demand are left out, so a loop up to childCount ends.
		List<Transform> Counted() => m_Children.FindAll(c => !c.m_Made);
		public int childCount => Counted().Count;
		public int GetChildCount() => childCount;
		// Under a placeholder, a child read by index that the prefab would hold is made then, and counted from then on.
		public Transform GetChild(int index)
		{
			while (IsLenientObject() && index >= childCount)
				PlayerLoop.MakeChild(this, "child" + childCount).m_Made = false;
			return Counted()[index];
		}
		public IEnumerator GetEnumerator() => Counted().GetEnumerator();
		public bool IsChildOf(Transform parent)
		{
			for (Transform t = this; t != null; t = t.m_Parent)
				if (t == parent)
					return true;
			return false;
		}
		public void DetachChildren()
		{
			foreach (Transform c in m_Children.ToArray())
				c.SetParent(null, true);
		}

		// Find("a/b/c"): child a, its child b, its child c (inactive ones too). Under a placeholder, missing ones are made.
		public Transform Find(string name)
		{
			if (name == null)
				return null;
			Transform t = this;
			foreach (string part in name.Split('/'))
			{
				if (part.Length == 0)
					continue;
				Transform next = t.FindDirect(part, false);
				if (next == null)
				{
					if (!IsLenientObject())
						return null;
					next = PlayerLoop.MakeChild(t, part);
				}
				t = next;
			}
			return t;
		}
		public Transform FindChild(string name) => Find(name);
		internal bool IsLenientObject() => m_GameObject != null && m_GameObject.IsLenient;
		internal Transform FindDirect(string name, bool activeOnly)
		{
			foreach (Transform c in m_Children)
				if (!c.m_GameObject.m_Destroyed && c.m_GameObject.m_Name == name && (!activeOnly || c.m_GameObject.m_ActiveSelf))
					return c;
			return null;
		}

		// Space: local values, and world values through the parents.
		public Vector3 localPosition { get => m_LocalPosition; set => m_LocalPosition = value; }
		public Quaternion localRotation { get => m_LocalRotation; set => m_LocalRotation = value; }
		public Vector3 localScale { get => m_LocalScale; set => m_LocalScale = value; }
		public Vector3 localEulerAngles { get => m_LocalRotation.eulerAngles; set => m_LocalRotation = Quaternion.Euler(value); }
		public Vector3 position
		{
			get => m_Parent == null ? m_LocalPosition : m_Parent.TransformPoint(m_LocalPosition);
			set => m_LocalPosition = m_Parent == null ? value : m_Parent.InverseTransformPoint(value);
		}
		public Quaternion rotation
		{
			get => m_Parent == null ? m_LocalRotation : m_Parent.rotation * m_LocalRotation;
			set => m_LocalRotation = m_Parent == null ? value : Quaternion.Inverse(m_Parent.rotation) * value;
		}
		public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
		public Vector3 lossyScale => m_Parent == null ? m_LocalScale : Vector3.Scale(m_Parent.lossyScale, m_LocalScale);
		public Vector3 forward => rotation * Vector3.forward;

		public Vector3 TransformPoint(Vector3 position)
		{
			Vector3 p = m_LocalPosition + m_LocalRotation * Vector3.Scale(m_LocalScale, position);
			return m_Parent == null ? p : m_Parent.TransformPoint(p);
		}
		public Vector3 InverseTransformPoint(Vector3 position)
		{
			Vector3 p = m_Parent == null ? position : m_Parent.InverseTransformPoint(position);
			Vector3 q = Quaternion.Inverse(m_LocalRotation) * (p - m_LocalPosition);
			return new Vector3(Div(q.x, m_LocalScale.x), Div(q.y, m_LocalScale.y), Div(q.z, m_LocalScale.z));
		}
		static float Div(float a, float b) => b == 0f ? 0f : a / b;
		public Vector3 TransformDirection(Vector3 direction) => rotation * direction;
		public Vector3 InverseTransformDirection(Vector3 direction) => Quaternion.Inverse(rotation) * direction;
		public void Rotate(Vector3 eulerAngles) => m_LocalRotation = m_LocalRotation * Quaternion.Euler(eulerAngles);
		public void Rotate(float xAngle, float yAngle, float zAngle) => Rotate(new Vector3(xAngle, yAngle, zAngle));

		public Matrix4x4 localToWorldMatrix
		{
			get
			{
				Matrix4x4 m = Matrix4x4.TRS(m_LocalPosition, m_LocalRotation, m_LocalScale);
				return m_Parent == null ? m : m_Parent.localToWorldMatrix * m;
			}
		}
		public Matrix4x4 worldToLocalMatrix => localToWorldMatrix.inverse;
	}
}
