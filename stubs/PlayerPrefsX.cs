// Stand-in for the PlayerPrefsX helper: arrays and booleans stored in PlayerPrefs under the caller's
// key, so PlayerPrefs.HasKey sees them. Written for this stand-in; values round-trip exactly.
using System;
using System.Globalization;
using UnityEngine;

public static class PlayerPrefsX
{
	public static void SetBool(string name, bool value) { PlayerPrefs.SetInt(name, value ? 1 : 0); }
	public static bool GetBool(string name) { return PlayerPrefs.GetInt(name) == 1; }

	public static void SetIntArray(string key, int[] values) { Set(key, Array.ConvertAll(values, v => v.ToString(CultureInfo.InvariantCulture))); }
	public static int[] GetIntArray(string key) { return Array.ConvertAll(Get(key), s => int.Parse(s, CultureInfo.InvariantCulture)); }
	public static void SetFloatArray(string key, float[] values) { Set(key, Array.ConvertAll(values, v => v.ToString("R", CultureInfo.InvariantCulture))); }
	public static float[] GetFloatArray(string key) { return Array.ConvertAll(Get(key), s => float.Parse(s, CultureInfo.InvariantCulture)); }
	public static void SetBoolArray(string key, bool[] values) { Set(key, Array.ConvertAll(values, v => v ? "1" : "0")); }
	public static bool[] GetBoolArray(string key) { return Array.ConvertAll(Get(key), s => s == "1"); }

	/// <summary>
	/// Arrays are saved as comma-joined text here, while PlayerPrefsX saves Base64-encoded bytes,
	/// so neither can read values saved by the other.
	/// </summary>
	static void Set(string key, string[] items) { PlayerPrefs.SetString(key, string.Join(",", items)); }
	static string[] Get(string key)
	{
		string s = PlayerPrefs.GetString(key);
		return s.Length == 0 ? new string[0] : s.Split(',');
	}
}
