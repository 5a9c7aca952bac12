// Stand-in for the Unity engine: game time, a fixed step a frame.
namespace UnityEngine;

public static class Time
{
	public static float deltaTime => 0.02f;
}
