/*
 * Progress-reset button, shown only from player level 7 or when unlocked. The first click arms it
 * with the confirm sprite, and the second calls ResetProgress.
 */
using UnityEngine;
using UnityEngine.UI;

#pragma warning disable 0649

public class ResetButton : MonoBehaviour {

	bool confirming;

	public Image thisImage;

	Sprite thisSprite;


	void Awake()
	{
		thisSprite = thisImage.sprite;

		if(SPDatabase.current.playerLevel < 7 && !SPDatabase.current.unlocked)
			gameObject.SetActive(false);

	}



	public void Clicked()
	{
		if(!confirming)
		{
			thisImage.sprite = SPDatabase.current.confirmImage;
			confirming = true;
		}
		else
		{
			SPDatabase.current.ResetProgress();
	

		}
	}

	/// <summary>
	/// Restores the saved original sprite and disarms a pending reset.
	/// </summary>
	public void CancelSelect()
	{
		if(confirming)
		{
			confirming = false;
			thisImage.sprite = thisSprite;
		}
	}

}
