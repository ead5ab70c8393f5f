/*
 * Handles a two-click button that applies the insight decree to the selected item, or to the
 * selected mission when the out-of-level canvas is in map mode. The first click swaps the icon to
 * the confirm image and sets confirming. The second click applies the decree and restores the
 * insight icon. Cancelling or disabling clears a pending confirmation and hides the small tooltip.
 */
using UnityEngine;
using UnityEngine.UI;

public class DecreeOfInsight : MonoBehaviour 
{
	public bool confirming;
	public Image icon;
	public ToolTip toolTipScript;
	public MapToolTip mapToolTip;

	// Use this for initialization
	void Start () 
	{
		icon.sprite = SPDatabase.current.insight;
	}
	
	public void Clicked()
	{
		if(!OutofLevelCanvas.current.isMap)
		{
			// Item mode needs an item in itemToModify; with none, clicks do nothing and confirming
			// keeps its value.
			if(OutofLevelCanvas.current.itemToModify.item && confirming == false)
			{
				icon.sprite = SPDatabase.current.confirmImage;
				confirming = true;
			}
			else
			if(OutofLevelCanvas.current.itemToModify.item && confirming == true)
			{
				ItemDatabase.current.DecreeInsight(OutofLevelCanvas.current.itemToModify);
				confirming = false;
				icon.sprite = SPDatabase.current.insight;
			}
		}
		else
		{
			// Map mode has no selection check, so mapToModify is passed as it stands.
			if(confirming == false)
			{
				icon.sprite = SPDatabase.current.confirmImage;
				confirming = true;
			}
			else
			if(confirming == true)
			{
				MissionManager.current.DecreeInsight(OutofLevelCanvas.current.mapToModify);
				confirming = false;
				icon.sprite = SPDatabase.current.insight;
			}
		}
	}
	
	public void CancelSelect()
	{
		if(confirming == true)
		{
			confirming = false;
			icon.sprite = SPDatabase.current.insight;
		}
		OutofLevelCanvas.current.smallTooltip.gameObject.SetActive(false);			
	}
	
	public void ActivateTooltip()
	{
		if(!OutofLevelCanvas.current.isMap)
		{
        	OutofLevelCanvas.current.smallTooltip.SetResourceTip("Decree of Insight", "Unleash item's potential\nUpgrade item tier and add a pair of attributes, one positive and one negative", transform);			
		}
		else
		{
			OutofLevelCanvas.current.smallTooltip.SetResourceTip("Decree of Insight", "Upgrade mission for better rewards and challenge, increases threat level", transform);
		}
	}
	
	/// <summary>
	/// Disabling the button drops any pending confirmation, so a later single click cannot apply
	/// the decree.
	/// </summary>
	void OnDisable()
	{
		CancelSelect();
	}
	
}
