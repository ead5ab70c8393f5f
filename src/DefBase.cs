/*
 * Runs the enemy headquarters. It polls for activation when the mobile base comes near or its
 * health drops, and once active it wakes other AI buildings one at a time. On death it spawns a
 * randomly chosen boss and starts the base assault. The static current points at the most recently
 * awakened instance.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class DefBase : Building 
{
	public static DefBase current;
    public ItemTypes asscoiatedBoss;

	protected override void Awake()
	{
        base.Awake();
		current = this;
	}

	protected override void OnEnable()
	{
        base.OnEnable();
		StartCoroutine(ActivationCheck());
        // The defender power comes from the nearest Player component above this object in the
        // hierarchy.
        currentDPPower = base.gameObject.GetComponentInParent<Player>().defenderPower;
        // Range(0, 4) can return 3, which matches no case and leaves the boss field unchanged.
        int ran = UnityEngine.Random.Range(0, 4);
        switch (ran)
        {
            case 0: asscoiatedBoss = ItemTypes.SpikeLord; break;
            case 1: asscoiatedBoss = ItemTypes.SwarmLord; break;
            case 2: asscoiatedBoss = ItemTypes.GiantBallisticTank; break;
        }
	}

	protected override bool CheckFullActivation()
	{      
		// Squared distances avoid a square root. With a range of 30, the warning radius is 45,
		// compared as 2025. record[3] makes this warning play only once.
		if(!SPDatabase.current.record[3] && MobileBase.current && (Vector3.SqrMagnitude(self.position - MobileBase.current.self.position) < (activateRange + 15) * (activateRange + 15)) && !DialogueSystem.current.dialoging
		   && SPDatabase.current.currentMission != CampainMission.Kill_Base && SPDatabase.current.currentMission != CampainMission.Kill_Boss)
		{
			SPDatabase.current.record[3] = true;
			DialogueSystem.current.StartDialoge(5);
		}
		// Inside the range, activation always succeeds. The first time it plays the long dialogue,
		// and after that the short one.
		if(MobileBase.current && activateRange * activateRange > Vector3.SqrMagnitude(MobileBase.current.self.position - self.position))
		{ 
			if(!SPDatabase.current.record[4] && !DialogueSystem.current.dialoging
			   && SPDatabase.current.currentMission != CampainMission.Kill_Base && SPDatabase.current.currentMission != CampainMission.Kill_Boss)
			{
				SPDatabase.current.record[4] = true;
				DialogueSystem.current.StartDialoge(6);
			}
			else
			{
				DialogueSystem.current.SmallDialoge(32);			
			}	
			return true;
		}
		// Heavy damage below 70% of the first defense value also activates the base, even when the
		// mobile base is out of range.
		if(hitPoints < currentDef[0] * 0.7f)
		{
			DialogueSystem.current.SmallDialoge(33);			
			return true;   
		}
		return false;
	}

	public override void FullActivation() 
	{
		base.FullActivation();
		StartCoroutine(StepActivation());	
		GameManager.current.badges[5] = true;
		foreach (EnviormentalProps item in DialogueSystem.current.props)
		{
			item.DefBaseActivation();
		}
		DialogueSystem.current.activatedObjs[1] = true;
	}
		
	IEnumerator StepActivation()
	{
        int i = 0;
        // Activates one inactive building, waits 60 s, then rescans the list. The coroutine ends
        // when a full scan finds nothing inactive.
        while (i < RTS.AIDetection.buildings.Count)
        {
            if (!RTS.AIDetection.buildings[i].fullActivation)
            {
                RTS.AIDetection.buildings[i].FullActivation();
                ReferenceKeeper.current.notice.NoticeText("A enemy station was activated as part of headquarter defense!", Color.red);
                yield return new WaitForSeconds(60f);
                i = 0;
            }
            i++;
        }
	}

	public override void DeathEvent()
	{
		GameManager.current.badges[6] = true;
        DialogueSystem.current.destroyedBase ++;
        DialogueSystem.current.ObjectiveUpdate(WinCondition.Kill_Base);
		player.DefenderPowerUp(dPModifier);
        // The boss is placed at the base position under the player's units. It gets a fresh
        // 65-slot flag array with flag 38 set and deploys after 5 s.
        GameObject boss = (GameObject)Instantiate(GameObjectList.current.GetBoss(asscoiatedBoss), self.position, Quaternion.identity);
        boss.transform.parent = player.units.transform;
		WorldObject bossScript = boss.GetComponent<WorldObject>();
        bossScript.baseBool = new bool[65];
        bossScript.baseBool[38] = true;
        boss.SetActive(true);
        bossScript.DeployWithDelay(5f);
        if(SPDatabase.current.currentMission == CampainMission.Kill_Base)
		   DialogueSystem.current.StartDialoge(27);
		AI.current.SpawnBaseAssault();
        MainCam.current.CamShake();
		DialogueSystem.current.activatedObjs[2] = true;
		base.DeathEvent();
	}

	public void MouseOverDescriptions()
	{
	}

	public void MouseOverCancel()
	{
	}

}
