/*
 * Kept only in the sand obelisk mission. When the player leaves its volume, it starts dialogue 13,
 * sets OtherPlay.current.initiated, refreshes the Escort objective and removes itself.
 */
using UnityEngine;

public class SandObeliskTrigger : MonoBehaviour
{
	void Awake(){
		if(SPDatabase.current.currentMission != CampainMission.Sand_Oblisk_Mission){
			Destroy(gameObject);
		}
	}
	void OnTriggerExit(Collider other){
		if(other.CompareTag(Def_Tags.Player)){
			DialogueSystem.current.StartDialoge(13);
			OtherPlay.current.initiated = true;
			DialogueSystem.current.ObjectiveUpdate(WinCondition.Escort);
			Destroy(gameObject);
		}
	}
}
