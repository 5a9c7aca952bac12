// Stand-in for the Unity engine: an object of the scene and its scripts.
using System.Collections.Generic;

namespace UnityEngine;

public class GameObject : Object
{
	// every live object, kept ones too: the host reads the scene here
	public static readonly List<GameObject> all = new List<GameObject>();
	internal readonly List<Component> components = new List<Component>();
	internal bool kept;
	public Transform transform = new Transform();

	public GameObject (string name)
	{
		this.name = name;
		all.Add(this);
	}

	public T AddComponent<T> () where T : Component, new()
	{
		var component = new T { gameObject = this };
		components.Add(component);
		return component;
	}

	public T GetComponent<T> () where T : Component => (T)components.Find(c => c is T);

	// calls the named method, public or not, on each script of the object
	public void SendMessage (string methodName, object value = null)
	{
		foreach (var component in components)
			Engine.Call(component, methodName, value);
	}

	public static GameObject Find (string name) => all.Find(g => g.name == name);
}
