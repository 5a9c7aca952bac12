// Stand-in for the Unity engine: an image.
namespace UnityEngine;

public class Texture : Object
{
}
