/*
 * Base for panels that grow and shrink their RectTransform and scroll content inside a window.
 * OnEnable collapses the panel to minSize. StartShift then grows the width to maxSize.x and after
 * that the height. EndShift shrinks the height first, then the width, and deactivates the panel.
 * RollContent scrolls the content and calls the OneRollDone hook, which subclasses override. All
 * of this uses unscaled time, so it runs while the game is paused.
 */
using UnityEngine;
using System.Collections;

public class MenuModule : MonoBehaviour 
{
	public RectTransform rect, rollingWindow, rollingContent;
	public Vector2 minSize, maxSize;
	public float menuSpeed = 200f, rollSpeed = 20f;

	void Awake ()
	{
		rect = GetComponent<RectTransform> ();
	}

	public IEnumerator StartShift ()
	{
		// MoveTowards lands exactly on the target, so the Approximately test ends the loop. With
		// menuSpeed 200, growing from 100 to 500 takes two seconds.
		while (!Mathf.Approximately (rect.sizeDelta.x, maxSize.x)) {
			rect.sizeDelta = new Vector2 (Mathf.MoveTowards (rect.sizeDelta.x, maxSize.x, Time.unscaledDeltaTime * menuSpeed), rect.sizeDelta.y);
			yield return null;
		}
		while (!Mathf.Approximately (rect.sizeDelta.y, maxSize.y)) {
			rect.sizeDelta = new Vector2 (rect.sizeDelta.x, Mathf.MoveTowards (rect.sizeDelta.y, maxSize.y, Time.unscaledDeltaTime * menuSpeed));
			yield return null;
		}
	}
	public IEnumerator EndShift ()
	{
		while (!Mathf.Approximately (rect.sizeDelta.y, minSize.y)) {
			rect.sizeDelta = new Vector2 (rect.sizeDelta.x, Mathf.MoveTowards (rect.sizeDelta.y, minSize.y, Time.unscaledDeltaTime * menuSpeed));
			
			yield return null;
		}
		while (!Mathf.Approximately (rect.sizeDelta.x, minSize.x)) {
			rect.sizeDelta = new Vector2 (Mathf.MoveTowards (rect.sizeDelta.x, minSize.x, Time.unscaledDeltaTime * menuSpeed), rect.sizeDelta.y);
			yield return null;
		}
		rect.gameObject.SetActive (false);
	}
	protected IEnumerator RollContent ()
	{
		rollingWindow.gameObject.SetActive (true);
		// Content starts one window height below the window, so it scrolls in from the bottom.
		rollingContent.anchoredPosition = new Vector2(0f, -rollingWindow.sizeDelta.y);
		while (true) {
			// Content taller than the window scrolls until its bottom has passed the top, then
			// jumps back below and reports one finished roll on each pass.
			while (rollingContent.sizeDelta.y > rollingWindow.sizeDelta.y ) {
			
				while (rollingContent.anchoredPosition.y < rollingContent.sizeDelta.y) {
					rollingContent.anchoredPosition += Vector2.up * rollSpeed * Time.unscaledDeltaTime;
					yield return null;
				} 
				rollingContent.anchoredPosition = new Vector2(0f, -rollingWindow.sizeDelta.y);
				yield return null;
				OneRollDone ();
			}
			// Content shorter than the window rises to y = 0 and stays there. After that,
			// OneRollDone is called once every frame for as long as the content stays shorter.
			while (rollingContent.sizeDelta.y < rollingWindow.sizeDelta.y) {
			
				while (rollingContent.anchoredPosition.y < 0f) {
					rollingContent.anchoredPosition += Vector2.up * rollSpeed * Time.unscaledDeltaTime;
					yield return null;
				} 
				yield return null;
				OneRollDone ();
			}
			yield return null;
		}
	}

	protected virtual void OneRollDone ()
	{
	}

	protected virtual void OnEnable ()
	{
		// Resetting on enable makes every StartShift grow from the collapsed size.
		rect.sizeDelta = minSize;
	}

	protected virtual void OnDisable ()
	{
	}
}
