// Stand-in for UnityEngine.Resources (engine not available here): hands back what the host registered under a path.
using System;

namespace UnityEngine
{
	public static class Resources
	{
		public static Object Load(string path)
		{
			Object[] found = UnityHost.FindResources(path, false);
			return found.Length > 0 ? found[0] : null;
		}
		public static Object Load(string path, Type type)
		{
			foreach (Object o in UnityHost.FindResources(path, false)) if (type.IsInstanceOfType(o)) return o;
			return null;
		}
		public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
		public static Object[] LoadAll(string path) { return UnityHost.FindResources(path, true); }
		public static Object[] LoadAll(string path, Type type) { return Array.FindAll(LoadAll(path), type.IsInstanceOfType); }
		public static void UnloadUnusedAssets() { }
	}
}
