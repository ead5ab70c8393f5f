/*
 * Keeps intro help markers only in the intro mission and only while the game is not unlocked;
 * otherwise they destroy themselves in Awake. Each marker that remains registers as the deploy or
 * ability helper, and it shrinks in from five times its size whenever it is enabled.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class StartUpHelp : MonoBehaviour {
	public static StartUpHelp abilityHelp;
	public static StartUpHelp deployHelp;
	public bool deploy;
	void Awake (){
		if (SPDatabase.current.unlocked || SPDatabase.current.currentMission != CampainMission.Intro_Mission) {
			Destroy(gameObject);
		}else if (deploy) {
			deployHelp = this;
		} else {
			abilityHelp = this;
		}
	}
	void OnEnable (){
		StartCoroutine (CircleAround ());
	}
	IEnumerator CircleAround (){
		float t = 5;
		// Scale falls by one per second of game time, so the shrink from five to one takes four
		// seconds.
		while (t > 1) {
			transform.localScale = new Vector3(t, t, 1);
			t -= Time.deltaTime;
			yield return null;
		}
	}
}
