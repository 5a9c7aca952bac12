// What the game's scenes hold, as Unity's scene files would: only the objects that the scripts run or look up.
using System;
using System.Linq;
using UnityEngine;

public static class Scenes
{
	// makes the objects kept through the whole game, registers the scenes and loads the first
	public static void Start (string scene)
	{
		// The sound object needs its AudioSource before the script's Start plays music.
		var sound = new GameObject("StartUpSound");
		sound.AddComponent<AudioSource>();
		Fill(sound.AddComponent<StartUpSoundController_Script>());
		// Kept across loads like the sound object, so any scene finds them by type.
		UnityEngine.Object.DontDestroyOnLoad(new GameObject("Admob").AddComponent<Admob_Script>());
		UnityEngine.Object.DontDestroyOnLoad(new GameObject("Tappix").AddComponent<Tappix_Script>());
		// Each entry rebuilds the scene on every load, since loading drops the objects that are
		// not kept.
		Engine.scenes["mainMenuScene"] = () => Fill(new GameObject("MainMenu").AddComponent<MainMenuController_Script>());
		Engine.scenes["carGarageScene"] = Garage;
		Engine.scenes["levelScene"] = () => Fill(new GameObject("LevelSelect").AddComponent<LevelController_Script>());
		Engine.scenes["loadingScene"] = () => new GameObject("Loading").AddComponent<LoadingScript>();
		Engine.scenes["moreGamesScene"] = () => new GameObject("MoreGames").AddComponent<MoreGamesController_Script>();
		Application.LoadLevel(scene);
	}

	/// <summary>
	/// There are six car targets 10 apart on x, e.g. CarTarget4 at (30, 2, -6). The controller
	/// indexes them by car number minus one, so there must be six.
	/// </summary>
	private static void Garage ()
	{
		var garage = Fill(new GameObject("Garage").AddComponent<GarageController_Script>());
		garage.cameraPosition = new GameObject("Camera");
		garage.cameraTargetPosition = new GameObject[6];
		for (int i = 0; i < 6; i++)
		{
			garage.cameraTargetPosition[i] = new GameObject("CarTarget" + (i + 1));
			garage.cameraTargetPosition[i].transform.position = new Vector3(i * 10, 2, -6);
		}
		new GameObject("GarageCar").AddComponent<GarageCar_Script>();
		new GameObject("Target1").AddComponent<GarageTarget1Controller_Script>();
		new GameObject("Target2").AddComponent<GarageTarget2Controller_Script>();
	}

	// blank placeholders, named after their fields, for the textures, styles and clips
	private static T Fill<T> (T script)
	{
		// Only public fields of exactly these three types are filled; a GUISkin field stays null.
		foreach (var field in typeof(T).GetFields().Where(f => f.FieldType == typeof(Texture) || f.FieldType == typeof(GUIStyle) || f.FieldType == typeof(AudioClip)))
		{
			var placeholder = Activator.CreateInstance(field.FieldType);
			// Each placeholder is named after its field, so the console shows which one is used,
			// e.g. "Sound buttonSound".
			field.FieldType.GetField("name").SetValue(placeholder, field.Name);
			field.SetValue(script, placeholder);
		}
		return script;
	}
}
