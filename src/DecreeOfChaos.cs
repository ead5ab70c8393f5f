/*
 * Decree button that applies Chaos to the selected item after a second, confirming click.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class DecreeOfChaos : MonoBehaviour
{
	public ToolTip toolTipScript;
	public bool confirming;
	
	public Image icon;
	
	// Use this for initialization
	void Start()
	{
		icon.sprite = SPDatabase.current.chaos;
	}
	
	public void Clicked()
	{
		// Only item mode is handled, so in map mode clicks do nothing.
		if(!OutofLevelCanvas.current.isMap)
		{
			if(OutofLevelCanvas.current.itemToModify.item && !confirming)
			{
				icon.sprite = SPDatabase.current.confirmImage;
				confirming = true;
			}
			else if(OutofLevelCanvas.current.itemToModify.item && confirming)
			{
				ItemDatabase.current.DecressChaos(OutofLevelCanvas.current.itemToModify);
				confirming = false;
				icon.sprite = SPDatabase.current.chaos;
			}
			else
			{
				return;
			}
		}
	}
	
	/// <summary>
	/// Resets the confirm icon and hides the tooltip; OnDisable calls this so a half-finished
	/// confirmation is dropped.
	/// </summary>
	public void CancelSelect()
	{
		if(confirming)
		{
			confirming = false;
			icon.sprite = SPDatabase.current.chaos;
		}
		OutofLevelCanvas.current.smallTooltip.gameObject.SetActive(false);
	}
	
	public void ActivateTooltip()
	{
		OutofLevelCanvas.current.smallTooltip.SetResourceTip("Decree of Chaos", 
		"Randomize tier of a pair of attributes", transform);
	}
	
	private void OnDisable()
	{
		CancelSelect();
	}
}
