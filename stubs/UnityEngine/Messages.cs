// Part of the engine stand-in: calls a script's method by name, as the engine's messages, Invoke and callbacks do.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	internal static class Messages
	{
		static readonly Dictionary<(Type, string), MethodInfo[]> cache = new Dictionary<(Type, string), MethodInfo[]>();
		const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

		static MethodInfo[] Find(Type type, string name)
		{
			if (cache.TryGetValue((type, name), out MethodInfo[] found)) return found;
			List<MethodInfo> list = new List<MethodInfo>();
			for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
			{
				foreach (MethodInfo m in t.GetMethods(Flags))
					if (m.Name == name && m.GetParameters().Length <= 1 && !m.IsGenericMethodDefinition && !list.Exists(o => SameSignature(o, m)))
						list.Add(m);
			}
			found = list.ToArray();
			cache[(type, name)] = found;
			return found;
		}
		static bool SameSignature(MethodInfo a, MethodInfo b)
		{
			ParameterInfo[] pa = a.GetParameters(), pb = b.GetParameters();
			return pa.Length == pb.Length && (pa.Length == 0 || pa[0].ParameterType == pb[0].ParameterType);
		}

		internal static bool Has(Component c, string name) { return Find(c.GetType(), name).Length > 0; }

		/// Calls the method; a method that returns IEnumerator is started as a coroutine when started is true.
		internal static object Call(Component c, string name, object value = null, bool startCoroutine = false)
		{
			MethodInfo[] methods = Find(c.GetType(), name);
			if (methods.Length == 0) return null;
			MethodInfo m = Pick(methods, value);
			object[] args = m.GetParameters().Length == 0 ? null : new[] { Convert(value, m.GetParameters()[0].ParameterType) };
			object result;
			try { result = m.Invoke(c, args); }
			catch (TargetInvocationException e) { UnityHost.Report(e.InnerException, c, name); return null; }
			if (startCoroutine && result is IEnumerator routine && c is MonoBehaviour mb) return UnityHost.StartCoroutine(mb, routine, name);
			return result;
		}
		static MethodInfo Pick(MethodInfo[] methods, object value)
		{
			foreach (MethodInfo m in methods)
			{
				ParameterInfo[] p = m.GetParameters();
				if (value == null ? p.Length == 0 : p.Length == 1 && p[0].ParameterType.IsInstanceOfType(value)) return m;
			}
			foreach (MethodInfo m in methods) if (m.GetParameters().Length == (value == null ? 0 : 1)) return m;
			return methods[0];
		}
		static object Convert(object value, Type type)
		{
			if (value == null) return type.IsValueType ? Activator.CreateInstance(type) : null;
			if (type.IsInstanceOfType(value)) return value;
			if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(type) && !type.IsEnum) return System.Convert.ChangeType(value, type);
			if (type.IsEnum) return Enum.ToObject(type, value);
			return value;
		}

		/// SendMessage: every script of the object that has the method gets it, disabled ones too.
		internal static bool Send(GameObject go, string name, object value)
		{
			if (go.destroyed) return false;
			bool any = false;
			foreach (Component c in go.components.ToArray())
			{
				if (c.destroyed || !(c is MonoBehaviour) || !Has(c, name)) continue;
				any = true;
				Call(c, name, value, true);
			}
			return any;
		}
	}
}
