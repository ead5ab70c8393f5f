/*
 * Plays a border flash on request: the border shrinks in, blinks, then hides. Awake registers the
 * instance and hides it. A call to BoarderFlash while a flash is running is ignored, because the
 * object is active at that time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TimerBoarder : MonoBehaviour {
	public static TimerBoarder current;
	Transform self;
	public int flashRepeat = 5;
	UnityEngine.UI.Image selfImage;
	void Awake(){
		current = this;
		gameObject.SetActive (false);
		self = transform;
		selfImage = GetComponent <UnityEngine.UI.Image>();
	}
	public void BoarderFlash(){
		if (gameObject.activeInHierarchy) {
			return;
		}
		gameObject.SetActive (true);
		StartCoroutine (BoarderAnim ());
	}
	IEnumerator BoarderAnim(){
		// Shrinks x and y by two per second of game time until x reaches one; from the reset size
		// of two this takes half a second.
		while (self.localScale.x > 1f) {
			self.localScale = new Vector3(self.localScale.x - Time.deltaTime * 2f, self.localScale.y - Time.deltaTime * 2f, 1);
			yield return null;
		}
		// Each repeat hides the image and then shows it again, with a one_tenth wait after each
		// step, so the default five repeats make ten waits.
		for (int i = 0; i < flashRepeat; i++) {
			selfImage.enabled = false;
			yield return GameObjectList.current.one_tenth;
			selfImage.enabled = true;
			yield return GameObjectList.current.one_tenth;
		}
		// Restores the starting size for the next flash.
		self.localScale = new Vector3 (2f, 2f, 1f);
		gameObject.SetActive (false);
	}
}
