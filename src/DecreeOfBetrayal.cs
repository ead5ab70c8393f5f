/*
 * Decree button that needs two clicks: the first shows a confirm icon, and the second applies
 * Betrayal to the selected item, or to the map in map mode.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class DecreeOfBetrayal : MonoBehaviour
{
	public ToolTip toolTipScript;
	public MapToolTip mapToolTip;
	public bool confirming;
	
	public Image icon;
	
	// Use this for initialization
	void Start()
	{
		icon.sprite = SPDatabase.current.betray;
	}
	
	public void Clicked()
	{
		if(!OutofLevelCanvas.current.isMap)
		{
			// In item mode, clicks do nothing unless an item is selected.
			if(OutofLevelCanvas.current.itemToModify.item && !confirming)
			{
				icon.sprite = SPDatabase.current.confirmImage;
				confirming = true;
			}
			else if(OutofLevelCanvas.current.itemToModify.item && confirming)
			{
				ItemDatabase.current.DecreeBetrayal(OutofLevelCanvas.current.itemToModify);
				confirming = false;
				icon.sprite = SPDatabase.current.betray;
			}
			else
			{
				return;
			}
		}
		else
		{
			// In map mode no selection check is made, so confirming always applies the decree to
			// mapToModify.
			if(!confirming)
			{
				icon.sprite = SPDatabase.current.confirmImage;
				confirming = true;
			}
			else if(confirming)
			{
				MissionManager.current.DecreeBetrayal(OutofLevelCanvas.current.mapToModify);
				confirming = false;
				icon.sprite = SPDatabase.current.betray;
			}			
		}
	}
	
	/// <summary>
	/// Clears a pending confirmation and hides the small tooltip; OnDisable calls it so the confirm
	/// state never survives the button being hidden.
	/// </summary>
	public void CancelSelect()
	{
		if(confirming)
		{
			confirming = false;
			icon.sprite = SPDatabase.current.betray;
		}
		OutofLevelCanvas.current.smallTooltip.gameObject.SetActive(false);
	}
	
	public void ActivateTooltip()
	{
		// The tooltip text depends on whether map mode is active.
		if(!OutofLevelCanvas.current.isMap)
		{
			OutofLevelCanvas.current.smallTooltip.SetResourceTip("Decree of Betrayal", 
			"Randomize all negative attributes, attributes' tier remain unaffected", transform);
		}
		else
		{
			OutofLevelCanvas.current.smallTooltip.SetResourceTip("Decree of Betrayal", 
			"Randomize enemies, increase threat level", transform);
		}
	}
	
	private void OnDisable()
	{
		CancelSelect();
	}
}
