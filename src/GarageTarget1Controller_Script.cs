/*
 * On any collision with this object, freezes the garage car and sets the garage controller's
 * static flag.
 */
using UnityEngine;

[System.Serializable]
public class GarageTarget1Controller_Script : MonoBehaviour
{

	public GarageTarget1Controller_Script ()	{}

	
	public void OnCollisionEnter (Collision other)
	{
		GarageCar_Script.freezeCar = true;
		GarageController_Script.isNotDisableFunction = true;
	}
}
