// Not part of Unity: the host's handle on this engine stand-in. It holds the scene, runs the frame loop
// in the engine's order (Awake, Start, FixedUpdate and physics, Update, Invokes and coroutines, animation
// events, LateUpdate, OnGUI, then a pending scene load), and records what the game shows for the host.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class StandIn
	{
		public sealed class Draw
		{
			public string kind, what;
			public Rect rect;
			public Color color;
			public override string ToString() { return kind + " " + what + " " + rect + (color.a < 1 ? " alpha " + color.a.ToString("F2") : ""); }
		}

		static readonly List<GameObject> roots = new List<GameObject>();
		static readonly HashSet<GameObject> rootSet = new HashSet<GameObject>();
		static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();
		static readonly Dictionary<int, Tuple<string, Action>> scenes = new Dictionary<int, Tuple<string, Action>>();
		static int building;
		static int pendingLoad = -1;

		public static readonly List<string> Logs = new List<string>();
		public static readonly List<string> OpenedUrls = new List<string>();
		public static readonly List<string> AndroidCalls = new List<string>();
		public static List<Draw> Draws = new List<Draw>();
		internal static List<Draw> drawing = new List<Draw>();
		public static bool QuitRequested;
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		internal static readonly List<Touch> touches = new List<Touch>();
		internal static Vector2? tap;

		/// <summary>Clears the scene, assets, scenes, preferences, time, input and records.</summary>
		public static void Reset()
		{
			foreach (GameObject g in roots.ToArray()) g.DestroyHierarchy();
			roots.Clear(); rootSet.Clear(); assets.Clear(); scenes.Clear();
			building = 0; pendingLoad = -1;
			Logs.Clear(); OpenedUrls.Clear(); AndroidCalls.Clear(); Draws.Clear(); drawing.Clear();
			QuitRequested = false; keys.Clear(); touches.Clear(); tap = null;
			Time.time = 0; Time.frameCount = 0;
			Application.loadedLevel = -1; Application.loadedLevelName = string.Empty;
			Screen.width = 800; Screen.height = 480;
			PlayerPrefs.Clear(null);
			// Unity seeds Random differently on each run. Here the seed is fixed at 1 on every
			// reset, so random picks repeat from test to test.
			Random.rng = new System.Random(1);
			Physics.overlaps.Clear();
			Gizmos.Drawn.Clear();
			AdEngine._instance = new AdEngine();
		}

		public static void RegisterScene(int index, string name, Action build) { scenes[index] = Tuple.Create(name, build); }
		/// <summary>Builds objects as a scene does: Awake follows once all of them exist.</summary>
		public static void Build(Action build)
		{
			building++;
			try { build(); }
			finally { building--; }
			if (building == 0) foreach (GameObject g in SceneObjects()) AwakeAll(g);
		}
		/// <summary>Registers an asset for Resources.Load; it leaves the scene and gets no calls.</summary>
		public static void RegisterAsset(string path, Object asset)
		{
			GameObject g = asset as GameObject;
			if (g != null) { RemoveRoot(g); g.isAsset = true; }
			assets[path] = asset;
		}
		internal static Object LoadAsset(string path) { Object o; return assets.TryGetValue(path, out o) ? o : null; }

		public static void Key(KeyCode key) { keys.Add(key); }
		public static void Touch(TouchPhase phase, float x, float y) { touches.Add(new Touch { phase = phase, position = new Vector2(x, y) }); }
		public static void Tap(float x, float y) { tap = new Vector2(x, y); }

		internal static void AddRoot(GameObject g) { if (rootSet.Add(g)) roots.Add(g); changed = true; }
		internal static void RemoveRoot(GameObject g) { if (rootSet.Remove(g)) roots.Remove(g); changed = true; }
		internal static bool IsRoot(GameObject g) { return rootSet.Contains(g); }
		internal static bool changed = true;
		static List<GameObject> sceneObjects;
		/// <summary>Every object of the scene, depth first; kept until the hierarchy changes.</summary>
		public static List<GameObject> SceneObjects()
		{
			if (!changed) return sceneObjects;
			List<GameObject> all = new List<GameObject>();
			foreach (GameObject r in roots) if (!r.isAsset) all.AddRange(r.transform.Hierarchy());
			changed = false;
			return sceneObjects = all;
		}
		static List<MonoBehaviour> Behaviours(bool enabledOnly)
		{
			List<MonoBehaviour> l = new List<MonoBehaviour>();
			foreach (GameObject g in SceneObjects())
				if (g.activeInHierarchy)
					foreach (Component c in g.components)
						if (c is MonoBehaviour && (!enabledOnly || ((MonoBehaviour)c).enabled)) l.Add((MonoBehaviour)c);
			return l;
		}

		internal static void AwakeAll(GameObject g)
		{
			if (building > 0 || !g.inScene) return;
			foreach (GameObject h in g.transform.Hierarchy())
				if (h.activeInHierarchy)
					foreach (Component c in h.components.ToArray())
					{
						MonoBehaviour b = c as MonoBehaviour;
						if (b != null && !b.awoken && !b.destroyed) { b.awoken = true; Call(b, "Awake", null, false); }
					}
		}

		/// <summary>Runs whole frames of Time.deltaTime (0.02 s) until the given time has passed.</summary>
		public static void Wait(float seconds)
		{
			int frames = Math.Max(1, (int)Math.Round(seconds / Time.deltaTime));
			for (int i = 0; i < frames; i++) Step();
		}

		public static void Step()
		{
			Time.frameCount++;
			for (bool more = true; more; )
			{
				more = false;
				foreach (MonoBehaviour b in Behaviours(true))
					if (!b.started && b.awoken && !b.destroyed) { b.started = more = true; Call(b, "Start", null, false); }
			}
			Each("FixedUpdate");
			// Physics runs exactly once per frame with a fixed 0.02 s step here. In Unity,
			// FixedUpdate and physics may run zero or several times per frame, depending on how
			// much time has passed.
			Physics.Step(Time.fixedDeltaTime);
			Time.time += Time.deltaTime;
			Each("Update");
			foreach (MonoBehaviour b in Behaviours(false)) RunInvokes(b);
			foreach (GameObject g in SceneObjects())
				if (g.activeInHierarchy)
					foreach (Animation a in g.GetComponents<Animation>()) a.Tick();
			Each("LateUpdate");
			drawing = new List<Draw>();
			// OnGUI runs once per frame here, with GUI state reset before each behaviour. Unity
			// calls OnGUI several times per frame, once per GUI event. Draws therefore holds just
			// this frame's single pass.
			Each("OnGUI", GUI.Reset);
			Draws = drawing;
			keys.Clear(); touches.Clear(); tap = null;
			if (pendingLoad >= 0) { int level = pendingLoad; pendingLoad = -1; Load(level); }
		}

		/// <summary>Sends the message to each live behaviour, running <paramref name="before"/> ahead of each call.</summary>
		static void Each(string message, Action before = null)
		{
			foreach (MonoBehaviour b in Behaviours(true))
				if (!b.destroyed && b.started && b.gameObject.activeInHierarchy)
				{
					if (before != null) before();
					Call(b, message, null, false);
				}
		}

		static void RunInvokes(MonoBehaviour b)
		{
			foreach (MonoBehaviour.Invocation inv in b.invokes.ToArray())
			{
				while (b.invokes.Contains(inv) && inv.due <= Time.time + 1e-4f && !b.destroyed)
				{
					if (inv.repeat < 0) b.invokes.Remove(inv);
					else inv.due += Math.Max(inv.repeat, 1e-3f);
					Call(b, inv.method, null, false);
				}
			}
			foreach (Coroutine c in b.coroutines.ToArray())
				if (c.wakeAt <= Time.time + 1e-4f && b.coroutines.Contains(c)) Advance(b, c);
		}

		internal static void Advance(MonoBehaviour b, Coroutine c)
		{
			bool more;
			try { more = c.routine.MoveNext(); }
			catch (Exception e) { LogException(e, b, c.methodName); more = false; }
			if (!more) { b.coroutines.Remove(c); return; }
			WaitForSeconds w = c.routine.Current as WaitForSeconds;
			// Only WaitForSeconds delays a coroutine. Any other yielded value, including a
			// Coroutine that Unity would wait on until it finishes, resumes it 0.001 s later,
			// which is the next frame.
			c.wakeAt = Time.time + (w != null ? w.seconds : 0.001f);
		}

		/// <summary>Calls a method by name, whatever its access; false when the object has none.</summary>
		internal static bool Call(MonoBehaviour b, string name, object arg, bool hasArg)
		{
			MethodInfo m = Find(b.GetType(), name, hasArg);
			if (m == null) return false;
			Run(b, m, arg);
			return true;
		}
		internal static object Run(MonoBehaviour b, string name, object arg, bool hasArg)
		{
			MethodInfo m = Find(b.GetType(), name, hasArg);
			if (m == null) { Debug.LogError("Coroutine '" + name + "' couldn't be started!"); return null; }
			return Run(b, m, arg);
		}
		static object Run(MonoBehaviour b, MethodInfo m, object arg)
		{
			try { return m.Invoke(b, m.GetParameters().Length == 0 ? null : new[] { arg }); }
			catch (TargetInvocationException e) { LogException(e.InnerException, b, m.Name); return null; }
		}
		static readonly Dictionary<Tuple<Type, string, bool>, MethodInfo> methods = new Dictionary<Tuple<Type, string, bool>, MethodInfo>();
		static MethodInfo Find(Type type, string name, bool hasArg)
		{
			Tuple<Type, string, bool> key = Tuple.Create(type, name, hasArg);
			MethodInfo found;
			if (methods.TryGetValue(key, out found)) return found;
			for (Type t = type; t != null && found == null; t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters().Length <= 1 && (found == null || m.GetParameters().Length == (hasArg ? 1 : 0))) found = m;
			return methods[key] = found;
		}
		static void LogException(Exception e, MonoBehaviour b, string method)
		{
			Logs.Add("Exception: " + e.GetType().Name + ": " + e.Message + " (" + b.GetType().Name + "." + method + ")");
		}

		internal static void RequestLoad(int index) { pendingLoad = index; }
		internal static int SceneIndex(string name)
		{
			foreach (KeyValuePair<int, Tuple<string, Action>> s in scenes) if (s.Value.Item1 == name) return s.Key;
			return -1;
		}
		internal static bool HasScene(int index) { return scenes.ContainsKey(index); }

		static void Load(int index)
		{
			foreach (GameObject g in roots.ToArray()) if (!g.kept) g.DestroyHierarchy();
			Physics.overlaps.Clear();
			Application.loadedLevel = index;
			Application.loadedLevelName = scenes[index].Item1;
			Build(scenes[index].Item2);
			foreach (MonoBehaviour b in Behaviours(false)) Call(b, "OnLevelWasLoaded", index, true);
		}
	}
}
