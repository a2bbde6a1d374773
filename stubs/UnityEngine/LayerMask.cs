// Stand-in for the Unity engine (see README): LayerMask, a bit set of layers, and the layer name table.
using System.Collections.Generic;

namespace UnityEngine
{
	public struct LayerMask
	{
		// The engine's built-in layers; a name the project would define in its settings gets the next free
		// user layer (8..31) the first time it is asked for.
		static readonly List<string> s_Names = new List<string>
		{
			"Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "",
		};

		int m_Mask;

		public int value { get => m_Mask; set => m_Mask = value; }

		public static implicit operator int(LayerMask mask) => mask.m_Mask;
		public static implicit operator LayerMask(int intVal) => new LayerMask { m_Mask = intVal };

		/// <summary>Layer index of the name, or -1 when the name is empty or all 32 layers are taken.</summary>
		public static int NameToLayer(string layerName)
		{
			if (string.IsNullOrEmpty(layerName)) return -1;
			lock (s_Names)
			{
				int i = s_Names.IndexOf(layerName);
				if (i >= 0) return i;
				if (s_Names.Count >= 32) return -1;
				s_Names.Add(layerName);
				return s_Names.Count - 1;
			}
		}

		public static string LayerToName(int layer)
		{
			lock (s_Names) return layer >= 0 && layer < s_Names.Count ? s_Names[layer] : "";
		}

		public static int GetMask(params string[] layerNames)
		{
			int mask = 0;
			foreach (string name in layerNames)
			{
				int layer = NameToLayer(name);
				if (layer != -1) mask |= 1 << layer;
			}
			return mask;
		}
	}
}
