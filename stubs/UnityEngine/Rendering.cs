// Stand-in for the engine's rendering types (engine not available here): they hold and report what is set on them; nothing is drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Renderer : Component
	{
		public bool enabled = true;
		public Material sharedMaterial;
		[NonSerialized] bool ownMaterial;
		/// <summary>
		/// Unity's isVisible means some camera sees the renderer; in this stub it is only enabled
		/// and the object active.
		/// </summary>
		public bool isVisible { get { return enabled && gameObject.active; } }
		public Material material
		{
			get
			{
				if (!ownMaterial && sharedMaterial != null) { sharedMaterial = (Material)Instantiate(sharedMaterial); ownMaterial = true; }
				return sharedMaterial;
			}
			set { sharedMaterial = value; ownMaterial = true; }
		}
	}
	public class MeshRenderer : Renderer { }
	public class SkinnedMeshRenderer : Renderer { }
	public class TrailRenderer : Renderer { }

	public class Material : Object
	{
		const string Main = "_MainTex";
		[NonSerialized] Dictionary<string, Color> colors = new Dictionary<string, Color>();
		[NonSerialized] Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
		[NonSerialized] Dictionary<string, Matrix4x4> matrices = new Dictionary<string, Matrix4x4>();

		/// <summary>
		/// Unity's Material has no parameterless constructor and needs a shader; this stub makes
		/// one with no shader and no properties.
		/// </summary>
		public Material() { }

		void CopyFrom(Material source)
		{
			colors = new Dictionary<string, Color>(source.colors);
			textures = new Dictionary<string, Texture>(source.textures);
			matrices = new Dictionary<string, Matrix4x4>(source.matrices);
		}
		internal override void AfterCopy(Object source) { CopyFrom((Material)source); }

		public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
		public Texture mainTexture { get { return GetTexture(Main); } set { SetTexture(Main, value); } }

		public void SetColor(string propertyName, Color value) { colors[propertyName] = value; }
		public Color GetColor(string propertyName) { return colors.TryGetValue(propertyName, out Color c) ? c : Color.white; }
		public void SetTexture(string propertyName, Texture value) { textures[propertyName] = value; }
		public Texture GetTexture(string propertyName) { return textures.TryGetValue(propertyName, out Texture t) ? t : null; }
		public void SetMatrix(string propertyName, Matrix4x4 value) { matrices[propertyName] = value; }
		public Matrix4x4 GetMatrix(string propertyName) { return matrices.TryGetValue(propertyName, out Matrix4x4 m) ? m : Matrix4x4.identity; }
	}
	public class Texture : Object
	{
		public int width, height;
	}
	public class Texture2D : Texture
	{
		public Texture2D() { }
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}

	/// <summary>
	/// Unity's TextAsset also has a text property; this stub gives its content only as UTF-8 bytes.
	/// </summary>
	public class TextAsset : Object
	{
		string content = "";
		public TextAsset() { }
		public TextAsset(string text) { content = text ?? ""; }
		public byte[] bytes { get { return System.Text.Encoding.UTF8.GetBytes(content); } }
	}

	/// Legacy particles: the emitter holds whether it is on and emits; no particle is made.
	public class ParticleEmitter : Component
	{
		public bool emit = true;
	}

	public sealed class LightmapData
	{
		public Texture2D lightmapFar;
		public Texture2D lightmapNear;
	}
	/// The scene's lightmaps; as in the engine, reading hands out copies, so a change counts once the array is set back.
	public static class LightmapSettings
	{
		static LightmapData[] current = new LightmapData[0];
		public static LightmapData[] lightmaps { get { return Copy(current); } set { current = Copy(value ?? new LightmapData[0]); } }
		static LightmapData[] Copy(LightmapData[] source)
		{
			return Array.ConvertAll(source, d => d == null ? null : new LightmapData { lightmapFar = d.lightmapFar, lightmapNear = d.lightmapNear });
		}
	}
}
