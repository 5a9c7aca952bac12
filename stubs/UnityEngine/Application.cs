// Stand-in for the Unity engine: scene loads at the end of the frame; addresses and quitting are the host's, printed and remembered.
using System;

namespace UnityEngine;

public static class Application
{
	public static string loadedLevelName, openedURL;
	public static bool hasQuit;

	public static void LoadLevel (string name) => LoadLevelAsync(name);

	public static AsyncOperation LoadLevelAsync (string name) => Engine.loading = new AsyncOperation(name);

	public static void OpenURL (string url)
	{
		openedURL = url;
		Console.WriteLine("OpenURL " + url);
	}

	/// <summary>
	/// This only sets hasQuit, unlike Unity, which ends the player.
	/// </summary>
	public static void Quit ()
	{
		hasQuit = true;
		Console.WriteLine("Quit");
	}
}
