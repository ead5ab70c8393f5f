/*
 * Spins two rings in opposite directions while the player has unspent skill points and hides them
 * once none remain; this check starts again each time the object is enabled. Clicked fades the
 * current panel out and passes this object to the corner buttons.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SkillTreeButton : MonoBehaviour {
	public static SkillTreeButton current;
	public Transform outer;
	public Transform inner;

	void Awake (){
		current = this;
	}
	void OnEnable(){
		StartCoroutine (Turn ());
	}
	IEnumerator Turn(){
		//to make the object renders
		yield return null;
		if (PlayerSkills.current.freeSkillPoints > 0 && gameObject.activeInHierarchy) {
			outer.gameObject.SetActive (true);
			inner.gameObject.SetActive (true);
		} else {
			outer.gameObject.SetActive (false);
			inner.gameObject.SetActive (false);
			yield break;
		}
		// Each ring turns ten degrees per second, and the points are checked again every frame.
		while (PlayerSkills.current.freeSkillPoints > 0) {
			outer.Rotate (10 * Time.deltaTime * Vector3.forward, Space.World);
			inner.Rotate (-10 * Time.deltaTime * Vector3.forward, Space.World);
			yield return null;
		}
		outer.gameObject.SetActive (false);
		inner.gameObject.SetActive (false);
	}
	//button function
	public void Clicked(){
		OutofLevelCanvas.current.fadeOutPanel.FadeOut ();
		OutofLevelCanvas.current.cornorButtons.ButtonSetUp (gameObject);
	}
}
