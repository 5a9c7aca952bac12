// Stand-in for the Unity engine: the base of what a scene holds.
using System;
using System.Linq;

namespace UnityEngine;

public class Object
{
	public string name;

	public static Object FindObjectOfType (Type type) => GameObject.all.SelectMany(g => g.components).FirstOrDefault(type.IsInstanceOfType);

	// kept across scene loads
	public static void DontDestroyOnLoad (Object target) => (target as GameObject ?? ((Component)target).gameObject).kept = true;
}
