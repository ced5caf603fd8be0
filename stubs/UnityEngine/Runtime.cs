// Stand-in for the Unity engine's runtime services (Time, Screen, Application, Resources, Input,
// PlayerPrefs, Debug, Gizmos, the Android bridge): only the members the game's scripts use, written for
// this stand-in. What the game asks of the device is recorded in StandIn for the host.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get { return 0.02f; } }
		public static float fixedDeltaTime { get { return 0.02f; } }
		public static float time { get; internal set; }
		public static int frameCount { get; internal set; }
	}

	public static class SleepTimeout { public const int NeverSleep = -1; }

	public static class Screen
	{
		public static int width = 800;
		public static int height = 480;
		public static int sleepTimeout = -2;
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; }
		/// <summary>Acts at the end of the frame; an unknown scene is logged and changes nothing.</summary>
		public static void LoadLevel(string name)
		{
			int index = StandIn.SceneIndex(name);
			if (index < 0) Debug.LogError("Level '" + name + "' couldn't be loaded because it has not been added to the build settings.");
			else StandIn.RequestLoad(index);
		}
		public static void LoadLevel(int index)
		{
			if (!StandIn.HasScene(index)) Debug.LogError("Level " + index + " couldn't be loaded because it has not been added to the build settings.");
			else StandIn.RequestLoad(index);
		}
		public static void Quit() { StandIn.QuitRequested = true; }
		public static void OpenURL(string url) { StandIn.OpenedUrls.Add(url); }
	}

	public static class Resources
	{
		public static Object Load(string path) { return StandIn.LoadAsset(path); }
	}

	public enum KeyCode { Escape }
	public enum TouchPhase { Began, Ended }
	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	public static class Input
	{
		public static int touchCount { get { return StandIn.touches.Count; } }
		public static Touch GetTouch(int index) { return StandIn.touches[index]; }
		public static bool GetKeyDown(KeyCode key) { return StandIn.keys.Contains(key); }
	}

	/// <summary>Int, float and string values in memory, and in a file when the host names one.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		static string file;

		/// <summary>Host only: forgets all values, then reads them from the file, if any, which later changes rewrite.</summary>
		public static void Clear(string path)
		{
			values.Clear();
			file = path;
			if (file == null || !File.Exists(file)) return;
			foreach (string line in File.ReadAllLines(file))
			{
				string[] p = line.Split('\t');
				if (p.Length < 3) continue;
				if (p[1] == "i") values[p[0]] = int.Parse(p[2], CultureInfo.InvariantCulture);
				else if (p[1] == "f") values[p[0]] = float.Parse(p[2], CultureInfo.InvariantCulture);
				else values[p[0]] = p[2];
			}
		}
		static void Set(string key, object value)
		{
			values[key] = value;
			Save();
		}
		public static void Save()
		{
			if (file == null) return;
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, object> kv in values)
			{
				string type = kv.Value is int ? "i" : kv.Value is float ? "f" : "s";
				string text = kv.Value is float ? ((float)kv.Value).ToString("R", CultureInfo.InvariantCulture) : Convert.ToString(kv.Value, CultureInfo.InvariantCulture);
				lines.Add(kv.Key + "\t" + type + "\t" + text);
			}
			File.WriteAllLines(file, lines);
		}
		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static void SetInt(string key, int value) { Set(key, value); }
		public static void SetFloat(string key, float value) { Set(key, value); }
		public static void SetString(string key, string value) { Set(key, value); }
		public static int GetInt(string key, int defaultValue = 0) { object v; return values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue; }
		public static float GetFloat(string key, float defaultValue = 0) { object v; return values.TryGetValue(key, out v) && v is float ? (float)v : defaultValue; }
		public static string GetString(string key, string defaultValue = "") { object v; return values.TryGetValue(key, out v) && v is string ? (string)v : defaultValue; }
	}

	public static class Debug
	{
		public static void Log(object message) { StandIn.Logs.Add(Convert.ToString(message, CultureInfo.InvariantCulture)); }
		public static void LogError(object message) { StandIn.Logs.Add("Error: " + message); }
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
	}

	/// <summary>Editor drawing; each call is recorded as lines of the host's list.</summary>
	public static class Gizmos
	{
		public static Color color = Color.white;
		public static readonly List<string> Drawn = new List<string>();
		public static void DrawLine(Vector3 from, Vector3 to) { Drawn.Add("line " + from + " " + to); }
		public static void DrawWireSphere(Vector3 center, float radius) { Drawn.Add("sphere " + center + " " + radius); }
	}

	/// <summary>The Android device bridge: each call is recorded for the host to show.</summary>
	public class AndroidJavaObject : IDisposable
	{
		protected string className;
		public AndroidJavaObject(string className) { this.className = className; }
		public T GetStatic<T>(string fieldName)
		{
			StandIn.AndroidCalls.Add(className + "." + fieldName);
			return (T)Activator.CreateInstance(typeof(T), className + "." + fieldName);
		}
		public void Call(string methodName, params object[] args) { StandIn.AndroidCalls.Add(className + "." + methodName + "()"); }
		public void Dispose() { }
	}
	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}
}
