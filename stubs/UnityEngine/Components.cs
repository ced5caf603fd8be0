// Stand-in for the Unity engine's rendering, animation, audio, camera, particle and IMGUI types: only
// the members the game's scripts use, written for this stand-in. Art and sound are plain data; IMGUI
// calls are recorded as the screen, and a button is pressed by the host's tap inside its rect.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object
	{
		public virtual int width { get; set; }
		public virtual int height { get; set; }
	}
	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}
	public class Sprite : Object { }
	public class AudioClip : Object { }
	public class GUIStyle { public string name = string.Empty; }
	public class GUISkin : Object { }
	public class Material : Object { public Color color = Color.white; }

	public class Renderer : Component
	{
		Material[] mats = new Material[0];
		/// <summary>A copy of the array; assigning replaces it.</summary>
		public Material[] materials { get { return (Material[])mats.Clone(); } set { mats = (Material[])value.Clone(); } }
		public Material material { get { return mats.Length > 0 ? mats[0] : null; } set { if (mats.Length == 0) mats = new Material[1]; mats[0] = value; } }
	}

	public class ParticleEmitter : Component { public bool emit; }

	public class Camera : Behaviour
	{
		/// <summary>The first enabled camera tagged MainCamera.</summary>
		public static Camera main
		{
			get
			{
				foreach (GameObject g in StandIn.SceneObjects())
				{
					Camera c = g.GetComponent<Camera>();
					if (c != null && c.enabled && g.activeInHierarchy && g.tag == "MainCamera") return c;
				}
				return null;
			}
		}
	}

	public class AudioListener : Behaviour { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public bool mute;
		public bool isPlaying { get; private set; }
		/// <summary>The clips played once, latest last, for the host to show.</summary>
		public readonly List<string> oneShots = new List<string>();
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
		public void PlayOneShot(AudioClip clip) { oneShots.Add(clip == null ? "none" : clip.name); }
	}

	public sealed class AnimationEvent
	{
		public float time;
		public string functionName;
	}

	public sealed class AnimationClip : Object
	{
		public float length = 1;
		public readonly List<AnimationEvent> events = new List<AnimationEvent>();
		public void AddEvent(AnimationEvent e)
		{
			events.Add(e);
			events.Sort((a, b) => a.time.CompareTo(b.time));
		}
	}

	/// <summary>Plays clips by name and sends each event's message to its GameObject at its time.</summary>
	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationClip> clips = new Dictionary<string, AnimationClip>();
		/// <summary>Every clip name asked for, latest last, known or not.</summary>
		public readonly List<string> played = new List<string>();
		[NonSerialized] string current;
		[NonSerialized] float startedAt;
		[NonSerialized] int nextEvent;

		public void AddClip(AnimationClip clip, string newName) { clips[newName] = clip; }
		public AnimationClip GetClip(string name) { AnimationClip c; return clips.TryGetValue(name, out c) ? c : null; }
		public bool Play(string animation)
		{
			played.Add(animation);
			current = animation;
			startedAt = Time.time;
			nextEvent = 0;
			return clips.ContainsKey(animation);
		}
		public void Stop() { current = null; }
		public bool IsPlaying(string name) { return current == name && (GetClip(name) == null || Time.time - startedAt < GetClip(name).length); }
		public bool isPlaying { get { return current != null && IsPlaying(current); } }

		internal void Tick()
		{
			AnimationClip clip = current == null ? null : GetClip(current);
			if (clip == null) return;
			List<AnimationEvent> events = clip.events;
			string playing = current;
			while (current == playing && nextEvent < events.Count && startedAt + events[nextEvent].time <= Time.time + 1e-4f)
				gameObject.SendMessage(events[nextEvent++].functionName);
			if (current == playing && Time.time - startedAt >= clip.length && nextEvent >= events.Count) current = null;
		}
	}

	public static class GUI
	{
		public static Color color = Color.white;
		public static int depth;
		public static GUISkin skin;
		internal static readonly Stack<Vector2> groups = new Stack<Vector2>();

		/// <summary>The fresh state each behaviour's OnGUI begins with.</summary>
		internal static void Reset() { color = Color.white; depth = 0; skin = null; groups.Clear(); }

		static Rect Screen(Rect r)
		{
			Vector2 o = groups.Count > 0 ? groups.Peek() : new Vector2(0, 0);
			return new Rect(r.x + o.x, r.y + o.y, r.width, r.height);
		}
		static void Record(string kind, Rect r, string what)
		{
			StandIn.drawing.Add(new StandIn.Draw { kind = kind, rect = Screen(r), what = what, color = color });
		}
		public static void DrawTexture(Rect position, Texture image) { Record("DrawTexture", position, image == null ? "none" : image.name); }
		public static void Box(Rect position, string text, GUIStyle style) { Record("Box", position, style == null ? text : style.name); }
		public static bool Button(Rect position, string text)
		{
			Record("Button", position, text);
			if (StandIn.tap == null || !Screen(position).Contains(StandIn.tap.Value)) return false;
			StandIn.tap = null;
			return true;
		}
		public static void BeginGroup(Rect position, GUIStyle style)
		{
			Rect s = Screen(position);
			Record("Group", position, style == null ? string.Empty : style.name);
			groups.Push(new Vector2(s.x, s.y));
		}
		public static void BeginGroup(Rect position) { BeginGroup(position, null); }
		public static void EndGroup() { if (groups.Count > 0) groups.Pop(); }
	}
}
