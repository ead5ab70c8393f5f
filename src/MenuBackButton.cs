/*
 * Swaps two menu panels. moveOut slides right until it has moved one full width, then moveIn
 * slides left until it reaches x = 0. Only after that does the incoming panel accept input.
 */
using UnityEngine;
using System.Collections;

public class MenuBackButton : MonoBehaviour 
{
	public RectTransform moveOut, moveIn;
	private float speed = 1000f;
	/// <summary>
	/// The frame delta is taken from realtimeSinceStartup, so the slide runs at 1000 pixels per
	/// real second even when timeScale is 0; an 800-wide panel leaves in about 0.8 s.
	/// </summary>
	private float m_LastRealTime;

	public void StartMoving ()
	{
		StartCoroutine (Move ());
	}

	IEnumerator Move ()
	{
		m_LastRealTime = Time.realtimeSinceStartup;
		SettingMenu.current.meunuS.PlayOneShot (SettingMenu.current.menuSlideSound);
		// The outgoing panel stops taking clicks before it moves, so it cannot be clicked in the
		// middle of the slide.
		moveOut.GetComponent<CanvasGroup> ().interactable = false;
		while (moveOut.anchoredPosition.x < moveOut.sizeDelta.x) {
			float deltaTime = Time.realtimeSinceStartup - m_LastRealTime;
			m_LastRealTime = Time.realtimeSinceStartup;
			moveOut.localPosition += Vector3.right * speed * deltaTime;
			yield return null;
		}
		while (moveIn.anchoredPosition.x > 0f) {
			float deltaTime = Time.realtimeSinceStartup - m_LastRealTime;
			m_LastRealTime = Time.realtimeSinceStartup;
			moveIn.localPosition += Vector3.left * speed * deltaTime;
			yield return null;
		}
		moveIn.GetComponent<CanvasGroup> ().interactable = true;
	}
}
