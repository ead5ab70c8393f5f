/*
 * Kept only in Sand_CAH_Mission. When the player leaves its volume, it sets
 * OtherPlay.current.initiated, refreshes the Escort objective and removes itself.
 */
using UnityEngine;

public class SandCAHTrigger : MonoBehaviour
{
	void Awake(){
		if(SPDatabase.current.currentMission != CampainMission.Sand_CAH_Mission){
			Destroy(gameObject);
		}
	}
	void OnTriggerExit(Collider other){
		if(other.CompareTag(Def_Tags.Player)){
			OtherPlay.current.initiated = true;
			DialogueSystem.current.ObjectiveUpdate(WinCondition.Escort);
			Destroy(gameObject);
		}
	}
}
