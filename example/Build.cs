// The Player's scene-building helpers: objects, buttons, labels, clips, and the filling of every empty
// inspector field with a fresh child object or a blank placeholder, as the scenes' art would supply.
using System;
using System.Reflection;
using UnityEngine;

/// <summary>An NGUI button's wiring as the editor sets it: a click sends the message to the target.</summary>
public class ButtonTarget : MonoBehaviour
{
	public GameObject target;
	public string message;
}

/// <summary>What the exit menu's prompt clips leave as the editor's curves do: shown at scale 1, hidden at 0.</summary>
public class PromptScale : MonoBehaviour
{
	void Grown() { transform.localScale = Vector3.one; }
	void Shrunk() { transform.localScale = Vector3.zero; }
}

public static class Build
{
	public static GameObject Obj(string name, GameObject parent = null, bool active = true)
	{
		GameObject g = new GameObject(name);
		if (parent != null) g.transform.SetParent(parent.transform, false);
		g.AddComponent<Animation>();
		g.SetActive(active);
		return g;
	}

	public static GameObject At(string name, GameObject parent, Vector3 position)
	{
		GameObject g = Obj(name, parent);
		g.transform.position = position;
		return g;
	}

	public static GameObject Button(string name, GameObject parent, Component target, string message)
	{
		GameObject g = Obj(name, parent);
		g.AddComponent<BoxCollider>();
		ButtonTarget b = g.AddComponent<ButtonTarget>();
		b.target = target.gameObject;
		b.message = message;
		return g;
	}

	/// <summary>Gives each panel a label naming it, as a blank stand-in for its text art.</summary>
	public static void Placeholder(params GameObject[] panels)
	{
		foreach (GameObject g in panels) g.AddComponent<UILabel>().text = "(" + g.name + ")";
	}

	public static UILabel Label(string name, GameObject parent) { return Obj(name, parent).AddComponent<UILabel>(); }

	public static BoxCollider Box(GameObject g, Vector3 size, bool trigger)
	{
		BoxCollider b = g.AddComponent<BoxCollider>();
		b.size = size;
		b.isTrigger = trigger;
		return b;
	}

	/// <summary>A clip of the given length whose events send (time, message) pairs.</summary>
	public static void Clip(GameObject g, string name, float length, params object[] events)
	{
		AnimationClip clip = new AnimationClip { name = name, length = length };
		for (int i = 0; i + 1 < events.Length; i += 2)
			clip.AddEvent(new AnimationEvent { time = Convert.ToSingle(events[i]), functionName = (string)events[i + 1] });
		g.animation.AddClip(clip, name);
	}

	/// <summary>Sets the named fields of a component to fresh objects under the parent.</summary>
	public static void Under(Component c, GameObject parent, params string[] fields)
	{
		foreach (string f in fields)
		{
			FieldInfo field = c.GetType().GetField(f);
			field.SetValue(c, Make(field.FieldType, f, parent));
		}
	}

	/// <summary>Fills every empty public field of a component with a fresh child or a blank placeholder.</summary>
	public static void Fill(Component c)
	{
		foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
			if (f.DeclaringType != typeof(Component) && f.GetValue(c) == null)
				f.SetValue(c, Make(f.FieldType, f.Name, c.gameObject));
	}

	static object Make(Type type, string name, GameObject parent)
	{
		if (type == typeof(GameObject)) return Obj(name, parent);
		if (type == typeof(Transform)) return Obj(name, parent).transform;
		if (typeof(Component).IsAssignableFrom(type)) return Obj(name, parent).AddComponent(type);
		if (type == typeof(Texture) || type == typeof(Texture2D)) return new Texture2D(100, 50) { name = name };
		if (type == typeof(GUIStyle)) return new GUIStyle { name = name };
		if (type == typeof(Material)) return new Material { name = name };
		if (typeof(UnityEngine.Object).IsAssignableFrom(type) && type.GetConstructor(Type.EmptyTypes) != null)
		{
			UnityEngine.Object o = (UnityEngine.Object)Activator.CreateInstance(type);
			o.name = name;
			return o;
		}
		return null;
	}
}
