// Stand-in for the engine's rendering types (engine not available here): they hold and report what is set on them; nothing is drawn.
using System;

namespace UnityEngine
{
	public class Renderer : Component
	{
		public bool enabled = true;
		public Material sharedMaterial;
		public Material[] sharedMaterials = new Material[0];
		[NonSerialized] bool ownMaterial;
		public bool castShadows, receiveShadows;
		public int lightmapIndex = -1;
		public Vector4 lightmapTilingOffset;
		public bool isVisible { get { return enabled && gameObject.active; } }
		public Bounds bounds { get { return new Bounds(transform.position, transform.lossyScale); } }
		public Material material
		{
			get
			{
				if (!ownMaterial && sharedMaterial != null) { sharedMaterial = (Material)Instantiate(sharedMaterial); ownMaterial = true; }
				return sharedMaterial;
			}
			set { sharedMaterial = value; ownMaterial = true; }
		}
		public Material[] materials { get { if (sharedMaterial != null && sharedMaterials.Length == 0) sharedMaterials = new[] { material }; return sharedMaterials; } set { sharedMaterials = value; if (value.Length > 0) material = value[0]; } }
	}
	public class MeshRenderer : Renderer { }

	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;
		public Vector2 mainTextureOffset;
		public Vector2 mainTextureScale = Vector2.one;
		public Shader shader;
		public int renderQueue;
		public Material() { }
		public Material(Material source) { color = source.color; mainTexture = source.mainTexture; shader = source.shader; }
		public Material(Shader shader) { this.shader = shader; }
	}
	public class Shader : Object
	{
		public static Shader Find(string name) { return new Shader { name = name }; }
	}
	public class Texture : Object
	{
		public int width, height;
		public TextureWrapMode wrapMode;
		public FilterMode filterMode;
	}
	public class Texture2D : Texture
	{
		public Texture2D() { }
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}
	public enum TextureWrapMode { Repeat, Clamp }
	public enum FilterMode { Point, Bilinear, Trilinear }

	public class TextAsset : Object
	{
		string content = "";
		public TextAsset() { }
		public TextAsset(string text) { content = text ?? ""; }
		public string text { get { return content; } }
		public byte[] bytes { get { return System.Text.Encoding.UTF8.GetBytes(content); } }
	}
}
