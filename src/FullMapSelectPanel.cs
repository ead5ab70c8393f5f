/*
 * Selection marker on the full map. It appears over a chosen world object, follows it on screen
 * each frame, and hides on a right click.
 */
using UnityEngine;
using System.Collections;
using TeamUtility.IO;

public class FullMapSelectPanel : MonoBehaviour {
	public static FullMapSelectPanel current;

	public WorldObject selected;
	Animator animator;
	RectTransform self;

	Transform target;
	bool following;

	void Awake(){
		current = this;
		animator = GetComponent<Animator>();
		self = GetComponent<RectTransform>();
	}

	void Start(){
		// Hidden in Start, so Awake has already registered current.
		gameObject.SetActive(false);
	}

	public void Selection(WorldObject targ){
		gameObject.SetActive(true);
		selected = targ;
		target = targ.self;
		// Restarts the animation on the default layer.
		animator.Play(0);
		StartCoroutine(FollowUnit());
	}

	void Update(){
		if(InputManager.GetMouseButtonDown(1)){
			gameObject.SetActive(false);
		}
	}

	public IEnumerator FollowUnit(){
		// Only one follow loop runs. A new selection during following just changes target, which
		// the loop reads each frame.
		if(following)
			yield break;
		following = true;

		while(target){
			self.anchoredPosition = FullmapCam.current.cam.WorldToScreenPoint(target.position);
			yield return null;
		}

		following = false;
	}

	void OnDisable(){
		// Resetting following lets the next Selection start a fresh loop.
		StopAllCoroutines();
		selected = null;
		target = null;
		following = false;
	}
}
