using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Returns to the main menu on a second click, using the same confirm-icon pattern with a sprite
/// set in the Inspector. It then restores normal time, clears the paused flag, shows the loading
/// image and loads scene 1.
/// </summary>
public class QuitToMenu : MonoBehaviour 
{
	bool confirming = false;
	public Image icon;
	public Sprite iconSprite;

	public void Clicked ()
	{
		if (!confirming) {
			icon.sprite = SPDatabase.current.confirmImage;
			confirming = true;
		} else {
			ToMainScreen ();
		}
	}

	public void CancelSelect ()
	{
		if (confirming) {
			confirming = false;
			icon.sprite = iconSprite;
		}
	}

	void ToMainScreen ()
	{
		// Time.timeScale carries over when a scene loads, so it is reset here to stop the menu
		// from starting frozen.
		Time.timeScale = 1f;
		GameManager.paused = false;
		SPDatabase.current.generateLoot = false;
		ReferenceKeeper.current.loadingScreen.LoadImage (true);
		Application.LoadLevel (1);
	}

	public void MouseOver ()
	{

	}
}
