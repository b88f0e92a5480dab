// Stand-in for Unity's engine: calling script methods by name through reflection (messages, SendMessage, Invoke).
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	internal static class Messages
	{
		const BindingFlags Declared = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
		static readonly Dictionary<Type, Dictionary<string, MethodInfo[]>> cache = new Dictionary<Type, Dictionary<string, MethodInfo[]>>();

		// Methods of that name on the type and its bases, the most derived first.
		static MethodInfo[] Find(Type type, string name)
		{
			Dictionary<string, MethodInfo[]> byName;
			if (!cache.TryGetValue(type, out byName))
			{
				byName = new Dictionary<string, MethodInfo[]>();
				cache[type] = byName;
			}
			MethodInfo[] found;
			if (!byName.TryGetValue(name, out found))
			{
				List<MethodInfo> list = new List<MethodInfo>();
				for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
					foreach (MethodInfo m in t.GetMethods(Declared))
						if (m.Name == name && m.GetParameters().Length <= 1 && !m.IsGenericMethodDefinition)
							list.Add(m);
				found = list.ToArray();
				byName[name] = found;
			}
			return found;
		}

		static bool Accepts(ParameterInfo p, object value)
		{
			Type t = p.ParameterType;
			if (value == null)
				return !t.IsValueType || Nullable.GetUnderlyingType(t) != null;
			return t.IsInstanceOfType(value);
		}

		// A method of no parameters (Awake, Update, an Invoke target); its return value, or null when it has none.
		internal static object Call(MonoBehaviour target, string name, object value)
		{
			foreach (MethodInfo m in Find(target.GetType(), name))
			{
				ParameterInfo[] ps = m.GetParameters();
				if (ps.Length == 0)
					return Run(target, m, null);
				if (value != null && Accepts(ps[0], value))
					return Run(target, m, new object[] { value });
			}
			return null;
		}

		internal static bool Has(MonoBehaviour target, string name)
		{
			return Find(target.GetType(), name).Length > 0;
		}

		// SendMessage: the method takes the value when it has one parameter, else nothing. False when none has the name.
		internal static bool Send(MonoBehaviour target, string name, object value)
		{
			MethodInfo[] methods = Find(target.GetType(), name);
			if (methods.Length == 0)
				return false;
			foreach (MethodInfo m in methods)
			{
				ParameterInfo[] ps = m.GetParameters();
				if (ps.Length == 1 && value != null && Accepts(ps[0], value))
				{
					Run(target, m, new object[] { value });
					return true;
				}
			}
			foreach (MethodInfo m in methods)
			{
				ParameterInfo[] ps = m.GetParameters();
				if (ps.Length == 0)
				{
					Run(target, m, null);
					return true;
				}
				if (value == null && Accepts(ps[0], null))
				{
					Run(target, m, new object[] { null });
					return true;
				}
			}
			Debug.LogError("Failed to call function " + name + " of class " + target.GetType().Name + ": the argument does not match.");
			return true;
		}

		// An exception in a script is logged and the caller goes on, as in the engine.
		static object Run(MonoBehaviour target, MethodInfo m, object[] args)
		{
			try
			{
				return m.Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException ?? e);
				return null;
			}
		}
	}
}
