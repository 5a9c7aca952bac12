/*
 * Runs the car-selection garage screen. A 1-based counter picks which camera target object the
 * camera rig glides toward, and the last choice is restored from PlayerPrefs in Start. The
 * immediate-mode GUI is laid out in a fixed 1024x768 reference space scaled to the screen. Next
 * and previous arrows step the counter between 1 and 6 and save it on each press. The race and
 * back buttons play the shared click sound, clear the garage car's static freeze flag and load the
 * next scene.
 */
using UnityEngine;

[System.Serializable]
public class GarageController_Script : MonoBehaviour
{
	/// <summary>
	/// Reference resolution the GUI is laid out in; the constructor sets it to 1024x768, and each
	/// OnGUI divides the real screen size by it.
	/// </summary>
	private float originalWidth;
	private float originalHeight;
	private Vector3 scale;
	
	public GUISkin skin;
	/// <summary>
	/// Selected car, 1-based; cameraTargetPosition is indexed with this value minus 1, so with the
	/// arrows limiting it to 1..6 the array needs six entries.
	/// </summary>
	private int carsButtonCounter;
	public GameObject cameraPosition;
	public GameObject[] cameraTargetPosition;
	
	
	/// <summary>
	/// Static, so one value is shared by every instance; the target collision script sets it to
	/// true.
	/// </summary>
	[System.NonSerialized]
	public static bool isNotDisableFunction;
	
	public StartUpSoundController_Script startUpSoundController;
	
	public GUIStyle nextButtonStyle;
	public GUIStyle previousButtonStyle;
	public GUIStyle backButtonStyle;
	public GUIStyle raceButtonStyle;
	public Texture bgBanner;
	
	public GarageController_Script ()	{
		originalWidth = 1024.0f;
		originalHeight = 768.0f;
		carsButtonCounter = 1;
	}
	
	
	public void Start ()	
	{
		// A stored choice wins over the default of 1, and the stored value is used directly as the
		// index below.
		if(PlayerPrefs.HasKey("SelectedPlayerCar"))
			carsButtonCounter = PlayerPrefs.GetInt("SelectedPlayerCar");
		else
			carsButtonCounter = 1;
		startUpSoundController = (StartUpSoundController_Script)Object.FindObjectOfType(typeof(StartUpSoundController_Script));
		// Snaps the camera straight onto the selected car's target so it starts there instead of
		// gliding in.
		cameraPosition.transform.position = cameraTargetPosition[carsButtonCounter-1].transform.position;
	}
	
	public void Update ()
	{
		Debug.Log(carsButtonCounter);
	}
	
	public void OnGUI ()
	{
		// Screen.width is an int divided by a float, so this is floating-point division; on a
		// 2048x1536 screen both factors are 2, and a rect at (760,585) is drawn at (1520,1170).
		scale.x = Screen.width / originalWidth; // calculate hor scale
		scale.y = Screen.height / originalHeight; // calculate vert scale
		scale.z = 1;
		
		var svMat = GUI.matrix; // save current matrix
		
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);	
		
		GUI.skin = skin;
		GUI.skin.button.fontSize = 30;
		
		
		GUI.DrawTexture(new Rect(0, 0, originalWidth, originalHeight), bgBanner);
		
		// Moves the camera at most Time.deltaTime*100 units toward the current target on each
		// OnGUI call, about 100 units per second, and MoveTowards stops exactly on the target
		// without overshooting.
		cameraPosition.transform.position = Vector3.MoveTowards(cameraPosition.transform.position,cameraTargetPosition[carsButtonCounter-1].transform.position,Time.deltaTime*100);
		
		
		// RACE Button
		if(GUI.Button(new Rect(760,585,236,108),string.Empty,raceButtonStyle))
		{
			// Stores the selection before the scene changes so it can be read back later, as Start
			// here does.
			PlayerPrefs.SetInt("SelectedPlayerCar",carsButtonCounter);
			startUpSoundController.SendMessage("playButtonSound");
			// Releases the garage car before leaving, since the target collision script freezes
			// it.
			GarageCar_Script.freezeCar = false;
			Application.LoadLevel("levelScene");
			
		}
		
		
		// back Button
		if(GUI.Button(new Rect(28,585,159,116),string.Empty,backButtonStyle))
		{
			startUpSoundController.SendMessage("playButtonSound");
			GarageCar_Script.freezeCar = false;
			Application.LoadLevel("mainMenuScene");
		}
		
		
		
		//next button
		if(carsButtonCounter<6)
		{
			// Drawn only while the counter is below 6, so this button can never push it past 6.
			if(GUI.Button(new Rect(920,320,57,64),string.Empty,nextButtonStyle))
			{
				startUpSoundController.SendMessage("playButtonSound");
				// Every case nudges the camera one step toward the target of the car being left,
				// then advances and saves the counter; the glide to the new car comes from the
				// per-call move above. E.g. at 3 the camera steps toward cameraTargetPosition[2],
				// the counter becomes 4, and later moves head for cameraTargetPosition[3].
				switch(carsButtonCounter)
				{
				case 1:
					cameraPosition.transform.position = Vector3.MoveTowards(cameraPosition.transform.position,cameraTargetPosition[carsButtonCounter-1].transform.position,Time.deltaTime*100);
					carsButtonCounter++;
					PlayerPrefs.SetInt("SelectedPlayerCar",carsButtonCounter);
					break;
				case 2:
					cameraPosition.transform.position = Vector3.MoveTowards(cameraPosition.transform.position,cameraTargetPosition[carsButtonCounter-1].transform.position,Time.deltaTime*100);
					carsButtonCounter++;
					PlayerPrefs.SetInt("SelectedPlayerCar",carsButtonCounter);
					break;
				case 3:
					cameraPosition.transform.position = Vector3.MoveTowards(cameraPosition.transform.position,cameraTargetPosition[carsButtonCounter-1].transform.position,Time.deltaTime*100);
					carsButtonCounter++;
					PlayerPrefs.SetInt("SelectedPlayerCar",carsButtonCounter);
					break;
				case 4:
					cameraPosition.transform.position = Vector3.MoveTowards(cameraPosition.transform.position,cameraTargetPosition[carsButtonCounter-1].transform.position,Time.deltaTime*100);
					carsButtonCounter++;
					PlayerPrefs.SetInt("SelectedPlayerCar",carsButtonCounter);
					break;
				case 5:
					cameraPosition.transform.position = Vector3.MoveTowards(cameraPosition.transform.position,cameraTargetPosition[carsButtonCounter-1].transform.position,Time.deltaTime*100);
					carsButtonCounter++;
					PlayerPrefs.SetInt("SelectedPlayerCar",carsButtonCounter);
					break;
				}
			}
		}
		
		
		// previous button
		if(carsButtonCounter>1)
		{
			// Drawn only above 1, so the counter stays at least 1 and the index counter-1 stays at
			// least 0.
			if(GUI.Button(new Rect(30,320,57,64),string.Empty,previousButtonStyle))
			{
				startUpSoundController.SendMessage("playButtonSound");
				// Mirrors the next button by stepping toward the current target, then decrementing
				// and saving; e.g. from 6 the counter becomes 5 and the camera heads for
				// cameraTargetPosition[4].
				switch(carsButtonCounter)
				{
				case 2:
					cameraPosition.transform.position = Vector3.MoveTowards(cameraPosition.transform.position,cameraTargetPosition[carsButtonCounter-1].transform.position,Time.deltaTime*100);
					carsButtonCounter--;
					PlayerPrefs.SetInt("SelectedPlayerCar",carsButtonCounter);
					break;
				case 3:
					cameraPosition.transform.position = Vector3.MoveTowards(cameraPosition.transform.position,cameraTargetPosition[carsButtonCounter-1].transform.position,Time.deltaTime*100);
					carsButtonCounter--;
					PlayerPrefs.SetInt("SelectedPlayerCar",carsButtonCounter);
					break;
				case 4:
					cameraPosition.transform.position = Vector3.MoveTowards(cameraPosition.transform.position,cameraTargetPosition[carsButtonCounter-1].transform.position,Time.deltaTime*100);
					carsButtonCounter--;
					PlayerPrefs.SetInt("SelectedPlayerCar",carsButtonCounter);
					break;
				case 5:
					cameraPosition.transform.position = Vector3.MoveTowards(cameraPosition.transform.position,cameraTargetPosition[carsButtonCounter-1].transform.position,Time.deltaTime*100);
					carsButtonCounter--;
					PlayerPrefs.SetInt("SelectedPlayerCar",carsButtonCounter);
					break;
				case 6:
					cameraPosition.transform.position = Vector3.MoveTowards(cameraPosition.transform.position,cameraTargetPosition[carsButtonCounter-1].transform.position,Time.deltaTime*100);
					carsButtonCounter--;
					PlayerPrefs.SetInt("SelectedPlayerCar",carsButtonCounter);
					break;
				}
			}
		}
		
		// Resets the matrix so any GUI drawn after this call is not scaled by this screen's
		// factors.
		GUI.matrix = svMat; // restore matrix

	}
	

}
