// Stand-in for UnityEngine.LayerMask (engine not available here): the engine's built-in layers and the project's layer
// names in a fixed table from 8 up, so each name always has the same number.
namespace UnityEngine
{
	public struct LayerMask
	{
		static readonly string[] names = new string[32];
		public int value;

		static LayerMask()
		{
			names[0] = "Default"; names[1] = "TransparentFX"; names[2] = "Ignore Raycast"; names[4] = "Water";
			string[] project = { "BlueSide", "RedSide", "BlueStructures", "RedStructures", "TriggerBlue", "TriggerRed", "Morto", "Ground" };
			for (int i = 0; i < project.Length; i++) names[8 + i] = project[i];
		}
		public static int NameToLayer(string layerName)
		{
			for (int i = 0; i < names.Length; i++) if (names[i] != null && names[i] == layerName) return i;
			return -1;
		}
		public static string LayerToName(int layer) { return layer >= 0 && layer < 32 ? names[layer] ?? "" : ""; }
		public static implicit operator int(LayerMask mask) { return mask.value; }
		public static implicit operator LayerMask(int value) { return new LayerMask { value = value }; }
	}
}
