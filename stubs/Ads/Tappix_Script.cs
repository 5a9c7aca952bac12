// Stand-in for the Tappix ad plug-in: ad services are not rebuilt, it only says when an ad would show.
using UnityEngine;

[System.Serializable]
public class Tappix_Script : MonoBehaviour
{
	public void Show ()
	{
		Debug.Log("Tappix: an ad would show now");
	}
}
