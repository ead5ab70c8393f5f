/*
 * Shows the saved environmental-effects setting. On a change it saves the setting and applies it
 * to the scene effects.
 */
using UnityEngine;
using UnityEngine.UI;

public class EnviormentalFXToggle : MonoBehaviour {


	void Awake(){
		GetComponent<Toggle>().isOn = SPDatabase.current.playerSetting.enviormentalFX;
	}

	public void Setter(bool set){
		SPDatabase.current.playerSetting.enviormentalFX = set;
		// Skips applying the setting when no EnviormentalFX instance is registered.
		if(EnviormentalFX.current)
			EnviormentalFX.current.SetFX(set);
	}
}
