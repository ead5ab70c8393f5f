/*
 * Kept whenever a campaign mission is running. When the player leaves its volume, it queues a
 * BasicFortress for Human at MobileBase's position and powers up the defender AI by 20.
 */
using UnityEngine;

public class SuperUnitTrigger : MonoBehaviour
{
	void Awake(){
		if(SPDatabase.current.currentMission == CampainMission.None){
			Destroy(gameObject);
		}
	}
	void OnTriggerExit(Collider other){
		if(other.CompareTag(Def_Tags.Player)){
			OtherPlay.current.initiated = true;
			WorldObject temp = Human.current.AddUnitWithDelay(ItemTypes.BasicFortress, MobileBase.current.self.position, 10);
			// Replaces the fortress's flag array with a fresh 65-entry one. All entries are false
			// except NeedToBeBuilt, so any earlier flags are lost.
			temp.baseBool = new bool[65];
			temp.baseBool[(int)Def_Bools.NeedToBeBuilt] = true;
			AI.current.DefenderPowerUp(20);
			Destroy(gameObject);
		}
	}
}
