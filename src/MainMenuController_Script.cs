/*
 * Runs the main menu. Start finds the shared sound controller, switches to menu music once when
 * the static gameplay flag is set, and keeps the screen awake. OnGUI draws a scaled 1024x768
 * layout. The play and settings buttons start coroutines that wait two seconds, message a named
 * scene object and load their scene. Two other buttons open store pages, and the Escape key quits.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class MainMenuController_Script : MonoBehaviour
{
	private float originalWidth;
	private float originalHeight;
	private Vector3 scale;
	
	public GUISkin skin;
	
	public StartUpSoundController_Script startUpSoundController;
	[System.NonSerialized]
	public static bool isFromGamePlay;
	
	public GUIStyle bgLayerStyle;
	public GUIStyle logoStyle;
	public GUIStyle playButtonSyle;
	public GUIStyle moreGamesButtonSyle;
	public GUIStyle settingsButtonSyle;
	public GUIStyle rateButtonSyle;
	[System.NonSerialized]
	public static int sleepTimeout;
	

	public MainMenuController_Script ()	{
		originalWidth = 1024.0f;
		originalHeight = 768.0f;
	}
	
	
	public void Start ()	{
	 	startUpSoundController = (StartUpSoundController_Script)Object.FindObjectOfType(typeof(StartUpSoundController_Script));
		
		// The flag is cleared right after use, so the music switch happens once each time the flag
		// is set.
		if(isFromGamePlay)
		{
			startUpSoundController.SendMessage("setMenuBGMusic");
			isFromGamePlay = false;
		}
		
		// A global Screen setting, so it stays in force for the whole app until something sets it
		// again.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
	
	public void Update ()	{
		
		// On Android the back key is reported as Escape, so pressing back on this screen quits the
		// app.
		if(Input.GetKeyDown(KeyCode.Escape))
	        Application.Quit();
	}
	public void OnGUI ()
	{
		scale.x = Screen.width / originalWidth; // calculate hor scale
		scale.y = Screen.height / originalHeight; // calculate vert scale
		scale.z = 1;
		
		var svMat = GUI.matrix; // save current matrix
		
		
		
		GUI.skin = skin;
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);	
		GUI.skin.label.fontSize = 30;
		GUI.Box(new Rect(0, 0, originalWidth, originalHeight),string.Empty,bgLayerStyle);
		
		GUI.Box(new Rect(360, 60, 569, 132),string.Empty,logoStyle);
		
		
		// play button
		if(GUI.Button(new Rect(620, 630, 459, 147),string.Empty,playButtonSyle))
		{
			startUpSoundController.SendMessage("playButtonSound");
			StartCoroutine(WaitPlay());
		}
		
		//settings Button
		if(GUI.Button(new Rect(0, 630, 199, 147),string.Empty,settingsButtonSyle))
		{
			startUpSoundController.SendMessage("playButtonSound");
			StartCoroutine(WaitSetting());
		}
		
		//more games button
		if(GUI.Button(new Rect(150, 630, 199, 147),string.Empty,moreGamesButtonSyle))
		{
			startUpSoundController.SendMessage("playButtonSound");
			Application.OpenURL("https://play.google.com/store/apps/developer?id=Dradedor+Games");
		}
		
		//rate button
		if(GUI.Button(new Rect(300, 630, 199, 147),string.Empty,rateButtonSyle))
		{
			startUpSoundController.SendMessage("playButtonSound");
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.adlabgames.furious.car.racingfever");
		}
		
		
		GUI.matrix = svMat; // restore matrix
		

	}
	 /// <summary>
	 /// After two seconds, sends Show to a named scene object and then loads the garage scene.
	 /// </summary>
	 public IEnumerator WaitPlay()
	{
			yield return new WaitForSeconds(2);
		GameObject.Find("Tappix").SendMessage("Show");
		Application.LoadLevel("carGarageScene");
	}
	/// <summary>
	/// Same two-second delay, then asks the object named Admob for an interstitial before opening
	/// the settings scene.
	/// </summary>
	public IEnumerator WaitSetting()
	{
			yield return new WaitForSeconds(2);
		GameObject.Find("Admob").SendMessage("ShowInterstitial");
		Application.LoadLevel("settingsSoundMenu");
	}
	
}
