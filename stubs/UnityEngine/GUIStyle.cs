// Stand-in for the Unity engine: how a GUI element looks.
namespace UnityEngine;

public class GUIStyle
{
	public string name;
	public int fontSize;
}
