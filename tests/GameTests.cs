/*
 * Plays the game through the console host's engine and checks what it leaves: loaded scene names,
 * saved prefs, opened addresses, drawn GUI lines and sounds or ads printed to the captured
 * console. With Time.deltaTime fixed at 0.02, Engine.Run(s) is about s / 0.02 frames, which is how
 * delays are pinned.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// one class: the engine's state is static, so the tests run one at a time
public class GameTests
{
	private readonly StringWriter output = new StringWriter();

	public GameTests ()
	{
		// Each test gets a new instance, so objects, coroutines, in-memory prefs and screen size
		// start fresh; the scripts' static flags are not cleared, so tests that read them set them
		// first.
		Engine.Reset();
		Console.SetOut(output);
	}

	// the scene is loaded; its scripts start in the next frame
	private static void Start (string scene)
	{
		Scenes.Start(scene);
		Engine.Frame();
	}

	private static void Click (float x, float y)
	{
		// Frame clears the click after OnGUI, and a button that takes it clears it sooner, so it
		// counts for this frame only.
		Input.click = new Vector3(x, y, 0);
		Engine.Frame();
	}

	[Theory]
	[InlineData(849, "Tappix", "carGarageScene")]
	[InlineData(50, "Admob", "settingsSoundMenu")]
	public void MainMenuPlayAndSettingsShowAnAdAndLoadTwoSecondsLater (float x, string ad, string scene)
	{
		Start("mainMenuScene");
		Click(x, 703);
		Assert.Contains("Sound buttonSound", output.ToString());
		// About 95 frames: the menu must still be current now and gone 0.2 seconds later, which
		// places the load near two seconds after the click.
		Engine.Run(1.9f);
		Assert.Equal("mainMenuScene", Application.loadedLevelName);
		Engine.Run(0.2f);
		Assert.Contains(ad, output.ToString());
		Assert.Equal(scene, Application.loadedLevelName);
	}

	[Fact]
	public void MainMenuOpensTheStoreAndEscapeQuits ()
	{
		Start("mainMenuScene");
		Click(250, 700);
		Assert.Equal("https://play.google.com/store/apps/developer?id=Dradedor+Games", Application.openedURL);
		Click(400, 700);
		Assert.Equal("https://play.google.com/store/apps/details?id=com.adlabgames.furious.car.racingfever", Application.openedURL);
		Assert.False(Application.hasQuit);
		Input.keyDown = KeyCode.Escape;
		Engine.Frame();
		Assert.True(Application.hasQuit);
	}

	[Fact]
	public void MainMenuFromGamePlaySwitchesToTheMenuMusic ()
	{
		Start("mainMenuScene");
		Engine.Frame();
		// The kept StartUpSound object already printed menuBGMusic from its own Start, so output
		// is cleared to see only the reload's music.
		output.GetStringBuilder().Clear();
		MainMenuController_Script.isFromGamePlay = true;
		Application.LoadLevel("mainMenuScene");
		Engine.Run(0.04f);
		Assert.Contains("Sound menuBGMusic", output.ToString());
		Assert.False(MainMenuController_Script.isFromGamePlay);
	}

	[Fact]
	public void GarageStartsOnTheSavedCar ()
	{
		Start("carGarageScene");
		Engine.Frame();
		Assert.Equal(GameObject.Find("CarTarget1").transform.position, GameObject.Find("Camera").transform.position);
		// CarTarget4 is index 3 in Scenes.Garage, so the camera is expected at (30, 2, -6) once
		// the reload and two frames have run.
		PlayerPrefs.SetInt("SelectedPlayerCar", 4);
		Application.LoadLevel("carGarageScene");
		Engine.Run(0.04f);
		Assert.Equal(GameObject.Find("CarTarget4").transform.position, GameObject.Find("Camera").transform.position);
	}

	[Fact]
	public void GarageNextAndPreviousStepThroughTheSixCars ()
	{
		Start("carGarageScene");
		for (int car = 2; car <= 6; car++)
		{
			Click(948, 352);
			Assert.Equal(car, PlayerPrefs.GetInt("SelectedPlayerCar"));
		}
		// A click-free frame redraws; Fill named each style after its field, so no nextButtonStyle
		// line means the next button is hidden at car 6.
		Engine.Frame();
		Assert.DoesNotContain(GUI.drawn, line => line.EndsWith("nextButtonStyle"));
		for (int car = 5; car >= 1; car--)
		{
			Click(58, 352);
			Assert.Equal(car, PlayerPrefs.GetInt("SelectedPlayerCar"));
		}
		Engine.Frame();
		Assert.DoesNotContain(GUI.drawn, line => line.EndsWith("previousButtonStyle"));
	}

	[Fact]
	public void RaceAndBackButtonsLoadTheirScenes ()
	{
		Start("carGarageScene");
		Click(948, 352);
		PlayerPrefs.SetInt("SelectedPlayerCar", 1);
		GarageCar_Script.freezeCar = true;
		// Race is expected to save the garage's own choice, 2, over the 1 written above, and to
		// clear freezeCar.
		Click(878, 639);
		Assert.Equal(2, PlayerPrefs.GetInt("SelectedPlayerCar"));
		Assert.False(GarageCar_Script.freezeCar);
		// The load runs at the end of the click's frame, and the next Click's frame starts the new
		// scripts before OnGUI.
		Assert.Equal("levelScene", Application.loadedLevelName);
		Click(159, 583);
		Assert.Equal("carGarageScene", Application.loadedLevelName);
		Click(107, 643);
		Assert.Equal("mainMenuScene", Application.loadedLevelName);
		Application.LoadLevel("moreGamesScene");
		Engine.Frame();
		Click(150, 698);
		Assert.Equal("mainMenuScene", Application.loadedLevelName);
	}

	[Fact]
	public void GarageTargetsStopTheCarAndSetTheirFlags ()
	{
		GarageCar_Script.freezeCar = GarageController_Script.isNotDisableFunction = GarageTarget2Controller_Script.setTriggerOFF = false;
		Start("carGarageScene");
		// About 50 frames, each adding 10 × 0.02 = 0.2 along z while unfrozen.
		Engine.Run(1);
		var car = GameObject.Find("GarageCar").transform;
		Assert.NotEqual(Vector3.zero, car.position);
		// No physics runs here, so the collision arrives as a message, as the host's collide
		// command sends it.
		GameObject.Find("Target1").SendMessage("OnCollisionEnter", new Collision());
		var stopped = car.position;
		Engine.Run(1);
		Assert.Equal(stopped, car.position);
		Assert.True(GarageCar_Script.freezeCar && GarageController_Script.isNotDisableFunction);
		GameObject.Find("Target2").SendMessage("OnCollisionEnter", new Collision());
		Assert.True(GarageTarget2Controller_Script.setTriggerOFF);
	}

	[Fact]
	public void LevelSelectLocksLevelsTwoToFour ()
	{
		Start("levelScene");
		Engine.Frame();
		foreach (var (x, y, lockRect, unlockText) in new[] { (778, 323, "(633, 244", "3rd in Level 1"), (419, 502, "(274, 423", "2nd in Level 2"), (778, 502, "(633, 423", "1st in Level 3") })
		{
			Assert.Contains(GUI.drawn, line => line.StartsWith("DrawTexture " + lockRect) && line.EndsWith("lockLevelTexture"));
			Click(x, y);
			Assert.Contains(GUI.drawn, line => line.Contains(unlockText));
			Click(829, 299);
			Engine.Frame();
			Assert.DoesNotContain(GUI.drawn, line => line.StartsWith("Label"));
		}
		// GetInt gives 0 for a missing key, so this shows no level was chosen.
		Assert.Equal(0, PlayerPrefs.GetInt("LevelNumer"));
	}

	[Theory]
	[InlineData(419, 323, 1)]
	[InlineData(419, 502, 3)]
	public void LevelSelectPlaysLevelOneAndUnlockedLevels (float x, float y, int level)
	{
		PlayerPrefs.SetInt("UnlockedLevel3", 1);
		Start("levelScene");
		Click(x, y);
		Assert.Equal(level, PlayerPrefs.GetInt("LevelNumer"));
		Assert.Equal(2, GUI.drawn.Count(line => line.EndsWith("lockLevelTexture")));
		Engine.Run(2.1f);
		Assert.Contains("Admob", output.ToString());
		Assert.Equal("levelScene", Application.loadedLevelName);
		Engine.Run(0.5f);
		Assert.Contains("Loaded loadingScene", output.ToString());
	}

	[Fact]
	public void LoadingLoadsTheGameplaySceneOfTheLevel ()
	{
		PlayerPrefs.SetInt("LevelNumer", 4);
		Start("loadingScene");
		Engine.Frame();
		Assert.Equal("gamePlayScene 4", Application.loadedLevelName);
	}

	[Fact]
	public void ClicksAreScaledToTheScreen ()
	{
		Screen.width = 512;
		Screen.height = 384;
		// With the screen halved, the test expects the GUI matrix to map (200, 350) back to (400,
		// 700), the racingfever button.
		Start("mainMenuScene");
		Click(200, 350);
		Assert.EndsWith("racingfever", Application.openedURL);
	}
}
