// Stand-in for the Unity engine (see README): Bounds, an axis-aligned box from its center and size.
using System;

namespace UnityEngine
{
	public struct Bounds
	{
		Vector3 m_Center;
		Vector3 m_Extents;

		public Bounds(Vector3 center, Vector3 size) { m_Center = center; m_Extents = size * 0.5f; }

		public Vector3 center { get => m_Center; set => m_Center = value; }
		public Vector3 extents { get => m_Extents; set => m_Extents = value; }
		public Vector3 size { get => m_Extents * 2f; set => m_Extents = value * 0.5f; }
		public Vector3 min { get => m_Center - m_Extents; set => SetMinMax(value, max); }
		public Vector3 max { get => m_Center + m_Extents; set => SetMinMax(min, value); }

		public void SetMinMax(Vector3 min, Vector3 max)
		{
			m_Extents = (max - min) * 0.5f;
			m_Center = min + m_Extents;
		}
		public void Encapsulate(Vector3 point) => SetMinMax(Vector3.Min(min, point), Vector3.Max(max, point));
		public void Encapsulate(Bounds bounds) { Encapsulate(bounds.min); Encapsulate(bounds.max); }
		public void Expand(float amount) => m_Extents += new Vector3(amount, amount, amount) * 0.5f;

		/// <summary>True when the point lies inside or on the box.</summary>
		public bool Contains(Vector3 point)
		{
			Vector3 lo = min, hi = max;
			return point.x >= lo.x && point.x <= hi.x && point.y >= lo.y && point.y <= hi.y && point.z >= lo.z && point.z <= hi.z;
		}
		public bool Intersects(Bounds b)
		{
			Vector3 lo = min, hi = max, blo = b.min, bhi = b.max;
			return lo.x <= bhi.x && hi.x >= blo.x && lo.y <= bhi.y && hi.y >= blo.y && lo.z <= bhi.z && hi.z >= blo.z;
		}

		public static bool operator ==(Bounds a, Bounds b) => a.center == b.center && a.extents == b.extents;
		public static bool operator !=(Bounds a, Bounds b) => !(a == b);
		public override bool Equals(object other) => other is Bounds b && m_Center.Equals(b.m_Center) && m_Extents.Equals(b.m_Extents);
		/// <summary>
		/// Hash codes here come from HashCode.Combine, which .NET seeds anew for each process, so
		/// they change between runs; Unity's Bounds hash is built from its center and extents
		/// hashes and stays the same.
		/// </summary>
		public override int GetHashCode() => HashCode.Combine(m_Center, m_Extents);
		public override string ToString() => $"Center: {m_Center}, Extents: {m_Extents}";
	}
}
