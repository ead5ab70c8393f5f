/*
 * A two-click recycle button that removes the selected item and grants one of each decree.
 */
using UnityEngine;
using UnityEngine.UI;

public class RecycleItem : MonoBehaviour {
	public bool confirming;
	public Image icon;
	void Start(){
		icon.sprite = SPDatabase.current.recycleImage;
		// Hidden while danger level is below 8 unless the unlocked flag is set.
		if(SPDatabase.current.dangerLevel<8&&!SPDatabase.current.unlocked){
			gameObject.SetActive(false);
		}
	}
	public void Clicked(){
		// First click only swaps to the confirm icon; a second click with the same item selected
		// performs the recycle.
		if(OutofLevelCanvas.current.itemToModify.item && !confirming){
			icon.sprite = SPDatabase.current.confirmImage;
			confirming=true;
		}else if(OutofLevelCanvas.current.itemToModify.item && confirming){
			SPDatabase.current.items.Remove(
				OutofLevelCanvas.current.itemToModify);
			// Called right after the removal so item links reflect the shortened list.
			ItemDatabase.current.FullRelink();
			SPDatabase.current.decreeInsight++;SPDatabase.current.decreeObedience++;
			SPDatabase.current.decreeChaos++;SPDatabase.current.decreeBetrayal++;
			OutofLevelCanvas.current.UpdateDecreeDisplay();
			confirming = false;
			icon.sprite = SPDatabase.current.recycleImage;
			GetComponentInParent<SelectPanel>().gameObject.SetActive(false);
		}
	}
	/// <summary>
	/// Drops the pending confirmation so the next click starts the two-step sequence again.
	/// </summary>
	public void CancelSelect(){
		if(confirming){
			confirming = false;
			icon.sprite = SPDatabase.current.recycleImage;
		}
	}
}
