/*
 * Reads the level number stored by the level-select screen and loads the matching gameplay scene
 * asynchronously; the coroutine finishes when loading completes.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class LoadingScript : MonoBehaviour
{
	private string loadLevel;
	
	public LoadingScript ()	{}

	
	public IEnumerator Start ()
	{
		
		int level = PlayerPrefs.GetInt("LevelNumer");
		
		// Maps 1..4 to scene names; for any other value no branch runs and loadLevel keeps its
		// default.
		if(level == 1)
			loadLevel = "gamePlayScene 1";
		else if(level == 2)
			loadLevel = "gamePlayScene 2";
		else if(level == 3)
			loadLevel = "gamePlayScene 3";
		else if(level == 4)
			loadLevel = "gamePlayScene 4";
		
		
		yield return Application.LoadLevelAsync(loadLevel);
		
	}
}
