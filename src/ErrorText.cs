/*
 * Shows an error message with a sound, draws it above its siblings, and hides it again after five
 * seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class ErrorText : MonoBehaviour {
	public static ErrorText current;

	Text errorT;
	float startTime;
	AudioSource errorSound;

	void Awake(){
		current = this;
		errorT = GetComponent<Text>();
		errorSound = GetComponent<AudioSource>();
	}

	void Update(){
		// Uses real time, so the message still expires while the game is paused.
		if(errorT.enabled)
			if(Time.realtimeSinceStartup - startTime > 5)
				errorT.enabled = false;
	}

	public void ShowError(string error){
		errorT.enabled = true;
		errorSound.Play();
		// Moving the text to the last sibling draws it over the other UI.
		gameObject.transform.SetAsLastSibling();
		errorT.text = error;
		startTime = Time.realtimeSinceStartup;
	}
}
