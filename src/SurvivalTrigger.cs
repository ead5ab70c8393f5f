/*
 * Kept whenever a campaign mission is running. When the player leaves its volume, it sets
 * OtherPlay.current.initiated and starts SurvivalMission on AI, so the coroutine outlives this
 * trigger's removal.
 */
using UnityEngine;

public class SurvivalTrigger : MonoBehaviour
{
	void Awake(){
		if(SPDatabase.current.currentMission == CampainMission.None){
			Destroy(gameObject);
		}
	}
	void OnTriggerExit(Collider other){
		if(other.CompareTag(Def_Tags.Player)){
			OtherPlay.current.initiated = true;
			AI.current.StartCoroutine(AI.current.SurvivalMission());
			Destroy(gameObject);
		}
	}
}
