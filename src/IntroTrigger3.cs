/*
 * Kept in the intro mission or with mission preset 7. On the player's entry, OtherPlay adds
 * infantry at every spawn point, attack-moving to targetLoc, and each spawn point is removed five
 * seconds later.
 */
using UnityEngine;

public class IntroTrigger3 : MonoBehaviour
{
	public GameObject[] spawnPoints;
	public Transform targetLoc;
	void Awake () {
		if(SPDatabase.current.currentMission != CampainMission.Intro_Mission && !GameManager.current.missionPresets[7]){
			Destroy(gameObject);
		}
	}
	void OnTriggerEnter(Collider other){
		if(other.CompareTag(Def_Tags.Player)){
			for(int i = spawnPoints.Length-1; i >= 0; i--){
				OtherPlay.current.AddUnit(ItemTypes.Unit_I_Infant, spawnPoints[i].transform.position, 5, Def_Bools.AtkMove, targetLoc.position);
				Destroy(spawnPoints[i].gameObject, 5);
			}
			// Sets UnionCore flag 39, focuses UnionCore on targetLoc's WorldObject, starts the
			// minimap and clears the dialogue string.
			UnionCore.current.baseBool[39] = true;
			UnionCore.current.FocusTarget(targetLoc.GetComponent<WorldObject>());
			UnionCore.current.shouldCompile = true;
			ReferenceKeeper.current.minimapBackground.StartMinimap();
			CampainDialogue.current.string1 = null;
			Destroy(gameObject);
		}
	}
}
