// Stand-in for the Unity engine: the screen, 1024x768 unless the host sets another.
namespace UnityEngine;

public static class Screen
{
	public static int width = 1024, height = 768;
	public static int sleepTimeout;
}
