// Stand-in for Unity's engine: Instantiate's deep copy; references into the copied hierarchy point into the copy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	internal static class Cloner
	{
		const BindingFlags Declared = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			if (original == null)
				throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject go = original as GameObject;
			Component comp = original as Component;
			if (go == null && comp == null)
				return original.CloneShallow();
			GameObject source = go ?? comp.gameObject;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceComparer.Instance);
			List<KeyValuePair<Component, Component>> pairs = new List<KeyValuePair<Component, Component>>();
			GameObject copy = Build(source, null, map, pairs);
			foreach (KeyValuePair<Component, Component> pair in pairs)
				CopyFields(pair.Key, pair.Value, pair.Key.GetType(), map);
			copy.name = source.name + "(Clone)";
			if (position.HasValue)
				copy.transform.position = position.Value;
			if (rotation.HasValue)
				copy.transform.rotation = rotation.Value;
			copy.isAsset = false;
			PlayerLoop.RefreshActive(copy);
			return map[original];
		}

		// The copy is built outside the scene (an asset root), so nothing runs before its fields are copied.
		static GameObject Build(GameObject src, Transform parent, Dictionary<Object, Object> map, List<KeyValuePair<Component, Component>> pairs)
		{
			GameObject copy = new GameObject(src.name, true);
			copy.tag = src.tag;
			if (!src.activeSelf)
				copy.SetActive(false);
			map[src] = copy;
			foreach (Component c in src.components)
			{
				if (c.destroyed)
					continue;
				if (c is Transform)
				{
					copy.transform.CopyLocal((Transform)c);
					map[c] = copy.transform;
					continue;
				}
				Component cc = (Component)Activator.CreateInstance(c.GetType(), true);
				cc.Attach(copy);
				Behaviour b = c as Behaviour;
				if (b != null)
					((Behaviour)cc).SetEnabledRaw(b.enabled);
				copy.components.Add(cc);
				PlayerLoop.ComponentAdded(cc);
				map[c] = cc;
				pairs.Add(new KeyValuePair<Component, Component>(c, cc));
			}
			if (parent != null)
			{
				copy.transform.SetParentRaw(parent);
				copy.isAsset = false;
				copy.wasActive = false;
			}
			foreach (Transform child in src.transform.children)
				Build(child.gameObject, copy.transform, map, pairs);
			return copy;
		}

		// Scripts keep their public and [SerializeField] fields, as the engine serialises them; engine parts keep all.
		static void CopyFields(object src, object dst, Type type, Dictionary<Object, Object> map)
		{
			bool engine = type.Assembly == typeof(Object).Assembly;
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(object); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(Declared))
				{
					if (f.IsInitOnly || f.IsLiteral)
						continue;
					if (!engine && !Serialised(f))
						continue;
					object value;
					if (CopyValue(f.GetValue(src), f.FieldType, map, 0, out value))
						f.SetValue(dst, value);
				}
			}
		}

		static bool Serialised(FieldInfo f)
		{
			if (f.IsDefined(typeof(NonSerializedAttribute), false))
				return false;
			return f.IsPublic || f.IsDefined(typeof(SerializeField), true);
		}

		// False when the value is not one the engine copies (the copy keeps its own).
		static bool CopyValue(object value, Type type, Dictionary<Object, Object> map, int depth, out object result)
		{
			result = value;
			// A null stays null in this stub, unlike Unity, whose serialiser gives a script's null
			// array, List or serialisable class field a new empty value.
			if (value == null)
				return true;
			Object uo = value as Object;
			if (uo != null)
			{
				Object mapped;
				if (map.TryGetValue(uo, out mapped))
					result = mapped;
				return true;
			}
			Type vt = value.GetType();
			if (vt.IsPrimitive || vt.IsEnum || value is string || vt.IsValueType)
				return true;
			if (depth > 7)
				return false;
			Array array = value as Array;
			if (array != null)
			{
				Array copy = Array.CreateInstance(vt.GetElementType(), array.Length);
				for (int i = 0; i < array.Length; i++)
				{
					object item;
					if (CopyValue(array.GetValue(i), vt.GetElementType(), map, depth + 1, out item))
						copy.SetValue(item, i);
				}
				result = copy;
				return true;
			}
			if (vt.IsGenericType && vt.GetGenericTypeDefinition() == typeof(List<>))
			{
				IList list = (IList)value;
				IList copy = (IList)Activator.CreateInstance(vt);
				Type itemType = vt.GetGenericArguments()[0];
				foreach (object o in list)
				{
					object item;
					copy.Add(CopyValue(o, itemType, map, depth + 1, out item) ? item : null);
				}
				result = copy;
				return true;
			}
			if (vt.IsDefined(typeof(SerializableAttribute), false) && !typeof(Delegate).IsAssignableFrom(vt))
			{
				// The copy takes the value's runtime type in this stub, unlike Unity's serialiser,
				// which builds the field's declared type, so a derived instance comes back as its
				// base.
				object copy = Activator.CreateInstance(vt, true);
				for (Type t = vt; t != null && t != typeof(object); t = t.BaseType)
				{
					foreach (FieldInfo f in t.GetFields(Declared))
					{
						object item;
						if (!f.IsInitOnly && Serialised(f) && CopyValue(f.GetValue(value), f.FieldType, map, depth + 1, out item))
							f.SetValue(copy, item);
					}
				}
				result = copy;
				return true;
			}
			return false;
		}

		sealed class ReferenceComparer : IEqualityComparer<Object>
		{
			internal static readonly ReferenceComparer Instance = new ReferenceComparer();

			public bool Equals(Object a, Object b)
			{
				return ReferenceEquals(a, b);
			}

			public int GetHashCode(Object o)
			{
				return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(o);
			}
		}
	}
}
