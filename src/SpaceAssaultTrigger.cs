/*
 * Kept only in the space assault mission. When the player leaves its volume, it starts dialogue
 * 23, sets OtherPlay.current.initiated, refreshes the Escort objective and removes itself.
 */
using UnityEngine;

public class SpaceAssaultTrigger : MonoBehaviour
{
	void Awake(){
		if(SPDatabase.current.currentMission != CampainMission.Space_AssaultMission){
			Destroy(gameObject);
		}
	}
	void OnTriggerExit(Collider other){
		if(other.CompareTag(Def_Tags.Player)){
			DialogueSystem.current.StartDialoge(23);
			OtherPlay.current.initiated = true;
			DialogueSystem.current.ObjectiveUpdate(WinCondition.Escort);
			Destroy(gameObject);
		}
	}
}
