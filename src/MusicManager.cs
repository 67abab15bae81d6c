/*
 * On load, gives the object named Game Music this scene's clip and restarts playback, but only
 * when its current clip differs.
 */
using UnityEngine;

public class MusicManager : MonoBehaviour {
	
	public AudioClip NewMusic;
	
	void Awake()
	{
		GameObject MyMusic = GameObject.Find("Game Music");
		// Only updates music from other menus
		if(MyMusic.GetComponent<AudioSource>().clip != NewMusic)
		{
			MyMusic.GetComponent<AudioSource>().clip = NewMusic;
			MyMusic.GetComponent<AudioSource>().Play ();
		}
	}
}
