using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Quits the game on a second click. The first click swaps the icon to the confirm image, the
/// second saves the database and quits, and CancelSelect restores the icon and resets the
/// confirmation.
/// </summary>
public class QuitButton : MonoBehaviour 
{
	bool confirming = false;
	public Image icon;
	Sprite iconSprite;

	void Awake ()
	{
		Destroy (this.gameObject);
		// Stores the starting sprite so CancelSelect can put it back.
		iconSprite = icon.sprite;
	}

	public void Clicked ()
	{
		if (!confirming) {
			icon.sprite = SPDatabase.current.confirmImage;
			confirming = true;
		} else {
			SPDatabase.current.Save ();
			Application.Quit ();
		}
	}

	public void CancelSelect ()
	{
		if (confirming) {
			confirming = false;
			icon.sprite = iconSprite;
		}
	}
}
