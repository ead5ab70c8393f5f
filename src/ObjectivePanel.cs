/*
 * Shows the main objective box. SetMenu sets the text, grows the panel, scrolls the content and
 * reveals the heading one character at a time behind random hex. After the content has rolled
 * once, OneRollDone starts a countdown in Update, and when it runs out the panel shrinks away.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
/// <summary>
/// Handles the main mission hint box.
/// </summary>
public class ObjectivePanel : MenuModule 
{
	public Text title;
	public GameObject toolTipPanel;
	public Image[] toolIcon;
	public Text[] toolText;
	public Text objText;
	private bool countTrigger;
	private float timer;
	private int maxLength, revealCount;
	private const float scrambleDuration = 3f;
	private float charInterval;

	public void SetMenu (string heading, string content)
	{
		objText.text = content;
		countTrigger = false;
		// Update counts this down only after the first complete roll; the panel then closes 10
		// seconds later.
		timer = 10f;
		revealCount = 0;
		gameObject.SetActive (true);
		StopAllCoroutines ();
		// If a parent is inactive, coroutines cannot start, so the heading is set directly with no
		// animation.
		if (gameObject.activeInHierarchy) {
			StartCoroutine (StartShift ());
			StartCoroutine (RollContent ());
			StartCoroutine (TextChange (heading, title));
		} else {
			title.text = heading;
		}
	}

	void Update ()
	{
		if (countTrigger) {
			timer -= Time.deltaTime;
			if (timer < 0f) {
				StartCoroutine (EndShift ());
				countTrigger = false;
				// A large value that keeps the countdown idle until SetMenu sets it again.
				timer = 500f;
			}
		}
	}

	void Start ()
	{
		StartCoroutine (StartShift ());
		StartCoroutine (RollContent ());
	}

	public void EndMenu ()
	{
		StopAllCoroutines ();
		StartCoroutine (EndShift ());
		countTrigger = false;
		timer = 500f;
	}

	protected override void OneRollDone ()
	{
		countTrigger = true;
	}

	IEnumerator TextChange (string origin, Text target)
	{
		maxLength = origin.Length;
		// The whole heading is revealed in three seconds: a five-character heading reveals one
		// character every 0.6 s. An empty heading skips the loop and is set at once.
		charInterval = scrambleDuration / (float)maxLength;
		StartCoroutine (CountChange ());
		// CountChange moves one character from the random part to the revealed part at each step,
		// so revealCount plus maxLength always equals the heading length.
		while (maxLength > 0) {
			string construct = string.Empty;
			if (revealCount > origin.Length) {
				construct += origin;
			} else {
				// Revealed prefix plus random hex to pad to full length; GUIDs are joined as
				// needed so headings of any length are padded.
				construct += origin.Substring (0, revealCount) + RandomHex (maxLength);
			}
			target.text = construct;
			yield return null;
		}
		target.text = origin;
	}

	private static string RandomHex (int length)
	{
		string hex = string.Empty;
		// Each GUID in "n" format adds 32 hex characters, so a 40-character pad needs two GUIDs
		// and is then cut to length.
		while (hex.Length < length) {
			hex += System.Guid.NewGuid ().ToString ("n");
		}
		return hex.Substring (0, length);
	}

	IEnumerator CountChange ()
	{
		float t = 0f;
		while (maxLength > 0) {
			t += Time.unscaledDeltaTime;
			if (t > charInterval) {
				revealCount ++;
				maxLength --;
				t = 0f;
			}
			yield return null;
		}
	}
}
