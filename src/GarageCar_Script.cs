/*
 * Moves the car along z at speed units a second, ten by default, until the static freezeCar flag,
 * shared by every instance, is set.
 */
using UnityEngine;

[System.Serializable]
public class GarageCar_Script : MonoBehaviour
{
	[System.NonSerialized]
	public static bool freezeCar;
	
	public float speed;
	
	public GarageCar_Script ()	{
		speed = 10.0f;
	}
	
	
	public void Update ()
	{
		// drives forward until target 1 stops it
		if(!freezeCar)
			transform.position += Vector3.forward * speed * Time.deltaTime;
	}
}
