/*
 * Notice line that shows for ten seconds, then fades and hides. When the last visible line hides,
 * the whole notice panel is hidden too.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class FadingNoticeText : MonoBehaviour {

	/// <summary>
	/// A single static wait shared by every notice line.
	/// </summary>
	public static WaitForSeconds lifeTime = new WaitForSeconds(10);

	Text text;

	void Awake(){
		text = GetComponent<Text>();
	}

	IEnumerator FadeOut(){
		yield return lifeTime;
		while(text.color.a > 0){
			// Lowers alpha by about one unit per second.
			text.color -= Color.black * Time.deltaTime;
			yield return null;
		}
		gameObject.SetActive(false);

		if(!CheckPanel())
			ReferenceKeeper.current.notice.gameObject.SetActive(false);
	}

	public void SetText(string tex, Color color){
		// Stops any running fade, so a new text gets the full lifetime again.
		StopAllCoroutines();
		gameObject.SetActive(true);
		transform.SetAsLastSibling();
		text.text = tex;
		text.color = color;
		StartCoroutine(FadeOut());
	}

	bool CheckPanel(){
		foreach(FadingNoticeText notice in ReferenceKeeper.current.notice.texts)
			if(notice.gameObject.activeInHierarchy)
				return true;
		return false;
	}
}
