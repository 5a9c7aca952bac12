// Stand-in for the Unity engine: the input of this frame, which the host sets.
namespace UnityEngine;

public static class Input
{
	public static Vector3? click;
	public static KeyCode? keyDown;

	public static bool GetKeyDown (KeyCode key) => keyDown == key;
}
