// Stand-in for the Unity engine: a wait in game time.
namespace UnityEngine;

public class WaitForSeconds
{
	public readonly float seconds;

	public WaitForSeconds (float seconds)
	{
		this.seconds = seconds;
	}
}
