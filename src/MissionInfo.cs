using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Shows scrolling mission text. Awake stores the text's start position and hides the panel.
/// ShowMissionInfo resets the position and restarts the roll. The text rises at rollingSpeed for
/// rollingTimer seconds, then the panel hides; a right mouse click hides it at once.
/// </summary>
public class MissionInfo : MonoBehaviour 
{
	public static MissionInfo current;
	private Text infoText;
	private Vector2 textLoc;

	public float rollingSpeed, rollingTimer;

	void Awake ()
	{
		current = this;
		infoText = GetComponentInChildren<Text> ();
		textLoc = infoText.rectTransform.anchoredPosition;
		gameObject.SetActive (false);
	}

	public void ShowMissionInfo (string info)
	{
		gameObject.SetActive (true);
		// Stopping the earlier roll first means a new message replaces the old one instead of both
		// moving the text.
		StopAllCoroutines ();
		infoText.rectTransform.anchoredPosition = textLoc;
		StartCoroutine (RollText (info));
	}

	IEnumerator RollText (string info)
	{
		infoText.text = info;
		float i = 0f;
		while (i < rollingTimer) {
			if (Input.GetMouseButtonDown (1)) {
				gameObject.SetActive (false);
				yield break;
			}
			infoText.rectTransform.anchoredPosition += Vector2.up * rollingSpeed * Time.deltaTime;
			yield return null;
			i += Time.deltaTime;
		}
		gameObject.SetActive (false);
	}
}
