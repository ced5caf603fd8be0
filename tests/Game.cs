// Test helper: starts the Player's game afresh for each test (engine, saved data and the game's static
// state as at launch) and runs the Player's commands.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Game
{
	/// <summary>
	/// Holds the value of every static field in the game assembly that is neither const nor
	/// readonly. It is captured on the first Start and written back on each later Start, so static
	/// changes made by one test do not reach the next. Readonly statics are not restored.
	/// </summary>
	static Dictionary<FieldInfo, object> launchStatics;

	public static void Start(string scene, System.Action setup = null)
	{
		if (launchStatics == null)
		{
			launchStatics = new Dictionary<FieldInfo, object>();
			foreach (System.Type t in typeof(Controller_StaticValues).Assembly.GetTypes())
				foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
					if (!f.IsLiteral && !f.IsInitOnly) launchStatics[f] = f.GetValue(null);
		}
		// Statics are restored before StandIn.Reset, and setup runs after both. That way a test's
		// own PlayerPrefs or static values survive until the scene starts.
		foreach (KeyValuePair<FieldInfo, object> kv in launchStatics) kv.Key.SetValue(null, kv.Value);
		StandIn.Reset();
		if (setup != null) setup();
		Scenes.Start(scene);
	}

	/// <summary>Loads Example_Track for a quick race of the given mode (one lap, engine value 120) and
	/// runs it past the start camera and the countdown.</summary>
	public static Controller_RaceManager2 Race(int race, System.Action setup = null)
	{
		Start("Example_Track", () =>
		{
			Controller_StaticValues.currentRace = (byte)race;
			Controller_StaticValues.isCareer = false;
			Controller_StaticValues.currentClass_QuickRace = 1;
			Controller_StaticValues.currentCar_QuickRace = 1;
			Controller_StaticValues.currentMaxEngineValue = 120;
			Controller_StaticValues.Race_CR_LapLimit = Controller_StaticValues.Race_TT_LapLimit = Controller_StaticValues.Race_CCP_LapLimit = 1;
			Controller_StaticValues.Race_KOTH_LapLimit = Controller_StaticValues.Race_ENDU_LapLimit = 1;
			Controller_StaticValues.Race_CR_TimeLimit = Controller_StaticValues.Race_CCP_TimeLimit = 300;
			Controller_StaticValues.Race_TT_TimeLimit = Controller_StaticValues.Race_KOTH_TimeLimit = Controller_StaticValues.Race_ENDU_TimeLimit = 5;
			Controller_StaticValues.Race_CCP_SpeedRequired = 1000;
			if (setup != null) setup();
		});
		// 5.08 s rounds to 254 frames of 0.02 s. That runs past the start camera and the countdown
		// while leaving the five-second time limits set above still running.
		StandIn.Wait(5.08f);
		// Calls SetGameUIActive directly instead of waiting for whatever would normally turn the
		// race UI on.
		Player.Execute("send Controller_RaceManager2 SetGameUIActive");
		return Get<Controller_RaceManager2>("Controller_RaceManager2");
	}

	public static GameObject PlayerCar { get { return GameObject.Find("SportCoupe_XX"); } }
	public static string Text(string labelObject) { return Get<UILabel>(labelObject).text; }
	public static T Field<T>(object o, string name)
	{
		// Looks only at instance fields declared on or visible from the runtime type. A missing
		// name makes GetField return null, and GetValue then throws NullReferenceException.
		return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(o);
	}

	public static string Run(params string[] commands)
	{
		string output = string.Empty;
		// The outputs of the commands are joined in the order they ran. Tests search the result
		// for words such as "disabled".
		foreach (string c in commands) output += Player.Execute(c);
		return output;
	}

	/// <summary>
	/// Throws NullReferenceException when GameObject.Find returns null, so asserting on a missing
	/// object fails with an exception rather than a clean assertion message.
	/// </summary>
	public static T Get<T>(string objectName) where T : class { return GameObject.Find(objectName).GetComponent<T>(); }
	public static Controller_StaticValues Values { get { return Get<Controller_StaticValues>("Controller_StaticValues"); } }
}
