/*
 * Spends a recall charge to send the mobile base to the location selected on the full map, using a
 * two-click confirm. The first click swaps in a confirm sprite. The second starts a 15-second
 * recall, decrements the charges and closes the map panel. Disabling the object cancels a pending
 * confirmation.
 */
using UnityEngine;
using UnityEngine.UI;

public class RecallButton : MonoBehaviour
{
	public Image thisImage;
	public Text number;

	Sprite thisSprite;
	bool confirming;

	bool reactivated;

	private void Awake()
	{
		thisSprite = thisImage.sprite;
	}
	
	private void OnEnable()
	{	
		// Skipped on the first enable, when Start sets the count; later enables refresh it here
		// because Start runs only once.
		if(reactivated)
			number.text = DialogueSystem.current.recallCharges.ToString();
	}
	// Use this for initialization
	void Start () {
		number.text = DialogueSystem.current.recallCharges.ToString();
	}
	
	public void Clicked()
	{
		// Checked before the confirm step, so with zero charges the button never enters
		// confirming.
		if (DialogueSystem.current.recallCharges < 1)
		{
			string info = "Insufficient recall charges";
			ErrorText.current.ShowError(info);
			return;
		}
		if(!confirming)
		{
			thisImage.sprite = SPDatabase.current.confirmImage;
			confirming = true;
		}
		else
		{
			GameObjectList.current.recall.StartRecall(15f, FullMapSelectPanel.current.selected.self.position);
			DialogueSystem.current.recallCharges--;
			number.text = DialogueSystem.current.recallCharges.ToString();
			ReferenceKeeper.current.notice.NoticeText("Initiating Recall", Color.green);
			CamRootRotate.current.SetView(MobileBase.current.self.position);
			FullMapSelectPanel.current.gameObject.SetActive(false);

		}
	}

	public void CancelSelect()
	{
		if(confirming)
		{
			confirming = false;
			thisImage.sprite = thisSprite;
		}
	}
	
	public void MouseOverDescriptions()
	{
		string info1 = "Reccall";
		
		string info2 = "After a delay, teleport commander unit near this location"
		+'\n'+DialogueSystem.current.recallCharges.ToString()
		+" charges left";

		ReferenceKeeper.current.objPanel.SetMenu(info1, info2) ;
	}
	
	public void MouseOverCancel()
	{
	}

	private void OnDisable()
	{
		CancelSelect();
		MouseOverCancel();
		reactivated = true;
	}

}
