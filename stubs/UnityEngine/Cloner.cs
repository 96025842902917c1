// Part of the engine stand-in: Instantiate's copy of an object, its children and their components' serialized fields,
// with references inside the copy pointed at the copy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	internal static class Cloner
	{
		static readonly Dictionary<Type, FieldInfo[]> fieldCache = new Dictionary<Type, FieldInfo[]>();
		static readonly MethodInfo memberwise = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);

		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			GameObject source = original as GameObject ?? (original as Component)?.gameObject;
			if (source == null)
			{
				Object copy = (Object)memberwise.Invoke(original, null);
				copy.Renew();
				copy.AfterCopy(original);
				copy.name = original.name + "(Clone)";
				return copy;
			}
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject root = null;
			UnityHost.Build(() =>
			{
				root = CopyHierarchy(source, null, map);
				foreach (KeyValuePair<Object, Object> kv in map)
					if (kv.Key is Component c && !(c is Transform)) CopyFields(c, (Component)kv.Value, map);
				root.name = source.name + "(Clone)";
				root.transform.localPos = position ?? source.transform.position;
				root.transform.localRot = rotation ?? source.transform.rotation;
				root.transform.localScl = source.transform.lossyScale;
				foreach (KeyValuePair<Object, Object> kv in map)
					if (kv.Value is Component c) UnityHost.ComponentAdded(c);
			});
			return original is GameObject ? root : map[original];
		}

		static GameObject CopyHierarchy(GameObject src, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject dst = new GameObject(src.name);
			dst.activeSelf = src.activeSelf;
			dst.layer = src.layer;
			dst.tag = src.tag;
			map[src] = dst;
			map[src.transform] = dst.transform;
			dst.transform.localPos = src.transform.localPos;
			dst.transform.localRot = src.transform.localRot;
			dst.transform.localScl = src.transform.localScl;
			if (parent != null) dst.transform.AttachRaw(parent);
			foreach (Component c in src.components)
			{
				if (c is Transform || c.destroyed) continue;
				Component copy = (Component)Activator.CreateInstance(c.GetType(), true);
				copy.go = dst;
				dst.components.Add(copy);
				map[c] = copy;
			}
			foreach (Transform child in src.transform.children) CopyHierarchy(child.gameObject, dst.transform, map);
			return dst;
		}

		static FieldInfo[] Fields(Type type)
		{
			if (fieldCache.TryGetValue(type, out FieldInfo[] found)) return found;
			List<FieldInfo> list = new List<FieldInfo>();
			Assembly engine = typeof(Object).Assembly;
			// The walk stops at MonoBehaviour, so a script's enabled flag, kept in Behaviour, is
			// not copied and a clone of a disabled script starts enabled, unlike Unity's
			// Instantiate, which keeps it disabled; engine Behaviours such as Camera pass through
			// Behaviour and keep their flag.
			for (Type t = type; t != null && t != typeof(Component) && t != typeof(MonoBehaviour) && t != typeof(Object) && t != typeof(object); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsNotSerialized || f.IsInitOnly) continue;
					bool serialized = t.Assembly == engine || f.IsPublic || f.IsDefined(typeof(SerializeField), true);
					if (serialized && Serializable(f.FieldType)) list.Add(f);
				}
			}
			return fieldCache[type] = list.ToArray();
		}
		static bool Serializable(Type t)
		{
			// Any struct counts as serializable here, even one without [Serializable], which
			// Unity's serializer requires of a custom struct before it copies it.
			if (t.IsPrimitive || t.IsEnum || t == typeof(string) || t.IsValueType || typeof(Object).IsAssignableFrom(t) || t.IsArray) return true;
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return true;
			return t.IsDefined(typeof(SerializableAttribute), false) || t.Assembly == typeof(Object).Assembly;
		}
		internal static void CopyFields(object src, object dst, Dictionary<Object, Object> map)
		{
			foreach (FieldInfo f in Fields(src.GetType())) f.SetValue(dst, Remap(f.GetValue(src), map));
		}
		static object Remap(object value, Dictionary<Object, Object> map)
		{
			if (value == null) return null;
			if (value is Object o) return map.TryGetValue(o, out Object mapped) ? mapped : o;
			if (value is string || value.GetType().IsPrimitive || value.GetType().IsEnum) return value;
			if (value is Array a)
			{
				Array copy = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
				for (int i = 0; i < a.Length; i++) copy.SetValue(Remap(a.GetValue(i), map), i);
				return copy;
			}
			if (value is IList list && value.GetType().IsGenericType && value.GetType().GetGenericTypeDefinition() == typeof(List<>))
			{
				IList copy = (IList)Activator.CreateInstance(value.GetType());
				foreach (object item in list) copy.Add(Remap(item, map));
				return copy;
			}
			if (!value.GetType().IsValueType && value.GetType().IsDefined(typeof(SerializableAttribute), false) && value.GetType().Assembly != typeof(Object).Assembly)
			{
				object copy = memberwise.Invoke(value, null);
				CopyFields(value, copy, map);
				return copy;
			}
			return value;
		}
	}
}
