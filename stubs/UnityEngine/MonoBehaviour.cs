// Stand-in for the Unity engine: the base of the game's scripts.
using System.Collections;

namespace UnityEngine;

public class MonoBehaviour : Component
{
	internal bool started;

	public Coroutine StartCoroutine (IEnumerator routine) => new Coroutine(this, routine);
}
