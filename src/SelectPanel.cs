/*
 * Floating action panel for the selected item or map, showing one button per decree the player can
 * afford.
 */
using UnityEngine;
using System.Collections;

public class SelectPanel : MonoBehaviour {
	public static SelectPanel current;
	public GameObject insight, betra, obedi, chaos, recycle;
	public Animator animator;
	public Transform target;
	bool following;
	void Awake(){
		current = this;
		animator = GetComponent<Animator>();
	}
	void Update(){
		// A right-click closes the panel, which also stops following through OnDisable.
		if(TeamUtility.IO.InputManager.GetMouseButtonDown(1)){
			gameObject.SetActive(false);
		}
	}
	/// <summary>
	/// Tracks the target's position each frame until the target is destroyed or cleared; the
	/// following flag makes a second start while one is already running exit at once.
	/// </summary>
	public IEnumerator FollowMap(){
		if(following)
			yield break;
		following = true;
		while(target){
			transform.position = target.position;
			yield return null;
		}
		following = false;
	}
	/// <summary>
	/// Item mode shows each decree button with a nonzero count, including chaos, and the recycle
	/// button; map mode always hides recycle and chaos and shows the other three by the same rule.
	/// </summary>
	public void CheckButtons(){
		if (!OutofLevelCanvas.current.isMap) {
			
			if (SPDatabase.current.decreeInsight == 0) {
				insight.SetActive(false);
			} else {
				insight.SetActive(true);
			}
			if (SPDatabase.current.decreeObedience == 0) {
				obedi.SetActive(false);
			} else {
				obedi.SetActive(true);
			}
			if (SPDatabase.current.decreeBetrayal == 0) {
				betra.SetActive(false);
			} else {
				betra.SetActive(true);
			}
			if (SPDatabase.current.decreeChaos == 0) {
				chaos.SetActive(false);
			} else {
				chaos.SetActive(true);
			}
			recycle.SetActive(true);
			
		} else {
			recycle.SetActive(false);
			chaos.SetActive(false);
			
			if (SPDatabase.current.decreeInsight == 0) {
				insight.SetActive(false);
			} else {
				insight.SetActive(true);
			}
			if (SPDatabase.current.decreeObedience == 0) {
				obedi.SetActive(false);
			} else {
				obedi.SetActive(true);
			}
			if (SPDatabase.current.decreeBetrayal == 0) {
				betra.SetActive(false);
			} else {
				betra.SetActive(true);
			}
			
		}
		OutofLevelCanvas.current.UpdateDecreeDisplay();
	}
	void OnDisable(){
		// Disabling ends the follow coroutine without reaching its last line, so the flag is reset
		// here to let FollowMap start again.
		StopAllCoroutines();
		following = false;
	}
}
