// Part of the engine stand-in: Instantiate's copy of a GameObject hierarchy. Serialized fields are
// copied, and every reference into the original hierarchy is pointed at its copy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	static class Cloner
	{
		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			// Only a GameObject can be cloned here, and any other Object throws
			// InvalidCastException, while Unity also clones components and assets.
			GameObject source = (GameObject)original;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy = CopyObject(source, null, map);
			foreach (KeyValuePair<Object, Object> kv in new List<KeyValuePair<Object, Object>>(map))
				if (kv.Key is Component) CopyFields(kv.Key, kv.Value, map);
			copy.name = source.name + "(Clone)";
			copy.transform.localPosition = position ?? source.transform.localPosition;
			copy.transform.localRotation = rotation ?? source.transform.localRotation;
			StandIn.AwakeAll(copy);
			return copy;
		}

		static GameObject CopyObject(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject copy = new GameObject(source.name);
			copy.tag = source.tag;
			copy.layer = source.layer;
			copy.SetActiveSilently(source.activeSelf);
			if (parent != null) copy.transform.SetParent(parent, false);
			map[source] = copy;
			foreach (Component c in source.components)
			{
				Component cc = c is Transform ? copy.transform : (Component)Activator.CreateInstance(c.GetType());
				if (!(c is Transform)) { cc.gameObject = copy; copy.components.Add(cc); }
				map[c] = cc;
			}
			foreach (Transform child in source.transform.children) CopyObject(child.gameObject, copy.transform, map);
			return copy;
		}

		static void CopyFields(object from, object to, Dictionary<Object, Object> map)
		{
			for (Type t = from.GetType(); t != typeof(Object); t = t.BaseType)
			{
				bool engineType = t.Assembly == typeof(Object).Assembly;
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if ((f.Attributes & FieldAttributes.NotSerialized) != 0 || (!engineType && !f.IsPublic)) continue;
					f.SetValue(to, Map(f.GetValue(from), map));
				}
			}
		}

		static object Map(object value, Dictionary<Object, Object> map)
		{
			Object o = value as Object;
			if (o != null) { Object m; return map.TryGetValue(o, out m) ? m : o; }
			Array a = value as Array;
			if (a != null)
			{
				Array n = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
				for (int i = 0; i < a.Length; i++) n.SetValue(Map(a.GetValue(i), map), i);
				return n;
			}
			// Dictionaries are copied here, though Unity's serializer skips them.
			if (value is IDictionary)
			{
				IDictionary d = (IDictionary)Activator.CreateInstance(value.GetType());
				foreach (DictionaryEntry e in (IDictionary)value) d[e.Key] = Map(e.Value, map);
				return d;
			}
			if (value is IList && value.GetType().IsGenericType)
			{
				IList l = (IList)Activator.CreateInstance(value.GetType());
				foreach (object e in (IList)value) l.Add(Map(e, map));
				return l;
			}
			// Other class instances stay shared with the original, while Unity gives the clone its
			// own copy of a serializable class.
			return value;
		}
	}
}
