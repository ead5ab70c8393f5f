/*
 * Two-step reset button. The first click swaps in the confirm sprite and the second calls
 * FullClear. CancelSelect restores the original sprite.
 */
using UnityEngine;
using UnityEngine.UI;

public class FullWipe : MonoBehaviour {

	bool confirming = false;

	public Image thisImage;
	Sprite thisSprite;

	void Awake(){
		thisSprite = thisImage.sprite;
	}

	public void Clicked(){
		if(!confirming){
			thisImage.sprite = SPDatabase.current.confirmImage;
			confirming = true;
		}else{
			SPDatabase.current.FullClear();
		}
	}

	public void CancelSelect(){
		if(confirming){
			confirming = false;
			thisImage.sprite = thisSprite;
		}
	}
}
