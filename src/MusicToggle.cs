/*
 * Turns music on at volume 0.25 or off at 0. It writes the saved setting and, if the music player
 * exists, its live AudioSource.
 */
using UnityEngine;

public class MusicToggle : MonoBehaviour 
{
	public void SoundT (bool s)
	{
		if (s) {
			SPDatabase.current.playerSetting.musicV = 0.25f;
			if (Music.current) 
				Music.current.bGM.volume = 0.25f;
		}  else {
			SPDatabase.current.playerSetting.musicV = 0f;
			if (Music.current) 
				Music.current.bGM.volume = 0f;
		}
	}
}
