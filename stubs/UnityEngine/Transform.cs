// Stand-in for the Unity engine: where an object stands.
namespace UnityEngine;

public class Transform
{
	public Vector3 position;
}
