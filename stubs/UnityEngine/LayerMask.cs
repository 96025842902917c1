// Stand-in for UnityEngine.LayerMask (engine not available here): the project's layer names and numbers.
namespace UnityEngine
{
	public struct LayerMask
	{
		static readonly string[] names = new string[32];
		static int next = 8;
		public int value;

		static LayerMask()
		{
			names[0] = "Default"; names[1] = "TransparentFX"; names[2] = "Ignore Raycast"; names[4] = "Water";
		}
		public static int NameToLayer(string layerName)
		{
			for (int i = 0; i < names.Length; i++) if (names[i] == layerName) return i;
			if (string.IsNullOrEmpty(layerName) || next >= names.Length) return -1;
			names[next] = layerName;
			return next++;
		}
		public static string LayerToName(int layer) { return layer >= 0 && layer < 32 ? names[layer] ?? "" : ""; }
		public static implicit operator int(LayerMask mask) { return mask.value; }
		public static implicit operator LayerMask(int value) { return new LayerMask { value = value }; }
	}
}
