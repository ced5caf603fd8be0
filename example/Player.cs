// The start: the host's part of Unity's player. It boots the game, plays the scenes the scripts load,
// and takes one command a line from standard input, printing the new log lines after each.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using UnityEngine;

/// <summary>
/// Main feeds each input line to Execute, and every path that prints output ends with NewLogs, so
/// each log line reaches standard output once, in order.
/// </summary>
public static class Player
{
	/// <summary>
	/// How many entries of StandIn.Logs have already been printed. NewLogs starts from here and
	/// then moves it to the end of the list.
	/// </summary>
	static int logsShown;

	public static void Main(string[] args)
	{
		// Calls PlayerPrefs.Clear with the absolute path of playerprefs.txt, resolved against the
		// working directory, before Scenes.Start runs any game script.
		PlayerPrefs.Clear(Path.GetFullPath("playerprefs.txt"));
		// The first argument names the starting scene; with no arguments the splash scene loads.
		Scenes.Start(args.Length > 0 ? args[0] : "Scene_Splash");
		Console.Write(NewLogs());
		string line;
		// ReadLine returns null at end of input, which ends the loop just as quit does.
		while ((line = Console.ReadLine()) != null)
		{
			line = line.Trim();
			// Blank lines and lines starting with # are skipped without an echo, so a command
			// script can carry its own comments.
			if (line.Length == 0 || line.StartsWith("#")) continue;
			Console.WriteLine("> " + line);
			// quit is echoed but never reaches Execute, so logs written after the last command are
			// not printed.
			if (line == "quit") break;
			Console.Write(Execute(line));
		}
	}

	/// <summary>Runs one command and returns what it printed and the new log lines.</summary>
	public static string Execute(string line)
	{
		// Runs of spaces collapse, so 'wait   2' gives two words. A missing argument makes w[1]
		// throw IndexOutOfRangeException, which the filter below turns into 'bad command'.
		string[] w = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		string output = string.Empty;
		try
		{
			switch (w[0])
			{
				case "load":
					int index;
					// A number loads by build index and any other word loads by name, so 'load 2'
					// and 'load Example_Track' reach the same registered scene.
					if (int.TryParse(w[1], out index)) Application.LoadLevel(index); else Application.LoadLevel(w[1]);
					// The two frames match the two that Scenes.Start steps after its first load.
					StandIn.Step();
					StandIn.Step();
					break;
				// The invariant culture makes '0.5' parse the same way whatever the machine's
				// locale is.
				case "wait": StandIn.Wait(float.Parse(w[1], CultureInfo.InvariantCulture)); break;
				case "click": output = Click(w[1]); break;
				case "send":
					// GameObject.Find returns only active objects, so an object under an inactive
					// parent reports 'no active object'.
					GameObject target = GameObject.Find(w[1]);
					if (target == null) output = "no active object " + w[1] + "\n";
					else if (w.Length > 3) target.SendMessage(w[2], Parse(string.Join(" ", w, 3, w.Length - 3)));
					else target.SendMessage(w[2]);
					break;
				// The name must match a KeyCode member, such as Escape. Any other word makes
				// Enum.Parse throw ArgumentException, which is reported as 'bad command'.
				case "key": StandIn.Key((KeyCode)Enum.Parse(typeof(KeyCode), w[1])); StandIn.Step(); break;
				case "swipe":
					// The touch begins at screen centre and ends shifted horizontally by the
					// argument, so 'swipe -200' ends 200 pixels left of centre. A frame is stepped
					// between the two phases so they fall on separate frames.
					StandIn.Touch(TouchPhase.Began, Screen.width / 2f, Screen.height / 2f);
					StandIn.Step();
					StandIn.Touch(TouchPhase.Ended, Screen.width / 2f + float.Parse(w[1], CultureInfo.InvariantCulture), Screen.height / 2f);
					StandIn.Step();
					break;
				case "tap": StandIn.Tap(float.Parse(w[1], CultureInfo.InvariantCulture), float.Parse(w[2], CultureInfo.InvariantCulture)); StandIn.Step(); break;
				// The value is the rest of the line, so it can contain spaces. 'set A.b' with no
				// value passes an empty string.
				case "set": output = Set(w[1], string.Join(" ", w, 2, w.Length - 2)); break;
				case "show": output = Show(); break;
				default: output = "unknown command " + w[0] + "\n"; break;
			}
		}
		catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is ArgumentException)
		{
			// Only index, format and argument errors become this message. Any other exception
			// thrown by the game code leaves Execute and ends Main.
			output = "bad command: " + line + "\n";
		}
		// A failed command still returns the logs that its partial work produced.
		return output + NewLogs();
	}

	/// <summary>A button's message goes to its handler only while it is active and its collider enabled.</summary>
	static string Click(string name)
	{
		// Find skips inactive objects, so a button under a hidden panel reports 'no active
		// button'.
		GameObject g = GameObject.Find(name);
		ButtonTarget b = g == null ? null : g.GetComponent<ButtonTarget>();
		if (b == null) return "no active button " + name + "\n";
		// Build.Button adds a BoxCollider together with each ButtonTarget, and a disabled collider
		// blocks the click.
		if (!g.GetComponent<BoxCollider>().enabled) return "button " + name + " is disabled\n";
		// The message goes to the target object rather than the button, so every component on the
		// target that has that method receives it.
		b.target.SendMessage(b.message);
		return string.Empty;
	}

	/// <summary>
	/// Tries int, then float, then the text itself: '3' gives int 3, '3.5' gives float 3.5 and
	/// 'abc' stays a string. Trying int first keeps whole numbers boxed as int.
	/// </summary>
	static object Parse(string text)
	{
		int i; float f;
		if (int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out i)) return i;
		if (float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out f)) return f;
		return text;
	}

	/// <summary>Sets a static field of a game class, as the inspector sets values.</summary>
	static string Set(string classAndField, string value)
	{
		// The split happens at the last dot, so 'Ns.Type.field' keeps 'Ns.Type'. With no dot,
		// Substring(0, -1) throws ArgumentOutOfRangeException, which is reported as 'bad command'.
		int dot = classAndField.LastIndexOf('.');
		// The type is looked up in the assembly that holds Controller_StaticValues, which is where
		// the game scripts are.
		Type type = typeof(Controller_StaticValues).Assembly.GetType(classAndField.Substring(0, dot));
		FieldInfo field = type == null ? null : type.GetField(classAndField.Substring(dot + 1), BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static);
		// Constants are refused because SetValue cannot change them.
		if (field == null || field.IsLiteral) return "no static field " + classAndField + "\n";
		// Enums parse by member name. Other types convert with the invariant culture, so 'set
		// Controller_StaticValues.isSound 0' stores int 0.
		object v = field.FieldType.IsEnum ? Enum.Parse(field.FieldType, value) : Convert.ChangeType(value, field.FieldType, CultureInfo.InvariantCulture);
		field.SetValue(null, v);
		return string.Empty;
	}

	/// <summary>
	/// Lists each active scene object's visible state, then the saved currencies, the current
	/// class's part levels and StandIn's draw, URL, Android and quit records.
	/// </summary>
	public static string Show()
	{
		StringBuilder s = new StringBuilder();
		s.AppendLine("scene: " + Application.loadedLevelName + " (" + Application.loadedLevel + ")");
		foreach (GameObject g in StandIn.SceneObjects())
		{
			if (!g.activeInHierarchy) continue;
			// Empty labels are skipped, and newlines are flattened so each label fits on one line.
			foreach (UILabel l in g.GetComponents<UILabel>()) if (l.text.Length > 0) s.AppendLine("label " + g.name + ": " + l.text.Replace("\n", " "));
			foreach (UISprite p in g.GetComponents<UISprite>()) s.AppendLine("sprite " + g.name + ": " + p.spriteName + " fill " + p.fillAmount.ToString("F2"));
			foreach (UISlider p in g.GetComponents<UISlider>()) s.AppendLine("slider " + g.name + ": " + p.value.ToString("F2"));
			foreach (UI2DSprite p in g.GetComponents<UI2DSprite>()) s.AppendLine("picture " + g.name + ": " + (p.sprite2D == null ? "none" : p.sprite2D.name));
			foreach (Animation a in g.GetComponents<Animation>()) if (a.isPlaying) s.AppendLine("playing " + g.name + ": " + a.played[a.played.Count - 1]);
			foreach (AudioSource a in g.GetComponents<AudioSource>())
			{
				if (a.isPlaying) s.AppendLine("music " + g.name + ": " + (a.clip == null ? "none" : a.clip.name) + (a.mute ? " (muted)" : ""));
				// Clearing the list after printing it means each one-shot sound appears in only
				// one Show.
				if (a.oneShots.Count > 0) { s.AppendLine("sounds " + g.name + ": " + string.Join(", ", a.oneShots)); a.oneShots.Clear(); }
			}
			if (g.GetComponent<ButtonTarget>() != null) s.AppendLine("button " + g.name);
			if (g.GetComponent<Controller_CameraSmoothFollow>() != null) s.AppendLine("camera " + g.name + " at " + g.transform.position);
			if (g.GetComponent<ParticleHandler>() != null) s.AppendLine("flame " + g.name + ": alpha " + g.GetComponent<Renderer>().material.color.a.ToString("F2"));
			foreach (ParticleEmitter p in g.GetComponents<ParticleEmitter>()) s.AppendLine("emitter " + g.name + (p.emit ? ": emitting" : ": off"));
			if (g.GetComponent<RivalCarAI>() != null)
			{
				// This relies on the two materials that Scenes.Car gives each car: the model
				// first, Paint second.
				Material[] m = g.GetComponent<Renderer>().materials;
				s.AppendLine("car " + g.name + " (model " + m[0].name + ", paint " + m[1].name + ") at " + g.transform.position + ", lap " + g.GetComponent<Controller_LapCounter>().laps + ", position " + g.GetComponent<Controller_LapCounter>().currentPosition);
			}
		}
		s.AppendLine("saved: gold " + PlayerPrefs.GetInt("currentGold_Bricks") + ", dollars " + PlayerPrefs.GetInt("currentMoney_Dollar") + ", xp " + PlayerPrefs.GetInt("currentXP"));
		// Classes 1 to 5 map to the letters A to E. Class 3, for example, reads the keys
		// tyreLevel_C, accLevel_C, engineLevel_C and brakeLevel_C.
		if (Controller_StaticValues.currentClass >= 1 && Controller_StaticValues.currentClass <= 5)
		{
			string c = "ABCDE".Substring(Controller_StaticValues.currentClass - 1, 1);
			s.AppendLine("saved class " + c + " part levels by car: tyre " + PlayerPrefs.GetString("tyreLevel_" + c) + ", acc " + PlayerPrefs.GetString("accLevel_" + c) + ", engine " + PlayerPrefs.GetString("engineLevel_" + c) + ", brake " + PlayerPrefs.GetString("brakeLevel_" + c));
		}
		// Show does not clear these lists, unlike the one-shot sounds, so their entries repeat on
		// every call.
		foreach (StandIn.Draw d in StandIn.Draws) s.AppendLine("screen " + d);
		foreach (string u in StandIn.OpenedUrls) s.AppendLine("opened " + u);
		foreach (string a in StandIn.AndroidCalls) s.AppendLine("android " + a);
		if (StandIn.QuitRequested) s.AppendLine("quit requested");
		return s.ToString();
	}

	/// <summary>The log lines since the last call, with repeats collapsed.</summary>
	public static string NewLogs()
	{
		StringBuilder s = new StringBuilder();
		List<string> logs = StandIn.Logs;
		// A list shorter than the count already shown means it was replaced or cleared, so
		// printing restarts from its first entry.
		if (logsShown > logs.Count) logsShown = 0;
		// Only adjacent repeats are merged: logs a, a, b, a print 'a (x2)', 'b', 'a'.
		for (int i = logsShown; i < logs.Count; )
		{
			int j = i;
			while (j < logs.Count && logs[j] == logs[i]) j++;
			s.AppendLine("  " + logs[i] + (j - i > 1 ? " (x" + (j - i) + ")" : ""));
			i = j;
		}
		logsShown = logs.Count;
		return s.ToString();
	}
}
