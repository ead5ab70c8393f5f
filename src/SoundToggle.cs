/*
 * Maps a toggle to full or silent volume, storing the choice in the player settings and applying
 * it to the global AudioListener at once.
 */
using UnityEngine;
using UnityEngine.UI;

public class SoundToggle : MonoBehaviour {
	//toggle sound on and off
	public void SoundT (bool s){
		if (s) {
			SPDatabase.current.playerSetting.soundV = 1;
			AudioListener.volume = 1;
		} else {
			SPDatabase.current.playerSetting.soundV = 0;
			AudioListener.volume = 0;
		}
	}
}
