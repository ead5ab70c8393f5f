/*
 * Shows the saved frame-counter setting. On a change it saves the setting and turns the HUDFPS
 * component on the database object on or off.
 */
using UnityEngine;
using UnityEngine.UI;

public class FPSToggle : MonoBehaviour {


	void Awake(){
		GetComponent<Toggle>().isOn = SPDatabase.current.playerSetting.fPS;
	}

	public void Setter(bool set){
		SPDatabase.current.playerSetting.fPS = set;
		SPDatabase.current.GetComponent<HUDFPS>().enabled = set;
	}
}
