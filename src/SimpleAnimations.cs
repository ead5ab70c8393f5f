/*
 * Animates a list of UI graphics in and out, with one coroutine per AnimationType, and is built to
 * be subclassed. Derived components call ElementAct with true to play an element's entry animation
 * or false for its exit, and can wait on it, because each animation is a coroutine that ends when
 * its motion ends. Awake must run first: the colour animations read the colour it records in
 * setColor, and the shader animations use the property id it caches. Every rate is two units per
 * second, in scaled or unscaled time according to scaled.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SimpleAnimations : MonoBehaviour {
	public Elements[] elements;
	/// <summary>
	/// When true, animations follow Time.timeScale and freeze while it is zero; when false they run
	/// on real time.
	/// </summary>
	public bool scaled;
	int p00;
	[System.Serializable]
	public class Elements {
		public MaskableGraphic element;
		public AnimationType type;
		public Color setColor;
	}
	float DeltaTime (){
		if (scaled) {
			return Time.deltaTime;
		} else {
			return Time.unscaledDeltaTime;
		}
	}
	protected virtual void Awake (){
		//record the original color
		foreach (Elements ele in elements) {
			// The colour set in the editor becomes the resting colour that the entry animations
			// return to and that ResetElements restores.
			ele.setColor = ele.element.color;
		}
		p00 = Shader.PropertyToID ("_P00");
	}
	/// <summary>
	/// Puts every element back to its recorded colour and hides it, so the next entry animation
	/// starts from a known state.
	/// </summary>
	protected void ResetElements (){
		foreach (Elements ele in elements) {
			ele.element.color = ele.setColor;
			ele.element.gameObject.SetActive (false);
		}
	}
	/// <summary>
	/// Lowers alpha from fully opaque to the recorded alpha at two per second; with a recorded
	/// alpha of 0.2 this takes 0.4 seconds.
	/// </summary>
	IEnumerator CircleExpand (Elements circle){
		circle.element.gameObject.SetActive (true);
		Color nColor = new Color(circle.setColor.r, circle.setColor.g, circle.setColor.b, 1);
		while (!Mathf.Approximately (nColor.a, circle.setColor.a)) {
			nColor = new Color(circle.setColor.r, circle.setColor.g, circle.setColor.b, Mathf.MoveTowards(nColor.a, circle.setColor.a, DeltaTime() * 2f));
			circle.element.color = nColor;
			yield return null;
		}
	}
	/// <summary>
	/// Runs the opposite way to CircleExpand: it raises the current alpha up to one, then hides the
	/// element.
	/// </summary>
	IEnumerator CircleShrink (Elements circle){
		circle.element.gameObject.SetActive (true);
		Color nColor = new Color(circle.element.color.r, circle.element.color.g, circle.element.color.b, 1);
		while (!Mathf.Approximately (nColor.a, circle.element.color.a)) {
			circle.element.color = new Color(circle.element.color.r, circle.element.color.g, circle.element.color.b, Mathf.MoveTowards(circle.element.color.a, nColor.a, DeltaTime() * 2f));
			yield return null;
		}
		circle.element.gameObject.SetActive (false);
	}
	/// <summary>
	/// Blends from black, keeping the element's current alpha, to the recorded colour; t00 grows by
	/// twice the frame time, so the blend lasts about half a second.
	/// </summary>
	IEnumerator ColorFadeIn (Elements circle){
		circle.element.gameObject.SetActive (true);
		float t00 = 0;
		while (t00 < 1f) {
			circle.element.color = Color.Lerp (new Color(0,0,0, circle.element.color.a), circle.setColor, t00);
			t00 += DeltaTime () * 2f;
			yield return null;
		}
	}
	/// <summary>
	/// Runs the same half-second blend the other way, from the recorded colour to black, then hides
	/// the element.
	/// </summary>
	IEnumerator ColorFadeOut(Elements circle){
		circle.element.gameObject.SetActive (true);
		float t00 = 0;
		while (t00 < 1f) {
			circle.element.color = Color.Lerp (circle.setColor, new Color(0,0,0, circle.element.color.a), t00);
			t00 += DeltaTime () * 2f;
			yield return null;
		}
		circle.element.gameObject.SetActive (false);
	}
	IEnumerator AlphaFadeIn (Elements circle){
		circle.element.gameObject.SetActive (true);
		float t00 = 0;
		// c00 is the recorded colour made fully transparent, so only alpha changes while red,
		// green and blue stay fixed.
		Color c00 = circle.setColor;
		c00.a = 0;
		while (t00 < 1f) {
			circle.element.color = Color.Lerp (c00, circle.setColor, t00);
			t00 += DeltaTime () * 2f;
			yield return null;
		}
	}
	IEnumerator AlphaFadeOut(Elements circle){
		circle.element.gameObject.SetActive (true);
		float t00 = 0;
		Color c00 = circle.setColor;
		c00.a = 0;
		while (t00 < 1f) {
			circle.element.color = Color.Lerp (circle.setColor, c00, t00);
			t00 += DeltaTime () * 2f;
			yield return null;
		}
		circle.element.gameObject.SetActive (false);
	}
	/// <summary>
	/// Drives the material's _P00 float from one down to zero at two per second, which takes about
	/// half a second.
	/// </summary>
	IEnumerator P0FadeIn(Elements circle){
		circle.element.gameObject.SetActive (true);
		circle.element.material.SetFloat (p00, 1);
		while (circle.element.material.GetFloat(p00) > 0) {
			circle.element.material.SetFloat (p00, Mathf.MoveTowards (circle.element.material.GetFloat (p00), 0, DeltaTime() * 2));
			yield return null;
		}
	}
	IEnumerator P0FadeOut(Elements circle){
		// Runs only while _P00 is below one and ends with the element hidden.
		while (circle.element.material.GetFloat(p00) < 1) {
			circle.element.material.SetFloat (p00, Mathf.MoveTowards (circle.element.material.GetFloat (p00), 1, DeltaTime() * 2));
			yield return null;
		}
		circle.element.gameObject.SetActive (false);
	}
	/// <summary>
	/// Grows uniformly from a tenth of full size; the scale is set to one at the end because the
	/// loop exits as soon as s00 reaches one, before that value is written.
	/// </summary>
	IEnumerator ScaleFadeIn(Elements circle){
		circle.element.gameObject.SetActive (true);
		float s00 = 0.1f;
		while (s00 < 1f) {
			circle.element.transform.localScale = Vector3.one * s00;
			s00 = Mathf.MoveTowards (s00, 1, DeltaTime() * 2);
			yield return null;
		}
		circle.element.transform.localScale = Vector3.one;
	}
	/// <summary>
	/// Shrinks from full size, but the loop stops once s00 is at or below 0.1, so the element is
	/// hidden at roughly a tenth of its size rather than at the 0.001 target; ScaleFadeIn sets the
	/// scale again on its next run.
	/// </summary>
	IEnumerator ScaleFadeOut(Elements circle){
		float s00 = 1;
		while (s00 > 0.1f) {
			circle.element.transform.localScale = Vector3.one * s00;
			s00 = Mathf.MoveTowards (s00, 0.001f, DeltaTime() * 2);
			yield return null;
		}
		circle.element.gameObject.SetActive (false);
	}
	/// <summary>
	/// Repeats P0FadeIn after each wait until the coroutine is stopped; interval selects the cached
	/// wait by hundredths, so 1.5 uses entry 150.
	/// </summary>
	protected IEnumerator P0Periodic(Elements circle, float interval){
		while (true) {
			yield return SPDatabase.current.waitCaches[(int)(interval * 100)];
			yield return StartCoroutine (P0FadeIn (circle));
		}
	}
	/// <summary>
	/// Counts the text up from zero to finalNumber over one second of real time, taking each string
	/// from intCashe by the truncated value; with finalNumber 40 and t00 at 0.5 it shows entry 20.
	/// The line after the loop sets the exact final entry, because the loop ends before t00 reaches
	/// one.
	/// </summary>
	protected IEnumerator TextFadeIn(Text number, float finalNumber){
		number.gameObject.SetActive (true);
		float t00 = 0;
		while (t00 < 1f) {
			number.text = SPDatabase.current.intCashe[(int)Mathf.Lerp(0, finalNumber, t00)];
			t00 += Time.unscaledDeltaTime;
			yield return null;
		}
		number.text = SPDatabase.current.intCashe[(int)finalNumber];
	}
	/// <summary>
	/// Fills the Image from empty to full in half a second of real time; Image clamps fillAmount at
	/// one, which is what ends the loop.
	/// </summary>
	protected IEnumerator ChargeUp(Image circle){
		circle.gameObject.SetActive (true);
		circle.fillAmount = 0;
		while (circle.fillAmount < 1) {
			circle.fillAmount += Time.unscaledDeltaTime * 2;
			yield return null;
		}
	}
	/// <summary>
	/// Plays the entry animation (state true) or exit animation (state false) that matches the
	/// element's type and finishes only when that animation does; an unknown type is logged and the
	/// method finishes at once.
	/// </summary>
	protected IEnumerator ElementAct (Elements ele, bool state){
		switch (ele.type) {
		case AnimationType.Expand:
			if (state) {
				yield return StartCoroutine (CircleExpand (ele));
			} else {
				yield return StartCoroutine (CircleShrink (ele));
			}
			break;
		case AnimationType.Color_Fade:
			if (state) {
				yield return StartCoroutine (ColorFadeIn(ele));
			} else {
				yield return StartCoroutine (ColorFadeOut(ele));
			}
			break;
		case AnimationType.Alpha_Fade:
			if (state) {
				yield return StartCoroutine (AlphaFadeIn(ele));
			} else {
				yield return StartCoroutine (AlphaFadeOut(ele));
			}
			break;
		case AnimationType.P0_Fade:
			if (state) {
				yield return StartCoroutine (P0FadeIn(ele));
			} else {
				yield return StartCoroutine (P0FadeOut(ele));
			}
			break;
		case AnimationType.Scale_Fade:
			if (state) {
				yield return StartCoroutine (ScaleFadeIn(ele));
			} else {
				yield return StartCoroutine (ScaleFadeOut(ele));
			}
			break;
		default:
			Debug.Log ("unknown animation" + ele.type);
			break;
		}
	}
}
