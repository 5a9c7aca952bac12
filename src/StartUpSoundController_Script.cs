/*
 * Plays the menu music from Start and button sounds on demand, both through the AudioSource on its
 * own object, which it keeps alive across scene loads.
 */
using UnityEngine;

[System.Serializable]
public class StartUpSoundController_Script : MonoBehaviour
{
	public AudioClip buttonSound;
	public AudioClip menuBGMusic;
	
	public StartUpSoundController_Script ()	{}
	
	
	public void Awake ()
	{
		// the sounds go on through every scene
		DontDestroyOnLoad(gameObject);
	}
	
	public void Start ()
	{
		setMenuBGMusic();
	}
	
	public void playButtonSound ()
	{
		GetComponent<AudioSource>().PlayOneShot(buttonSound);
	}
	
	public void setMenuBGMusic ()
	{
		var audioSource = GetComponent<AudioSource>();
		audioSource.clip = menuBGMusic;
		audioSource.Play();
	}
}
