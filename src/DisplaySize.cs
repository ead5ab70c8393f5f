/*
 * Loads the saved display size into this GameObject's Slider on Awake, and Setter saves a new size
 * back.
 */
using UnityEngine;
using UnityEngine.UI;

public class DisplaySize : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		GetComponent<Slider>().value = SPDatabase.current.playerSetting.displaySize;
	}
	
	public void Setter(float set) {
		// The cast drops the fraction, so 2.7 is saved as 2.
		SPDatabase.current.playerSetting.displaySize = (int)set;
	}
}
