/*
 * Makes a player station building that boosts global stats when enabled, repairs nearby allies,
 * and can drive capture-and-hold or assault waves. OnEnable applies the boosts and starts the
 * hold-out coroutines. Start begins the aura and registers the station in Human.current.stations,
 * and DeathEvent removes it from that list. The atkMe flag links HoldingOut to CaptureAndHoldWave:
 * the first clears it when the hold time ends, and the second stops spawning reinforcements on its
 * next check.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using RTS;
public class PlayerStation : Building 
{
	public bool captureHold;
	WorldObject[] c;
	Timer defenseTimer;
	bool reported;	
	protected override void OnEnable()
	{
		// These boosts add to the shared databases again on every enable, so each station that
		// comes online stacks another +0.1 and +0.07.
		baseMod=SPDatabase.current.basicBuildingMod;
		baseBool=SPDatabase.current.basicBuildingBool;
		GameManager.current.badges[505]=false;
		SPDatabase.current.basicBuildingMod[100]+=0.1f;
		SPDatabase.current.basicBuildingMod[109]+=0.07f;
		SPDatabase.current.basicDeployMod[100]+=0.1f;
		SPDatabase.current.basicDeployMod[109]+=0.07f;
		
		foreach(BaseItem SP in SPDatabase.current.weapon)
		{
			if(SP.item)SP.itemValues[109]+=0.07f;
		}
		foreach(BaseItem SP2 in SPDatabase.current.deploy)
		{
			if(SP2.item)
			{
				SP2.itemValues[100]+=0.1f;
				SP2.itemValues[109]+=0.07f;
			}
		}
		foreach(BaseItem SP3 in SPDatabase.current.ability)
		{
			if(SP3.item)
			{
				SP3.itemValues[100]+=0.1f;
				SP3.itemValues[109]+=0.07f;
			}
		}
		
		MobileBase.current.baseMod[100]+=0.1f;
		List<string>m=new List<string>();
		m.Add("Health+");
		m.Add("Damage+");
		MobileBase.current.FancyStatusUp(m);
		ReferenceKeeper.current.notice.NoticeText("All units health+",Color.green);
		ReferenceKeeper.current.notice.NoticeText("All units damage+",Color.green);
		ReferenceKeeper.current.notice.NoticeText("Tension+",Color.red);
		if(captureHold)
		{
			AI.current.DefenderPowerUp(5);
			// The duration matches the wait in HoldingOut, so the timer and the coroutine end
			// together; with dangerLevel 3 both last 330 seconds.
			ReferenceKeeper.current.timerManager.AddTimer(300+SPDatabase.current.dangerLevel*10,Factions.Empire,"D",
			"Defend Relay","Hostile will focus valued target");
			AI.current.agitated=true;
			StartCoroutine(HoldingOut());
			atkMe=true;
			StartCoroutine(CaptureAndHoldWave());
		}
		base.OnEnable();
		AI.current.DefenderPowerUp(dPModifier);
		// Every object the player owns is flagged to recompile, presumably so the raised values
		// are picked up.
		for(int i=0;i<player.objectList.Count;i++)
		{
			player.objectList[i].shouldCompile=true;
		}
		
		// These two flags can each spawn one turret within 5 units of the station after a 5-second
		// delay.
		if(baseBool[0])
		{
			Vector3 pos=ResourceManager.GenerateSpawnPoint(self.position,5);
			player.AddUnitWithDelay(ItemTypes.Building_CannonTurret,pos,Quaternion.identity,5,SPDatabase.current.basicBuildingMod,SPDatabase.current.basicBuildingBool);
		}
		if(baseBool[1])
		{
			Vector3 pos=ResourceManager.GenerateSpawnPoint(self.position,5);
			player.AddUnitWithDelay(ItemTypes.Building_EnergyProjTurret,pos,Quaternion.identity,5,SPDatabase.current.basicBuildingMod,SPDatabase.current.basicBuildingBool);
		}
		DialogueSystem.current.recallCharges++;
		
	}
	protected override void Start()
	{
		base.Start();
		// Both aura entries restore 2% of the maximum per tick, one for HP and one for shield,
		// within activateRange.
		Modifier[] aura=new Modifier[2];
		aura[0]=new Modifier(Mod_Subclass_Value.HP_Recov_MaxPercent,0.02f,BuffIcon.Health_Mana_Regen);
		aura[0].buffDescription="Powerful Repair aura that regenerate Hp and Shield";
		aura[1]=new Modifier(Mod_Subclass_Value.ES_Recov_MaxPercent,0.02f);
		StartCoroutine(DistributeArua(aura,activateRange,true));	
		
		// Periodic tank spawning runs only under mission preset 8 or the space assault mission.
		if(GameManager.current.missionPresets[8]||SPDatabase.current.currentMission==CampainMission.Space_AssaultMission)
		{
			StartCoroutine(PeriodicSpawn());		
		}
	
		Human.current.stations.Add(this);
		SetFXColor(player.teamColor);
	}
	public override void DeathEvent()
	{
		// The dead guard stops a second death from removing, notifying or triggering waves twice.
		if(dead)return;
		if(Human.current.stations.Contains(this))Human.current.stations.Remove(this);
		GameManager.current.badges[507]=false;
		if(captureHold)
		{
			AI.current.agitated=false;			
			DialogueSystem.current.ObjectiveUpdate(WinCondition.Capture_and_hold);
			CaptureAndHold.current.gameObject.SetActive(false);
		}
		
		if(GameObjectList.current.atkWaveOnKillCount>0)
		{		
			AI.current.TrigEvents(AIEvents.AttackWave_DefBaseForce);
			AI.current.aIResource+=5;				
		}
		MainCam.current.CamShake();
		SetFXColor(Color.gray);
		base.DeathEvent();
	}
	IEnumerator HoldingOut()
	{
		// Once the hold time is over, the objective is completed and atkMe is cleared so
		// CaptureAndHoldWave exits.
		yield return new WaitForSeconds(300+SPDatabase.current.dangerLevel*10);
		DialogueSystem.current.currentWinCondition[6]=true;
		DialogueSystem.current.ObjectiveUpdate(WinCondition.Capture_and_hold);
		DialogueSystem.current.StartDialoge(22);
		AI.current.agitated=false;
		atkMe=false;
	}
	IEnumerator CaptureAndHoldWave()
	{
		yield return interal_w;
		while(atkMe)
		{
			// The x and z offsets each fall in [-activateRange, activateRange], so with a range of
			// 20 reinforcements land in a 40 by 40 square centred on the station.
			StartCoroutine(AI.current.Reinforce(Vector3.right*Random.Range(-1f,1f)*activateRange+Vector3.forward*Random.Range(-1f,1f)*activateRange+self.position,strPlus));
			yield return interal_w;
		}
	}
	IEnumerator PeriodicSpawn()
	{
		// Every 30 seconds, spawnAmount tanks appear within 5 units and attack-move toward
		// DefBase. The loop has no exit of its own.
		while(true)
		{
			for(int i=0;i<spawnAmount;i++)
			{
				WorldObject newUnitScript=player.AddUnitWithDelay(ItemTypes.Unit_V_BasicBallisticTank,ResourceManager.GenerateSpawnPoint(self.position,5),5);
				newUnitScript.baseBool[38]=true;
				newUnitScript.atkMoveTar=DefBase.current.self.position;
				newUnitScript.atkMoving=true;
				
			}
			yield return new WaitForSeconds(30);
		}
	}
	
	protected override void HPCheck()
	{
		base.HPCheck();
		// The alert fires once when the shield drops below 100. A full shield re-arms it for the
		// next drop.
		if(energyShield<100&&!reported)
		{
			DialogueSystem.current.SmallDialoge(36);
			EventCam.current.FocusEvent(self.position,true);
			reported=true;
		}
		if(fullShield)reported=false;
	}
		
	public override void TakeDamage(float[]dMG,bool[]prop,WorldObject attackOrigin)
	{
		if(!dead) 
		{
			// The health monitor is refreshed before damage is applied, and dead stations ignore
			// hits entirely.
			HealthMonitorUpdate();
			base.TakeDamage(dMG,prop,attackOrigin);
		}
	}
	public void MouseOverDescriptions()
	{
		
	}
	public void MouseOverCancel()
	{
		
	}
}
