using UnityEngine;

[System.Serializable]
public class GarageTarget2Controller_Script1 : MonoBehaviour
{
	[System.NonSerialized]
	public static bool setTriggerOFF;

	public GarageTarget2Controller_Script1 ()	{}

	
	public void OnCollisionEnter (Collision other)
	{
		setTriggerOFF= true;
	}
}
