// The console player: does the host's part that Unity's player does, feeding typed input and physics to the game.
using System;
using UnityEngine;

public static class Program
{
	public static void Main (string[] args)
	{
		// With no argument the console opens on the main menu.
		Scenes.Start(args.Length > 0 ? args[0] : "mainMenuScene");
		// This first frame starts the kept objects and then loads the scene; the scene's scripts
		// start on the next frame.
		Engine.Frame();
		string line;
		while (!Application.hasQuit && (line = Console.ReadLine()) != null)
		{
			// The command word and the rest: "click 10 20" gives "click" and "10 20", and a bare
			// word gives an empty argument.
			var words = line.Trim().Split(' ', 2);
			var argument = words.Length > 1 ? words[1] : "";
			if (words[0] == "click" && argument.Split(' ') is [var x, var y] && float.TryParse(x, out var clickX) && float.TryParse(y, out var clickY))
				Input.click = new Vector3(clickX, clickY, 0);
			else if (words[0] == "key" && Enum.TryParse(argument, out KeyCode key))
				Input.keyDown = key;
			else if (words[0] == "collide" && GameObject.Find(argument) is GameObject target)
				target.SendMessage("OnCollisionEnter", new Collision());
			else if (words[0] == "wait" && float.TryParse(argument, out var seconds))
			{
				// Wait runs its own frames, so it skips the single frame below.
				Engine.Run(seconds);
				continue;
			}
			else if (words[0] != "look")
			{
				// An unknown or malformed command costs no frame.
				Console.WriteLine("usage: click X Y | key NAME | collide NAME | wait S | look");
				continue;
			}
			// Each input is seen by exactly one frame, which then clears it.
			Engine.Frame();
			if (words[0] == "look")
				Look();
		}
	}

	// the stand-in for the rendered view: what the last frame drew, and where each object stands
	private static void Look ()
	{
		foreach (var line in GUI.drawn)
			Console.WriteLine(line);
		foreach (var gameObject in GameObject.all)
			Console.WriteLine(gameObject.name + " at " + gameObject.transform.position);
	}
}
