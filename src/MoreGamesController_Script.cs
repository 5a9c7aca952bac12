/*
 * Draws only a Back button, laid out in 1024x768 reference space and scaled to the screen, that
 * returns to the main menu.
 */
using UnityEngine;

[System.Serializable]
public class MoreGamesController_Script : MonoBehaviour
{
	private float originalWidth;
	private float originalHeight;
	private Vector3 scale;
	
	public GUISkin skin;
	
	
	public MoreGamesController_Script ()	{
		originalWidth = 1024.0f;
		originalHeight = 768.0f;
	}
	
	
	
	public void Start ()	{
	}
	
	public void Update ()	{
		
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
		
		// originalHeight - 120 puts the button's top at y 648, so its 100-unit height ends 20
		// units above the reference bottom edge.
		if (GUI.Button(new Rect (100,originalHeight - 120,100, 100), "Back")) {
			Application.LoadLevel ("mainMenuScene");
		}
		
		GUI.matrix = svMat; // restore matrix
		
	}
}
