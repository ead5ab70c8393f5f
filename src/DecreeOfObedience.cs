/*
 * Runs the obedience decree button on the same two-click pattern: the first click shows the
 * confirm image, and the second calls DecreeObedience. The call goes to ItemDatabase for the
 * selected item, or to MissionManager for the selected mission in map mode. CancelSelect, which
 * OnDisable also calls, restores the obedience icon and hides the small tooltip.
 */
using UnityEngine;
using UnityEngine.UI;

public class DecreeOfObedience : MonoBehaviour 
{
	public bool confirming;
	public Image icon;
	public ToolTip toolTipScript;
	public MapToolTip mapToolTip;

	// Use this for initialization
	void Start () 
	{
		icon.sprite = SPDatabase.current.obedience;
	}
	
	public void Clicked()
	{
		if(!OutofLevelCanvas.current.isMap)
		{
			// Without an item in itemToModify, neither branch runs and the click is ignored.
			if(OutofLevelCanvas.current.itemToModify.item && confirming == false)
			{
				icon.sprite = SPDatabase.current.confirmImage;
				confirming = true;
			}
			else
			if(OutofLevelCanvas.current.itemToModify.item && confirming == true)
			{
				ItemDatabase.current.DecreeObedience(OutofLevelCanvas.current.itemToModify);
				confirming = false;
				icon.sprite = SPDatabase.current.obedience;
			}
		}
		else
		{
			// No selection is checked on the map side; mapToModify goes through unchecked.
			if(confirming == false)
			{
				icon.sprite = SPDatabase.current.confirmImage;
				confirming = true;
			}
			else
			if(confirming == true)
			{
				MissionManager.current.DecreeObedience(OutofLevelCanvas.current.mapToModify);
				confirming = false;
				icon.sprite = SPDatabase.current.obedience;
			}
		}
	}
	
	public void CancelSelect()
	{
		if(confirming == true)
		{
			confirming = false;
			icon.sprite = SPDatabase.current.obedience;
		}
		OutofLevelCanvas.current.smallTooltip.gameObject.SetActive(false);			
	}
	
	public void ActivateTooltip()
	{
		// The tooltip text follows the same item-or-map split as Clicked.
		if(!OutofLevelCanvas.current.isMap)
		{
			OutofLevelCanvas.current.smallTooltip.SetResourceTip("Decree of Obedience", "Randomize all positive attributes, attributes' tier remain unaffected", transform);
		}
		else
		{
			OutofLevelCanvas.current.smallTooltip.SetResourceTip("Decree of Obedience", "Randomize objectives and rewards, increase threat level", transform);
		}
	}
		
	void OnDisable()
	{
		CancelSelect();
	}
	
}
