// Stand-in for the Unity engine (see README): Shader, known only by name.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Shader : Object
	{
		static readonly Dictionary<string, Shader> s_Shaders = new Dictionary<string, Shader>();

		/// <summary>The shader of that name; there are no shader files, so every name is found (the same object each time).</summary>
		public static Shader Find(string name)
		{
			if (name == null) return null;
			lock (s_Shaders)
			{
				if (!s_Shaders.TryGetValue(name, out Shader shader))
					s_Shaders[name] = shader = new Shader { name = name };
				return shader;
			}
		}
	}
}
