/*
 * Plays the title-screen intro and outro as one timed chain of coroutines. Start waits for a left
 * mouse press. It then steps through shader sweeps, colour fades, menu-panel resizes and a typed
 * title, pairing each step with a one-shot sound. After that it waits for a second press, replays
 * the sweeps in reverse at half speed, and calls StartGame on SPDatabase and StartScreenRef.
 * CircleMove writes a shader float through the cached _P00 ID, and StartShift and EndShift resize
 * a RectTransform one axis at a time. The sweeps, fades and resizes use unscaled time, so they run
 * even when the time scale is zero.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class AnimationSequences : MonoBehaviour {

	/// <summary>
	/// Size pair for one menu panel: StartShift grows rect from minSize to maxSize, and EndShift
	/// shrinks it back.
	/// </summary>
	[System.Serializable]
	public class MenuImage {
		public RectTransform rect;
		public Vector2 minSize;
		public Vector2 maxSize;
	}

	public Image baseGradient;
	public Image spread00;
	public Image[] circles;
	/// <summary>
	/// Start and end shader positions for the circle at the same index. The intro sweeps P00 to P01
	/// and the outro sweeps P01 back to P00, and Start reads indices 0 to 4.
	/// </summary>
	public float[] circleP00;
	public float[] circleP01;
	public Image[] patterns;
	/// <summary>
	/// Same pairing for patterns, read at indices 0 to 3; patterns[4] is only faded in, not swept.
	/// </summary>
	public float[] patternP00;
	public float[] patternP01;
	public Image[] radiates;

	public MenuImage[] menuImages;
	public MenuAnimations hex00;
	public MenuAnimations hex01;
	public MenuAnimations hex02;
	public MenuAnimations hex03;
	public MenuAnimations line00;
	public Image rim00;
	public string title;
	public Text text;
	/// <summary>
	/// Shader property ID for _P00, set in Awake; every material float write in this class goes
	/// through it.
	/// </summary>
	int p00;
	int s00;
	/// <summary>
	/// Seconds between typed characters; it goes through WaitForSeconds, so unlike the other
	/// timings here it follows Time.timeScale.
	/// </summary>
	public float typeInterval = 0.3f;
	/// <summary>
	/// Size units per unscaled second for StartShift and EndShift; a width change of 400 at 200
	/// takes two seconds.
	/// </summary>
	public float menuSpeed = 200f;
	public AudioClip[] clips;
	public float volumn = 0.5f;
	public AudioSource aSource00;
	public AudioSource aSource01;
	public AudioSource bGM;

	void Awake () {
		p00 = Shader.PropertyToID("_P00");
		text.text = "";
	}
	IEnumerator Start () {
		// Nothing plays until the left button is held; the loop polls once per frame.
		while (!TeamUtility.IO.InputManager.GetMouseButton(0)) {
			yield return null;
		}
		aSource00.Play();
		bGM.Play();
		// Yielding on StartCoroutine makes the next step wait for this one to finish, while steps
		// started without a yield run alongside.
		yield return StartCoroutine(CircleMove(baseGradient, 0f, 3.2f, 3f));
		aSource00.PlayOneShot(clips[0], volumn);
		yield return StartCoroutine(CircleMove(spread00, 0f, 1.5f, 3f, true));
		aSource00.PlayOneShot(clips[1], volumn);
		StartCoroutine(Tywriter(text, title));
		yield return StartCoroutine(ItemFadeIn(circles[0], Color.green));
		aSource00.PlayOneShot(clips[2], volumn);
		StartCoroutine(ItemFadeIn(patterns[4], Color.green));
		// Pins the first circle's shader position to its start value once its fade-in has
		// finished.
		circles[0].material.SetFloat(p00, circleP00[0]);
		yield return StartCoroutine(CircleMove(rim00, 0.6f, -0.4f, 2f));
		aSource00.PlayOneShot(clips[3], volumn);
		hex00.StartFadeIn();
		StartCoroutine(StartShift(menuImages[0]));
		StartCoroutine(CircleMove(circles[3], circleP00[3], circleP01[3], 2f));
		yield return StartCoroutine(CircleMove(circles[4], circleP00[4], circleP01[4], 2f));
		aSource01.PlayOneShot(clips[4], volumn);
		StartCoroutine(CircleMove(patterns[0], patternP00[0], patternP01[0], 2f));
		yield return StartCoroutine(CircleMove(circles[1], circleP00[1], circleP01[1], 2f));
		aSource00.PlayOneShot(clips[5], volumn);
		yield return StartCoroutine(CircleMove(patterns[2], patternP00[2], patternP01[2], 2f));
		aSource01.PlayOneShot(clips[6], volumn);
		StartCoroutine(StartShift(menuImages[1]));
		yield return StartCoroutine(CircleMove(patterns[3], patternP00[3], patternP01[3], 2f));
		aSource00.PlayOneShot(clips[7], volumn);
		StartCoroutine(CircleMove(spread00, 0f, 1.5f, 3f, true));
		line00.StartFadeIn();
		yield return StartCoroutine(CircleMove(circles[2], circleP00[2], circleP01[2], 2f));
		aSource01.PlayOneShot(clips[8], volumn);
		yield return StartCoroutine(CircleMove(patterns[1], patternP00[1], patternP01[1], 2f));
		aSource00.PlayOneShot(clips[9], volumn);
		StartCoroutine(StartShift(menuImages[2]));
		foreach (Image r in radiates) {
			r.gameObject.SetActive(true);
		}
		hex02.StartFadeIn();
		hex03.StartFadeIn();
		// Second wait: the outro begins only on another press, while the radiates and hex02/hex03
		// stay shown.
		while (!TeamUtility.IO.InputManager.GetMouseButton(0)) {
			yield return null;
		}
		hex02.StartFadeOut();
		hex03.StartFadeOut();
		StartCoroutine(EndShift(menuImages[2]));
		aSource00.PlayOneShot(clips[9], volumn);
		// The outro runs the intro sweeps in reverse order with start and end swapped. Speed 1
		// makes each take twice as long as its intro counterpart, and turnOff hides each image
		// when it is done.
		yield return StartCoroutine(CircleMove(patterns[1], patternP01[1], patternP00[1], 1f, true));
		aSource01.PlayOneShot(clips[8], volumn);
		yield return StartCoroutine(CircleMove(circles[2], circleP01[2], circleP00[2], 1f, true));
		aSource00.PlayOneShot(clips[7], volumn);
		line00.StartFadeOut();
		yield return StartCoroutine(CircleMove(patterns[3], patternP01[3], patternP00[3], 1f, true));
		aSource01.PlayOneShot(clips[6], volumn);
		StartCoroutine(EndShift(menuImages[1]));
		yield return StartCoroutine(CircleMove(patterns[2], patternP01[2], patternP00[2], 1f, true));
		aSource00.PlayOneShot(clips[5], volumn);
		yield return StartCoroutine(CircleMove(circles[1], circleP01[1], circleP00[1], 1f, true));
		aSource01.PlayOneShot(clips[4], volumn);
		StartCoroutine(CircleMove(patterns[0], patternP01[0], patternP00[0], 1f, true));
		StartCoroutine(CircleMove(circles[3], circleP01[3], circleP00[3], 1f, true));
		yield return StartCoroutine(CircleMove(circles[4], circleP01[4], circleP00[4], 1f, true));
		aSource00.PlayOneShot(clips[3], volumn);
		foreach (Image r in radiates) {
			r.gameObject.SetActive(false);
		}

		// The handover starts only after the last outro sweep has finished.
		SPDatabase.current.StartGame();
		StartScreenRef.current.StartGame();
	}
	/// <summary>
	/// Lerps the material colour from black to colorT over about one unscaled second. Color.Lerp
	/// clamps t above 1, so the last frame lands exactly on colorT.
	/// </summary>
	IEnumerator ItemFadeIn (Image item, Color colorT) {

		item.gameObject.SetActive(true);
		
		float t = 0f;
		while (t < 1f) {
			t += Time.unscaledDeltaTime;
			item.material.color = Color.Lerp(Color.black, colorT, t);
			yield return null;
		}
	}
	/// <summary>
	/// Fades from the current material colour to black over about a second, then hides the object.
	/// </summary>
	IEnumerator ItemFadeOut (Image item) {

		float t = 0f;
		Color c = item.material.color;
		while (t < 1f) {
			t += Time.unscaledDeltaTime;
			item.material.color = Color.Lerp(c, Color.black, t);
			yield return null;
		}
		item.gameObject.SetActive(false);
	}
	/// <summary>
	/// Moves the shader float from startP to endP at speed units per unscaled second, writing it
	/// each frame. For example, 0 to 3.2 at speed 3 takes about 1.07 seconds. MoveTowards never
	/// overshoots, so the Approximately check ends the loop; when startP already equals endP,
	/// nothing is written.
	/// </summary>
	IEnumerator CircleMove (Image circle, float startP, float endP, float speed = 2, bool turnOff = false) {
		circle.gameObject.SetActive(true);

		float position = startP;
		while (!Mathf.Approximately(position, endP)) {
			position = Mathf.MoveTowards(position, endP, Time.unscaledDeltaTime * speed);
			circle.material.SetFloat(p00, position);
			yield return null;
		}
		if (turnOff) {
			circle.gameObject.SetActive(false);
		}
	}
	/// <summary>
	/// Resets the panel to minSize, grows the width to maxSize.x, and only then grows the height,
	/// all at menuSpeed.
	/// </summary>
	IEnumerator StartShift (MenuImage image) {
		image.rect.gameObject.SetActive(true);

		image.rect.sizeDelta = image.minSize;
		while (!Mathf.Approximately(image.rect.sizeDelta.x, image.maxSize.x)) {
			image.rect.sizeDelta = new Vector2(Mathf.MoveTowards(image.rect.sizeDelta.x, image.maxSize.x, Time.unscaledDeltaTime * menuSpeed), image.rect.sizeDelta.y);
			yield return null;
		}
		while (!Mathf.Approximately(image.rect.sizeDelta.y, image.maxSize.y)) {
			image.rect.sizeDelta = new Vector2(image.rect.sizeDelta.x, Mathf.MoveTowards(image.rect.sizeDelta.y, image.maxSize.y, Time.unscaledDeltaTime * menuSpeed));
			yield return null;
		}
	}
	/// <summary>
	/// Jumps to maxSize and shrinks the height first, then the width, which is the reverse of
	/// StartShift's order; finally it hides the panel.
	/// </summary>
	IEnumerator EndShift (MenuImage image) {
		
		image.rect.sizeDelta = image.maxSize;
		while (!Mathf.Approximately(image.rect.sizeDelta.y, image.minSize.y)) {
			image.rect.sizeDelta = new Vector2(image.rect.sizeDelta.x, Mathf.MoveTowards(image.rect.sizeDelta.y, image.minSize.y, Time.unscaledDeltaTime * menuSpeed));
			yield return null;
		}
		while (!Mathf.Approximately(image.rect.sizeDelta.x, image.minSize.x)) {
			image.rect.sizeDelta = new Vector2(Mathf.MoveTowards(image.rect.sizeDelta.x, image.minSize.x, Time.unscaledDeltaTime * menuSpeed), image.rect.sizeDelta.y);
			yield return null;
		}
		image.rect.gameObject.SetActive(false);
	}
	/// <summary>
	/// Appends one character per typeInterval to whatever the text already holds; Awake clears it,
	/// so the title starts empty.
	/// </summary>
	IEnumerator Tywriter (Text textT, string chars) {
		textT.gameObject.SetActive(true);
		
		foreach (char letter in chars)
		{
			textT.text += letter;
			yield return new WaitForSeconds(typeInterval);
		}
	}
}
