/*
 * Shows a target's shield and health bars while the target exists and is active. Awake registers
 * the instance and hides it; setting target and then enabling the object starts tracking, and when
 * tracking ends the component clears target and hides itself again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class TargetDisplay : MonoBehaviour {
	public static TargetDisplay current;
	public WorldObject target;
	public Image icon;
	public Image shield;
	public Image hp;
	void Awake (){
		current = this;
		gameObject.SetActive (false);
	}
	void OnEnable (){
		StartCoroutine (TrackTarget ());
	}
	IEnumerator TrackTarget (){
		// Unity's bool check on an object also fails once the target has been destroyed.
		while (target && target.gameObject.activeInHierarchy) {
			shield.fillAmount = target.percentES;
			hp.fillAmount = target.percentHP;
			yield return null;
		}
		target = null;
		gameObject.SetActive (false);
	}
}
