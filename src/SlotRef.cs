/*
 * Finds the InventSlot on this object or its children once, in Awake, and exposes it to other
 * code.
 */
using UnityEngine;

public class SlotRef : MonoBehaviour {
	public InventSlot slot;
	void Awake (){
		slot = GetComponentInChildren<InventSlot> ();
	}
}
