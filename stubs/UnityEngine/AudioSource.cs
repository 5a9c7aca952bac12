// Stand-in for the Unity engine: the sound device; nothing plays, the clip's name is printed.
using System;

namespace UnityEngine;

public class AudioSource : Component
{
	public AudioClip clip;

	public void Play () => Console.WriteLine("Sound " + clip.name);

	public void PlayOneShot (AudioClip clip) => Console.WriteLine("Sound " + clip.name);
}
