// Stand-in for the Unity engine: a scene load, done once the scene is loaded.
namespace UnityEngine;

public class AsyncOperation
{
	internal readonly string scene;
	public bool isDone;

	internal AsyncOperation (string scene)
	{
		this.scene = scene;
	}
}
