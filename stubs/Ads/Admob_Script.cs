// Stand-in for the Admob ad plug-in: ad services are not rebuilt, it only says when an ad would show.
using UnityEngine;

[System.Serializable]
public class Admob_Script : MonoBehaviour
{
	public void ShowInterstitial ()
	{
		Debug.Log("Admob: an interstitial ad would show now");
	}
}
