// Stand-in for the Unity engine: a sound.
namespace UnityEngine;

public class AudioClip : Object
{
}
