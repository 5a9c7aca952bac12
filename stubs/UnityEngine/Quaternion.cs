// Stand-in for the Unity engine: a rotation; the menus only use none.
namespace UnityEngine;

public struct Quaternion
{
	public static Quaternion identity => new Quaternion();
}
