/*
 * Serializable pairing of an effect GameObject with the ItemTypes value it belongs to.
 */
using UnityEngine;

[System.Serializable]
public class AbilityEffects {

	public GameObject abilityEffect;
	public ItemTypes abilityName;

}
