/*
 * Sets the static setTriggerOFF flag to true on any collision; nothing in this class clears it.
 */
using UnityEngine;

[System.Serializable]
public class GarageTarget2Controller_Script : MonoBehaviour
{
	[System.NonSerialized]
	public static bool setTriggerOFF;

	public GarageTarget2Controller_Script ()	{}

	
	public void OnCollisionEnter (Collision other)
	{
		setTriggerOFF= true;
	}
}
