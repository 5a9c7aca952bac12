// Stand-in for the Unity engine: the GUI's styles.
namespace UnityEngine;

public class GUISkin
{
	public GUIStyle button, label;

	public GUISkin ()
	{
		button = new GUIStyle();
		label = new GUIStyle();
	}
}
