/*
 * Shows the saved fog setting. On a change it saves the setting and switches the scene fog.
 */
using UnityEngine;
using UnityEngine.UI;

public class FogToggle : MonoBehaviour {

	void Awake(){
		GetComponent<Toggle>().isOn = SPDatabase.current.playerSetting.fog;
	}

	public void Setter(bool set){
		SPDatabase.current.playerSetting.fog = set;
		RenderSettings.fog = set;
	}
}
