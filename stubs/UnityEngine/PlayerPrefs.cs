// Stand-in for the Unity engine: saved ints, kept in the file that PLAYERPREFS names, one key=value a line.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine;

public static class PlayerPrefs
{
	internal static readonly Dictionary<string, int> prefs = new Dictionary<string, int>();
	private static readonly string file = Environment.GetEnvironmentVariable("PLAYERPREFS");

	static PlayerPrefs ()
	{
		if (File.Exists(file))
			foreach (var line in File.ReadAllLines(file))
				prefs[line.Split('=')[0]] = int.Parse(line.Split('=')[1]);
	}

	public static bool HasKey (string key) => prefs.ContainsKey(key);

	public static int GetInt (string key) => prefs.GetValueOrDefault(key);

	/// <summary>
	/// The file is written on every set; Unity saves on quit or on Save.
	/// </summary>
	public static void SetInt (string key, int value)
	{
		prefs[key] = value;
		if (file != null)
			File.WriteAllLines(file, prefs.Select(p => p.Key + "=" + p.Value));
	}
}
