/*
 * Removes itself unless the sand obelisk mission is running or mission preset 3 is on.
 */
using UnityEngine;

public class ObeliskSymbol : MonoBehaviour
{
	void Awake(){
		if(!GameManager.current.missionPresets[3] && SPDatabase.current.currentMission != CampainMission.Sand_Oblisk_Mission){
			Destroy(gameObject);
		}
	}
}
