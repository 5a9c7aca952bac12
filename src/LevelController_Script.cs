/*
 * Shows the level-select screen. Start stores 0 for each of the three unlock keys that is absent
 * from PlayerPrefs. OnGUI reads these keys on every call: a level button either starts its level
 * or opens that level's locked popup, and locked levels get a lock texture drawn over them.
 * Starting a level stores its number under "LevelNumer" and runs a coroutine that waits, messages
 * a named scene object and loads the loading scene, which reads that number. Level 1 has no unlock
 * check.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class LevelController_Script : MonoBehaviour
{
	private float originalWidth;
	private float originalHeight;
	private Vector3 scale;
	
	public GUISkin skin;
	public Texture lockLevelTexture;
	public Texture popUpBGTexture;
	private int level1_Race;
	private int level2_Race;
	private int level3_Race;
	private int level4_Race;
	
	/// <summary>
	/// Which locked-level popup is open; the level buttons are hidden while any of these is set, so
	/// only one can become true at a time.
	/// </summary>
	bool displayPopUp1;
	bool displayPopUp2;
	bool displayPopUp3;
	
	public GUIStyle bgLayerStyle;
	public GUIStyle labelStyle;
	public GUIStyle levelButtonsStyle01;
	public GUIStyle levelButtonsStyle02;
	public GUIStyle levelButtonsStyle03;
	public GUIStyle levelButtonsStyle04;
	public GUIStyle crossButtonStyle;
	public GUIStyle backButtonStyle;
	
	public StartUpSoundController_Script startUpSoundController;
	
	public LevelController_Script ()	{
		originalWidth = 1024.0f;
		originalHeight = 768.0f;
	}
	
	
	public void Start ()	
	{
		startUpSoundController = (StartUpSoundController_Script)Object.FindObjectOfType(typeof(StartUpSoundController_Script));
		// Writing 0 creates the key, so later HasKey checks pass; the checks in OnGUI treat only a
		// stored 1 as unlocked.
		if(PlayerPrefs.HasKey("UnlockedLevel2"))
			Debug.Log("hasKey");
		else
			PlayerPrefs.SetInt("UnlockedLevel2",0);
		
		if(PlayerPrefs.HasKey("UnlockedLevel3"))
			Debug.Log("hasKey");
		else
			PlayerPrefs.SetInt("UnlockedLevel3",0);
		
		if(PlayerPrefs.HasKey("UnlockedLevel4"))
			Debug.Log("hasKey");
		else
			PlayerPrefs.SetInt("UnlockedLevel4",0);
		
		displayPopUp1 = false;
		displayPopUp2 = false;
		displayPopUp3 = false;
		
	}
	
	public void Update ()
	{
		
	}
	
	/// <summary>
	/// Waits two seconds, sends ShowInterstitial to the object named Admob, waits half a second
	/// more, then loads the loading scene.
	/// </summary>
	public IEnumerator WaitPlayLevel ()
	{
			yield return new WaitForSeconds(2);
		GameObject.Find("Admob").SendMessage("ShowInterstitial");
		 	yield return new WaitForSeconds(0.5f);
			Application.LoadLevel("loadingScene");
	}
	
	public void OnGUI ()
	{
		scale.x = Screen.width / originalWidth; // calculate hor scale
		scale.y = Screen.height / originalHeight; // calculate vert scale
		scale.z = 1;
		
		var svMat = GUI.matrix; // save current matrix
		
		
		
		GUI.skin = skin;
		// The skin and the matrix are both set before any drawing, so their order here does not
		// change the result.
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);	
		GUI.skin.label.fontSize = 30;
		GUI.Box(new Rect(0, 0, originalWidth, originalHeight),string.Empty,bgLayerStyle);
		
		
		// While a popup is shown the level buttons are not drawn, so a click under the popup
		// cannot start a level.
		if(!displayPopUp1 && !displayPopUp2&& !displayPopUp3)
		{
			
			// level 1 button
			if(GUI.Button(new Rect(275,244,289,158),string.Empty,levelButtonsStyle01))
			{
				
				// Level 1 starts without any unlock check.
				PlayerPrefs.SetInt("LevelNumer",1);
				startUpSoundController.SendMessage("playButtonSound");
				StartCoroutine(WaitPlayLevel());
			}
			
			// level 2 button
			if(GUI.Button(new Rect(634,244,289,158),string.Empty,levelButtonsStyle02) )
			{
				startUpSoundController.SendMessage("playButtonSound");
				// Only a stored 1 unlocks the level; any other value, including the 0 stored in
				// Start, opens the popup instead.
				if(PlayerPrefs.GetInt("UnlockedLevel2") == 1)
				{
					PlayerPrefs.SetInt("LevelNumer",2);
					StartCoroutine(WaitPlayLevel());
				}
				else
					displayPopUp1 = true;
				
			}
			
			// level 3 button
			if(GUI.Button(new Rect(275,423,289,158),string.Empty,levelButtonsStyle03) )
			{
				startUpSoundController.SendMessage("playButtonSound");
				if(PlayerPrefs.GetInt("UnlockedLevel3") == 1)
				{
					PlayerPrefs.SetInt("LevelNumer",3);
					StartCoroutine(WaitPlayLevel());
				}
				else
					displayPopUp2 = true;
			}
			
			// level 4 button
			if(GUI.Button(new Rect(634,423,289,158),string.Empty,levelButtonsStyle04) )
			{
				startUpSoundController.SendMessage("playButtonSound");
				if(PlayerPrefs.GetInt("UnlockedLevel4") == 1)
				{
					PlayerPrefs.SetInt("LevelNumer",4);
					StartCoroutine(WaitPlayLevel());
				}
				else
					displayPopUp3 = true;
			}
		}
		
		// back Button
		if(GUI.Button(new Rect(80,525,159,116),string.Empty,backButtonStyle))
		{
			startUpSoundController.SendMessage("playButtonSound");
			Application.LoadLevel("carGarageScene");
		}
		
		// Drawn after the buttons so the lock sits on top, over a rect one unit left of the button
		// and slightly larger (290x160 against 289x158).
		if(PlayerPrefs.GetInt("UnlockedLevel2")  == 0)
			GUI.DrawTexture(new Rect(633,244,290,160),lockLevelTexture);
		if(PlayerPrefs.GetInt("UnlockedLevel3") == 0)
			GUI.DrawTexture(new Rect(274,423,290,160),lockLevelTexture);
		if(PlayerPrefs.GetInt("UnlockedLevel4")  == 0)
			GUI.DrawTexture(new Rect(633,423,290,160),lockLevelTexture);
		
		if(displayPopUp1 )
		{
			// The popup panel spans the full reference width from y 180 to 564; its close button
			// clears only its own flag, which brings the level buttons back.
			GUI.DrawTexture(new Rect(0, 180, originalWidth, 384), popUpBGTexture);
			GUI.Label(new Rect(350, 340, 300, 500), "To Unlock:\nCross Finish Line atleast 3rd in Level 1",labelStyle);
			if(GUI.Button(new Rect(795,265,68,68),string.Empty,crossButtonStyle))
			{
				displayPopUp1 = false;
			}
		}
		if(displayPopUp2 )
		{
			GUI.DrawTexture(new Rect(0, 180, originalWidth, 384), popUpBGTexture);
			GUI.Label(new Rect(350, 340, 300, 500), "To Unlock:\nCross Finish Line atleast 2nd in Level 2",labelStyle);
			if(GUI.Button(new Rect(795,265,68,68),string.Empty,crossButtonStyle))
			{
				displayPopUp2 = false;
			}
		}
		if(displayPopUp3 )
		{
			GUI.DrawTexture(new Rect(0, 180, originalWidth, 384), popUpBGTexture);
			GUI.Label(new Rect(350, 340, 300, 500), "To Unlock:\nCross Finish Line 1st in Level 3",labelStyle);
			if(GUI.Button(new Rect(795,265,68,68),string.Empty,crossButtonStyle))
			{
				displayPopUp3 = false;
			}
			
		}
		
		GUI.matrix = svMat; // restore matrix
		
		
	}
	
}
