/*
 * An escort unit kept only in the space escort mission or with mission preset 0. Once MobileBase
 * is active, it waits and then drives through the Waypoints route in order, drawing a line from 20
 * units above itself to 20 units above its next waypoint. Each waypoint it reaches gives the
 * defender AI a power-up. After the last waypoint it sets win condition 3 and stops being a
 * target. If it dies before arriving, the defender AI loses 10; in the escort mission it also
 * plays dialogue 17 and resets the current mission to None.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EscortTruck : Unit {
	float tensionUp = 3f;
	public int currentPathPoint;
	public LineRenderer lineRenderer;
	bool arrived;
	protected override void Awake () {
		baseMod = SPDatabase.current.basicDeployMod;	
		base.Awake();
		if(!GameManager.current.missionPresets[0] && SPDatabase.current.currentMission != CampainMission.Space_Escort_Mission){
			Destroy(gameObject);
		}
		else{
			StartCoroutine(StartMoving());
		}
	}
	/// <summary>
	/// Polls every waitCaches[100] until the MobileBase object is active in the hierarchy, waits
	/// waitCaches[300] more, then heads for waypoint 0.
	/// </summary>
	IEnumerator StartMoving(){
		while(!MobileBase.current.gameObject.activeInHierarchy){
			yield return SPDatabase.current.waitCaches[100];
		}
		yield return SPDatabase.current.waitCaches[300];
		DialogueSystem.current.ObjectiveUpdate(WinCondition.Escort);
		currentPathPoint = 0;
		nav.SetDestination(Waypoints.current.waypoints[currentPathPoint].position);
		lineRenderer.SetPosition(1, Waypoints.current.waypoints[currentPathPoint].position + new Vector3(0,20,0));
		if(SPDatabase.current.currentMission == CampainMission.Space_Escort_Mission){
			DialogueSystem.current.StartDialoge(15);
		}
	}
	protected override void Update () {
		base.Update();
		// Only the line's start follows the truck each frame; its end moves only when a new
		// waypoint is chosen.
		lineRenderer.SetPosition(0, self.position + new Vector3(0,20,0));
	}
	public override bool CanAttack () {
		return false;
	}
	/// <summary>
	/// The arrival test checks each axis separately and ignores height. Each of |dx| and |dz| must
	/// be under 5, giving a 10-by-10 square. For example, a truck at x 103, z 96 next to a waypoint
	/// at 100, 100 has dx 3 and dz 4, so it counts as arrived.
	/// </summary>
	protected override void DecideWhatToDo () {
		if(!arrived){
			if(Mathf.Abs(self.position.x - Waypoints.current.waypoints[currentPathPoint].position.x) < 5)
			if(Mathf.Abs(self.position.z - Waypoints.current.waypoints[currentPathPoint].position.z) < 5)
			{
				currentPathPoint += 1;
				// Runs once: past the last index, arrived short-circuits every later call. The
				// final power-up is tensionUp*2 = 6, against 3 for each earlier waypoint.
				if(currentPathPoint >= Waypoints.current.waypoints.Length){
					DialogueSystem.current.currentWinCondition[3] = true;
					DialogueSystem.current.ObjectiveUpdate(WinCondition.Escort);
					arrived = true;
					atkMe = false;
					if(SPDatabase.current.currentMission == CampainMission.Space_Escort_Mission){
						DialogueSystem.current.StartDialoge(16);
					}
					AI.current.DefenderPowerUp(tensionUp * 2);
					lineRenderer.enabled = false;
					return;
				}
				nav.SetDestination(Waypoints.current.waypoints[currentPathPoint].position);
				lineRenderer.SetPosition(1, Waypoints.current.waypoints[currentPathPoint].position + new Vector3(0,20,0));
				AI.current.DefenderPowerUp(tensionUp);
			}
		}
	}
	public override void DeathEvent () {
		// Skips everything if the unit is already flagged dead, so the penalty and dialogue are
		// not repeated.
		if(dead){
			return;
		}
		base.DeathEvent();
		// Win condition 3 is set only on arrival, so a death after delivery carries no penalty.
		if(!DialogueSystem.current.currentWinCondition[3]){
			AI.current.DefenderPowerUp(-10);
			if(SPDatabase.current.currentMission == CampainMission.Space_Escort_Mission){
				DialogueSystem.current.StartDialoge(17);
				DialogueSystem.current.won = true;
				SPDatabase.current.currentMission = CampainMission.None;
			}
		}
	}
}
