/*
 * Singleton dialogue box that hides itself on load and sizes itself from the big-dialogue player
 * setting; ShiftSize can be called again after that setting changes.
 */
using UnityEngine;
using UnityEngine.UI;

public class DialogueWindow : MonoBehaviour {
	public static DialogueWindow current;

	public Text dialogueText;
	public GameObject leftIcon;
	public GameObject rightIcon;
	public Image leftImage;
	public Image rightImage;

	CanvasGroup canvasGroup;

	void Awake(){
		// current is set before the window deactivates, so other code can reach it while it is
		// hidden.
		current = this;
		canvasGroup = GetComponent<CanvasGroup>();

		gameObject.SetActive(false);
		ShiftSize();
	}

	void OnEnable(){
		// Every activation starts fully opaque.
		canvasGroup.alpha = 1;
	}

	public void ShiftSize(){
		// Big mode gives a 450 by 150 box with 17-point text; otherwise the box is 300 by 100 with
		// 11-point text.
		if(SPDatabase.current.playerSetting.bigDialodge){
			GetComponent<RectTransform>().sizeDelta = new Vector2(450, 150);
			dialogueText.fontSize = 17;
		}else{
			GetComponent<RectTransform>().sizeDelta = new Vector2(300, 100);
			dialogueText.fontSize = 11;
		}
	}
}
