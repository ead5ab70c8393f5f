/*
 * Intro-mission trigger. On the player's entry, it starts dialogue 26, updates the Kill_X_Stations
 * objective and destroys itself.
 */
using UnityEngine;

public class IntroTrigger2 : MonoBehaviour
{
	void Awake () {
		if(SPDatabase.current.currentMission != CampainMission.Intro_Mission){
			Destroy(gameObject);
		}
	}
	void OnTriggerEnter(Collider other){
		if(other.CompareTag(Def_Tags.Player)){
			DialogueSystem.current.StartDialoge(26);
			DialogueSystem.current.ObjectiveUpdate(WinCondition.Kill_X_Stations);
			Destroy(gameObject);
		}
	}
}
