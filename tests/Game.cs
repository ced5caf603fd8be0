// Test helper: starts the Player's game afresh for each test (engine, saved data and the game's static
// state as at launch) and runs the Player's commands.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Game
{
	static Dictionary<FieldInfo, object> launchStatics;

	public static void Start(string scene)
	{
		if (launchStatics == null)
		{
			launchStatics = new Dictionary<FieldInfo, object>();
			foreach (System.Type t in typeof(Controller_StaticValues).Assembly.GetTypes())
				foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
					if (!f.IsLiteral && !f.IsInitOnly) launchStatics[f] = f.GetValue(null);
		}
		foreach (KeyValuePair<FieldInfo, object> kv in launchStatics) kv.Key.SetValue(null, kv.Value);
		StandIn.Reset();
		Scenes.Start(scene);
	}

	public static string Run(params string[] commands)
	{
		string output = string.Empty;
		foreach (string c in commands) output += Player.Execute(c);
		return output;
	}

	public static T Get<T>(string objectName) where T : class { return GameObject.Find(objectName).GetComponent<T>(); }
	public static Controller_StaticValues Values { get { return Get<Controller_StaticValues>("Controller_StaticValues"); } }
}
