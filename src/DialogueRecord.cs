/*
 * Fills one log entry from a Dialogues value: the icon goes to the left or right image, and the
 * text is tinted with its faction colour.
 */
using UnityEngine;
using UnityEngine.UI;

public class DialogueRecord : MonoBehaviour {

	public Image imageLeft;
	public Image imageRight;
	public Text text;

	public void SetRecord(Dialogues dialog){
		// Slot 0 uses the left image; any other slot value uses the right one.
		if((int)dialog.iconSlot == 0){
			imageLeft.enabled = true;
			imageLeft.sprite = dialog.icon;
		}else{
			imageRight.enabled = true;
			imageRight.sprite = dialog.icon;
		}
		text.text = dialog.dialogue;
		// colorPreset is used as an index, so it must be within the range of factionTextColor.
		text.color = DialogueSystem.current.factionTextColor[(int)dialog.colorPreset];
	}

}
