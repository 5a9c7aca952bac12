// Stand-in for the Unity engine: what is added to a GameObject.
namespace UnityEngine;

public class Component : Object
{
	public GameObject gameObject;
	public Transform transform => gameObject.transform;

	public T GetComponent<T> () where T : Component => gameObject.GetComponent<T>();

	public void SendMessage (string methodName, object value = null) => gameObject.SendMessage(methodName, value);
}
