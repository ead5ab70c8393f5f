/*
 * A one-shot collection zone that is kept only in the space mission or when mission preset 2 is
 * on. Each surviving zone adds itself to DialogueSystem's zone count in Start. The player's first
 * touch raises the collected count, powers up the defender AI, and posts dialogue and objective
 * updates that depend on how many zones remain.
 */
using UnityEngine;

public class CollectZone : MonoBehaviour
{
	/// <summary>
	/// Stops a second touch from counting again before Destroy takes effect at the end of the
	/// frame.
	/// </summary>
	bool collected;
	void Awake () {
		if(!GameManager.current.missionPresets[2] && SPDatabase.current.currentMission != CampainMission.Space_Mission){
			Destroy(gameObject);
		}
	}
	void Start(){
		DialogueSystem.current.collectZoneCount += 1;
	}
	void OnTriggerEnter (Collider other) {
		if(other.CompareTag(Def_Tags.Player) && !collected){
			AI.current.initiated = true;
			AI.current.DefenderPowerUp(1f);
			DialogueSystem.current.collectedZone += 1;
			// Runs while two or more zones are still uncollected: with 5 zones, collectedZone
			// values 1 to 3 pass 'collectedZone < 4'.
			if(SPDatabase.current.currentMission == CampainMission.Space_Mission && DialogueSystem.current.collectedZone < DialogueSystem.current.collectZoneCount -1){
				DialogueSystem.current.StartDialoge(11);
				DialogueSystem.current.ObjectiveUpdate(WinCondition.Escort);
			}
			// Second-to-last zone: with 5 zones, this runs when collectedZone reaches 4 and sets
			// win condition 4.
			if(DialogueSystem.current.collectedZone == DialogueSystem.current.collectZoneCount -1){
				DialogueSystem.current.currentWinCondition[4] = true;
				if(SPDatabase.current.currentMission == CampainMission.Space_Mission){
					DialogueSystem.current.StartDialoge(12);
				}
				DialogueSystem.current.ObjectiveUpdate(WinCondition.Escort);
			}
			// Last zone: sets win condition 4 again plus badge 9, and picks dialogue 38 in the
			// space mission or 39 otherwise.
			if(DialogueSystem.current.collectedZone == DialogueSystem.current.collectZoneCount){
				DialogueSystem.current.currentWinCondition[4] = true;
				GameManager.current.badges[9] = true;
				if(SPDatabase.current.currentMission == CampainMission.Space_Mission){
					DialogueSystem.current.StartDialoge(38);
				}
				else{
					DialogueSystem.current.StartDialoge(39);
				}
				DialogueSystem.current.ObjectiveUpdate(WinCondition.Escort);
			}
			collected = true;
			Destroy(gameObject);
		}
	}
}
