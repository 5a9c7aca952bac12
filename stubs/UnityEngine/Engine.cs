// Stand-in for the Unity engine: its frame loop and scene loading, which the host drives.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public static class Engine
{
	// what the host makes for each scene name
	public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
	internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
	internal static AsyncOperation loading;

	public static void Frame ()
	{
		var running = coroutines.ToList();
		var scripts = GameObject.all.SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();
		foreach (var script in scripts.Where(s => !s.started))
		{
			script.started = true;
			// Awake runs here together with Start, not when the component is added as in Unity.
			Call(script, "Awake");
			if (Call(script, "Start") is IEnumerator routine)
				script.StartCoroutine(routine);
		}
		foreach (var script in scripts)
			Call(script, "Update");
		foreach (var coroutine in running)
			coroutine.Step();
		GUI.drawn.Clear();
		foreach (var script in scripts)
			Call(script, "OnGUI");
		Input.click = null;
		Input.keyDown = null;
		if (loading != null)
			Load();
	}

	// frames for that many seconds of game time, one at least
	public static void Run (float seconds)
	{
		do Frame(); while ((seconds -= Time.deltaTime) > 0.0001f);
	}

	// a new game: no objects, no saved prefs
	public static void Reset ()
	{
		GameObject.all.Clear();
		coroutines.Clear();
		PlayerPrefs.prefs.Clear();
		Application.hasQuit = false;
		Screen.width = 1024;
		Screen.height = 768;
	}

	private static void Load ()
	{
		var operation = loading;
		loading = null;
		GameObject.all.RemoveAll(g => !g.kept);
		coroutines.RemoveAll(c => !c.owner.gameObject.kept);
		Application.loadedLevelName = operation.scene;
		Console.WriteLine("Loaded " + operation.scene);
		if (scenes.TryGetValue(operation.scene, out var make))
			make();
		operation.isDone = true;
	}

	// calls a method by name, public or not, as Unity's messages do
	internal static object Call (object target, string methodName, object value = null)
	{
		var method = target.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
		var arguments = method?.GetParameters().Length > 0 ? new[] { value } : null;
		return method?.Invoke(target, BindingFlags.DoNotWrapExceptions, null, arguments, null);
	}
}
