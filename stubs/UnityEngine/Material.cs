// Stand-in for the Unity engine (see README): Material, a shader with named colour, texture and float properties.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Material : Object
	{
		Dictionary<string, Color> m_Colors = new Dictionary<string, Color>();
		Dictionary<string, Texture> m_Textures = new Dictionary<string, Texture>();
		Dictionary<string, float> m_Floats = new Dictionary<string, float>();

		public Material(Shader shader) { this.shader = shader; name = shader != null ? shader.name : ""; }
		/// <summary>A copy of the source material.</summary>
		public Material(Material source)
		{
			if (source == null) throw new System.ArgumentNullException(nameof(source));
			CopyPropertiesFromMaterial(source);
			shader = source.shader;
			name = source.name;
		}

		public Shader shader { get; set; }
		public int renderQueue { get; set; } = -1;
		public Color color { get => GetColor("_Color"); set => SetColor("_Color", value); }
		public Texture mainTexture { get => GetTexture("_MainTex"); set => SetTexture("_MainTex", value); }

		public void SetColor(string propertyName, Color color) => m_Colors[propertyName] = color;
		/// <summary>The colour set under that name; white if none.</summary>
		public Color GetColor(string propertyName) => m_Colors.TryGetValue(propertyName, out Color c) ? c : Color.white;
		public void SetTexture(string propertyName, Texture texture) => m_Textures[propertyName] = texture;
		public Texture GetTexture(string propertyName) => m_Textures.TryGetValue(propertyName, out Texture t) ? t : null;
		public void SetFloat(string propertyName, float value) => m_Floats[propertyName] = value;
		public float GetFloat(string propertyName) => m_Floats.TryGetValue(propertyName, out float f) ? f : 0f;
		/// <summary>
		/// Only a name that was set on this material counts, unlike Unity, which asks the shader,
		/// so a property the shader declares but nothing has set gives false here.
		/// </summary>
		public bool HasProperty(string propertyName) => m_Colors.ContainsKey(propertyName) || m_Textures.ContainsKey(propertyName) || m_Floats.ContainsKey(propertyName);

		public void CopyPropertiesFromMaterial(Material mat)
		{
			m_Colors = new Dictionary<string, Color>(mat.m_Colors);
			m_Textures = new Dictionary<string, Texture>(mat.m_Textures);
			m_Floats = new Dictionary<string, float>(mat.m_Floats);
			renderQueue = mat.renderQueue;
		}

		internal override Object CloneAsset()
		{
			Material copy = (Material)base.CloneAsset();
			copy.CopyPropertiesFromMaterial(this);
			return copy;
		}
	}
}
