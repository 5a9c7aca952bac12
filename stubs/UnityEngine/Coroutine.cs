// Stand-in for the Unity engine: a script's routine, run on a yield at a time.
using System.Collections;

namespace UnityEngine;

public class Coroutine
{
	internal readonly MonoBehaviour owner;
	private readonly IEnumerator routine;
	private object wait;
	private float secondsLeft;

	internal Coroutine (MonoBehaviour owner, IEnumerator routine)
	{
		this.owner = owner;
		this.routine = routine;
		Engine.coroutines.Add(this);
		Next();
	}

	// runs on to the next yield, or ends
	private void Next ()
	{
		if (!routine.MoveNext())
		{
			Engine.coroutines.Remove(this);
			return;
		}
		wait = routine.Current;
		secondsLeft = (wait as WaitForSeconds)?.seconds ?? 0;
	}

	// each frame: goes on once its wait is over
	internal void Step ()
	{
		if (wait is AsyncOperation operation ? operation.isDone : (secondsLeft -= Time.deltaTime) <= 0.0001f)
			Next();
	}
}
