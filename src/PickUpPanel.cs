/*
 * Pops up a panel that shows either the collected decree counts for five seconds or a completed
 * objective for ten, then hides. Update fades the panel by setting CanvasGroup alpha to the time
 * left.
 */
using UnityEngine;
using UnityEngine.UI;

public class PickUpPanel : MonoBehaviour 
{
	public Text[] textBox;
	public Text title, textBody;
	public GameObject pickUpGroup;
	public CanvasGroup canvasGroup;
	private float timer;
	private bool obj;

	public void UpdatePickUp ()
	{
		gameObject.SetActive (true);
		pickUpGroup.SetActive (true);
		textBody.gameObject.SetActive (false);
		timer = 5f;
		title.text = "Resource Collected";
		textBox [0].text = "Decree of Insight: " + SPDatabase.current.decreesPickUp [0].ToString ();
		// Box i shows decreesPickUp[i]; boxes 1 to 3 begin with a newline.
		textBox [2].text = "\nDecree of Obedience: " + SPDatabase.current.decreesPickUp [2].ToString ();
		textBox [1].text = "\nDecree of Betrayal: " + SPDatabase.current.decreesPickUp [1].ToString ();
		textBox [3].text = "\nDecree of Chaos: " + SPDatabase.current.decreesPickUp [3].ToString ();
	}

	public void UpdateObjective (string content)
	{
		// The obj flag is never cleared here, so only the first objective completion is shown. A
		// later pick-up still replaces that display.
		if (!obj) {
			gameObject.SetActive (true);
			textBody.gameObject.SetActive (true);
			pickUpGroup.SetActive (false);
			timer = 10f;
			title.text = "Main Objective Completed";
			textBody.text = content;
			obj = true;
		}
	}

	void Update ()
	{
		if (timer > 0f) {
			timer -= Time.deltaTime;
			// Alpha follows the time left, so the panel stays opaque until the last second and
			// then fades out.
			canvasGroup.alpha = timer;
		} else {
			gameObject.SetActive (false);
		}
	}
}
