/*
 * A supply unit that picks one of six buffs at random and counts itself as deployed in
 * DialogueSystem. After ten seconds it loops forever: it drives to a random AIDetection.buildings
 * entry and polls every three seconds until it is close. If the building still exists, it starts a
 * 180 buff on it and waits a minute before choosing again. Its empty Update and DecideWhatToDo
 * replace Unit's behaviour. When kills reach deployments, its death sets win condition 7.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using RTS;

public class SupplyTruck : Unit {
	public WorldObject targetDestination;
	public SupplyType supply;
	WaitForSeconds interval;
	Modifier supplyBuf;
	protected override void Awake () {
		interval = new WaitForSeconds(3f);
		// Integer Random.Range excludes 6, so values 0 to 5 are cast; a value that matches no case
		// leaves supplyBuf unassigned.
		supply = (SupplyType)Random.Range(0,6);
		switch (supply)
		{
			case SupplyType.Armor:
				supplyBuf = new Modifier(Mod_Subclass_Value.Armor_Flat,50, BuffIcon.Armor);
				break;
			case SupplyType.Deflector:
				supplyBuf = new Modifier(Mod_Subclass_Value.DeflectorRating_Flat, 50, BuffIcon.Deflector);
				break;
			case SupplyType.Shield:
				supplyBuf = new Modifier(Mod_Subclass_Value.ES_Percent, 2f, BuffIcon.Shield);
				break;
			case SupplyType.WeaponRange:
				supplyBuf = new Modifier(Mod_Subclass_Value.WeaponRange_Percent, 0.4f, BuffIcon.WeaponRange);
				break;
			case SupplyType.Damage:
				supplyBuf = new Modifier(Mod_Subclass_Value.DMG_Scale, 0.4f, BuffIcon.Damage);
				break;
			case SupplyType.FireRate:
				supplyBuf = new Modifier(Mod_Subclass_Value.FireRate_Percent, 0.4f, BuffIcon.FireRate);
				break;
		}
		base.Awake();
		StartCoroutine(StartSupplying());
		DialogueSystem.current.supplyTruckDeployed += 1;
		DialogueSystem.current.ObjectiveUpdate(WinCondition.Escort);
	}
	IEnumerator StartSupplying () {
		yield return new WaitForSeconds(10f);
		while(true){
			targetDestination = AIDetection.buildings[Random.Range(0, AIDetection.buildings.Count)];
			nav.SetDestination(targetDestination.self.position);
			// Compares against nav.destination, so arrival is judged on x and z only, with a
			// 5-unit tolerance on each.
			while(Mathf.Abs(self.position.x - nav.destination.x) > 5f || Mathf.Abs(self.position.z - nav.destination.z) > 5f){
				yield return interval;
			}
			// A destroyed building tests false, which skips the buff and the 60-second wait so a
			// new target is chosen.
			if(targetDestination){
				targetDestination.StartCoroutine(targetDestination.ApplyBuff(supplyBuf, 180));
				yield return new WaitForSeconds(60);
			}
			// Guarantees a yield each pass; otherwise a destroyed target with a new destination
			// already within range would loop without ever yielding.
			yield return null;
		}
	}
	protected override void Update () {

	}
	protected override void DecideWhatToDo () {

	}
	public override void DeathEvent () {
		if(dead){
			return;
		}
		DialogueSystem.current.supplyTruckKilled += 1;
		DialogueSystem.current.ObjectiveUpdate(WinCondition.Escort);
		// For example, with 3 trucks deployed, the third death makes 3 >= 3; trucks that awake
		// later raise deployed again.
		if(DialogueSystem.current.supplyTruckKilled >= DialogueSystem.current.supplyTruckDeployed){
			DialogueSystem.current.currentWinCondition[7] = true;
			DialogueSystem.current.ObjectiveUpdate(WinCondition.Kill_SupplyTruck);
			if(SPDatabase.current.currentMission == CampainMission.Sand_SupplyTruck){
				DialogueSystem.current.StartDialoge(27);
			}
		}
		// The counters are updated before base.DeathEvent runs.
		base.DeathEvent();
	}
}
