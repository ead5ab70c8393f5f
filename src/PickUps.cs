/*
 * A collectible decree token. SetPickUp chooses its icon and colour by the type's integer value,
 * then activates it. The player collects it by walking in, or by already being within 3 units on
 * the unit mask when it is enabled. Collecting adds the amount to the matching decree counter,
 * refreshes the pickup panel, shows a floating label, plays the pickup sound and destroys the
 * token.
 */
using UnityEngine;

public class PickUps : MonoBehaviour
{
	public PickUpTypes pickUp;
	public Renderer rend;
	public Texture2D[] icons;
	public Color[] iconColors;
	public int amount = 1;
	string indicator;
	void OnTriggerEnter(Collider other){
		if(other.CompareTag(Def_Tags.Player)){
			PickedUp();
		}
	}
	public void SetPickUp (PickUpTypes type, int amoun = 1) {
		amount = amoun;
		// icons and iconColors need an entry at each type's integer value, or indexing throws.
		rend.material.mainTexture = icons[(int)type];
		rend.material.color = iconColors[(int)type];
		pickUp = type;
		gameObject.SetActive(true);
	}
	void OnEnable(){
		Collider[] cols = Physics.OverlapSphere(transform.position, 3f, GameManager.unitMask);
		foreach(Collider col in cols){
			if(col.CompareTag(Def_Tags.Player)){
				PickedUp();
				break;
			}
		}
	}
	void PickedUp () {
		// The counter is raised before the label is chosen, so even the default case adds the
		// amount.
		SPDatabase.current.decreesPickUp[(int)pickUp] += amount;
		ReferenceKeeper.current.pickUpPanel.UpdatePickUp();
		switch (pickUp)
		{
			case PickUpTypes.Decree_Insight:
				indicator = "Decree of Insight +" + amount;
				break;
			case PickUpTypes.Decree_Betrayal:
				indicator = "Decree of Betrayal +" + amount;
				break;
			case PickUpTypes.Decree_Obedience:
				indicator = "Decree of Obedience +" + amount;
				break;
			case PickUpTypes.Decree_Chaos:
				indicator = "Decree of Chaos +" + amount;
				break;
			// Any type without a case still counts but shows a placeholder label.
			default:
				indicator = "??Error??";
				break;
		}
		GameObjectList.current.SetFloatingText(indicator, transform.position);
		GameObjectList.current.audioP.PlayOneShot(GameObjectList.current.pickUpSound);
		Destroy(gameObject);
	}
}
