/*
 * Shows the async load progress as a percentage with one decimal, tinted from red toward green; a
 * progress of 0.45 shows 45.0% in a colour partway between the two.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class TextLoadIndicator : MonoBehaviour {
	Text loadText;
	void Awake (){
		loadText = GetComponent<Text> ();
	}
	void Update () {
		loadText.text = (SPDatabase.current.async.progress * 100f).ToString("F1") + "%";
		loadText.color = Color.Lerp (Color.red, Color.green, SPDatabase.current.async.progress);
	}
}
