/*
 * Shows the stored shield effect setting on a toggle and writes toggle changes back to it.
 */
using UnityEngine;
using UnityEngine.UI;


public class ShieldEffectToggle : MonoBehaviour {

	// Use this for initialization
	void Awake ()
	{
		GetComponent<Toggle>().isOn = SPDatabase.current.playerSetting.shieldFX;
	}
	
	public void Setter(bool set)
	{
		SPDatabase.current.playerSetting.shieldFX = set;
	}
}
