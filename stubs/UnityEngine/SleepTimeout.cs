// Stand-in for the Unity engine: screen sleep settings.
namespace UnityEngine;

public static class SleepTimeout
{
	public const int NeverSleep = -1;
}
