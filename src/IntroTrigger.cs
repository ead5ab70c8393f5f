/*
 * Kept whenever a campaign mission is running. When the player leaves its volume, it sets
 * OtherPlay.current.initiated and removes itself.
 */
using UnityEngine;

public class IntroTrigger : MonoBehaviour
{
	void Awake () {
		if(SPDatabase.current.currentMission == CampainMission.None){
			Destroy(gameObject);
		}
	}
	void OnTriggerExit(Collider other){
		if(other.CompareTag(Def_Tags.Player)){
			OtherPlay.current.initiated = true;
			Destroy(gameObject);
		}
	}
}
