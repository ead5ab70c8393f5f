/*
 * Kept only in the space mission. When the player enters it, it sets OtherPlay.current.initiated
 * and UnionCore flag 39, focuses UnionCore on targetLoc, sets shouldCompile and removes itself.
 */
using UnityEngine;

public class SpaceLevelTrigger : MonoBehaviour
{
	public WorldObject targetLoc;
	void Awake(){
		if(SPDatabase.current.currentMission != CampainMission.Space_Mission){
			Destroy(gameObject);
		}
	}
	void OnTriggerEnter(Collider other){
		if(other.CompareTag(Def_Tags.Player)){
			OtherPlay.current.initiated = true;
			UnionCore.current.baseBool[39] = true;
			UnionCore.current.FocusTarget(targetLoc);
			UnionCore.current.shouldCompile = true;
			Destroy(gameObject);
		}
	}
}
