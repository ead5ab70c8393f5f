/*
 * Fades a material's color in from black to targetC, or out to black, at rates that do not depend
 * on Time.timeScale, and hides the object when fading out ends.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Handles Menu animations.
/// </summary>
public class MenuAnimations : MonoBehaviour 
{
	public Material mat; 
	protected int count = 0;
	protected int[] ps;
	protected float[] speeds;
	protected float[] locs;
	protected float[] timers;
	protected float[] destinations;
	public Color targetC;
	protected float fadeInSpeed = 1f, fadeOutSpeed = 1f;

	/// <summary>
	/// Start fading in.
	/// </summary>
	public void StartFadeIn ()
	{
		gameObject.SetActive (true);
		// Activating first is required, because a coroutine cannot be started on an inactive
		// GameObject.
		StartCoroutine (FadeIn ());
	}

	IEnumerator FadeIn ()
	{
		mat.color = Color.black;
		float t = 0f;
		while (t < 1f)
		{
			mat.color = Color.Lerp (Color.black, targetC, t);
			// Unscaled time keeps the fade running while the game is paused with timeScale 0; at
			// fadeInSpeed 1 it takes one second.
			t += Time.unscaledDeltaTime * fadeInSpeed;
			yield return null;
		}
	}

	/// <summary>
	/// Start fading out.
	/// </summary>
	public void StartFadeOut ()
	{
		StartCoroutine (FadeOut ());
	}

	IEnumerator FadeOut ()
	{
		float t = 1f;
		while (t > 0f)
		{
			mat.color = Color.Lerp (Color.black, targetC, t);
			t -=  Time.unscaledDeltaTime  * fadeOutSpeed;
			yield return null;
		}
		gameObject.SetActive (false);
	}
}
