/*
 * Overlay that starts opaque and fades by one alpha unit per second, deactivating once it is
 * nearly clear.
 */
using UnityEngine;

public class FadeOutPanel : MonoBehaviour {

	CanvasGroup canvasGroup;

	void Update () {
		canvasGroup.alpha -= Time.deltaTime;
		if (canvasGroup.alpha < 0.01f)
			gameObject.SetActive(false);
	}

	public void FadeOut(){
		// The CanvasGroup is fetched only here, so the panel must be shown through FadeOut before
		// Update runs.
		if (!canvasGroup){
			canvasGroup = GetComponent<CanvasGroup>();
		}
		canvasGroup.alpha = 1;
		gameObject.SetActive(true);
	}
}
