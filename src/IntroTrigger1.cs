/*
 * Intro-mission trigger. On the player's entry, it queues a V tank for the ai object's Player at
 * its own position and disables its collider. Without second, it waits two seconds, then adds a
 * basic ballistic tank for the player object's Player, attack-moving to a fixed point. With
 * second, it queues another V tank two units to the side and is removed at once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class IntroTrigger1 : MonoBehaviour
{
	public GameObject ai;
	public GameObject player;
	public bool second;
	void Awake () {
		if(SPDatabase.current.currentMission != CampainMission.Intro_Mission){
			Destroy(gameObject);
		}
	}
	void OnTriggerEnter(Collider other){
		if(other.CompareTag(Def_Tags.Player)){
			ai.GetComponent<Player>().AddUnitWithDelay(ItemTypes.Unit_V_Tank, transform.position, 2);
			// Disabled before the coroutine starts, so re-entering during the two-second wait
			// cannot spawn a second time.
			GetComponent<Collider>().enabled = false;
			if(!second){
				StartCoroutine(Support());
			}
			else{
				ai.GetComponent<Player>().AddUnitWithDelay(ItemTypes.Unit_V_Tank, transform.position + new Vector3(2,0,0), 2);
				Destroy(gameObject);
			}
		}
	}
	private IEnumerator Support () {
		yield return new WaitForSeconds(2f);
		player.GetComponent<Player>().AddUnit(ItemTypes.Unit_V_BasicBallisticTank, transform.position + new Vector3(-3,0,0), 2, Def_Bools.AtkMove, new Vector3(409f, 0, 164f));
		Destroy(gameObject);
	}
}
