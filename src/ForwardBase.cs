/*
 * Runs the player's forward base. It applies mission-dependent settings before base setup, drops
 * two weapon pods, grants nearby allies a regeneration aura, adds optional turrets and may
 * periodically send tanks toward the enemy headquarters. Its death starts the lost sequence, and a
 * shield warning fires once per shield depletion.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class ForwardBase : Building 
{
	public static ForwardBase current;
	public Renderer zoneRenderer;
    public GameObject rotatingWeapon;
	bool reported;

	protected override void Awake()
	{
        current = this;
        // The zone's renderer is cached before base.Awake runs.
        zoneRenderer = zone.GetComponent<Renderer>();
		base.Awake();
	}

	protected override void OnEnable()
	{
        if (GameManager.current.missionPresets[10] || SPDatabase.current.currentMission == CampainMission.Sand_Survial)
            atkMe = true;
		// The mod and flag arrays are assigned before base.OnEnable is called.
		baseMod = SPDatabase.current.basicBuildingMod;
		baseBool = SPDatabase.current.basicBuildingBool;
		base.OnEnable();
		StartCoroutine(ActivationCheck());
		StartCoroutine(DropWeapons());
	}

	IEnumerator DropWeapons()
	{	
        yield return null;
        // Waits one frame and then GameObjectList's one-second yield before taking pooled drop
        // pods for this faction. The pods land 7 units either side of the base.
        yield return GameObjectList.current.one;
        GameObject droppod = GameObjectList.current.GetPooledObject(player.faction);
        droppod.GetComponent<Droppod>().DropLocation(self.position + new Vector3(7, 0f, 0f), 2f);
        GameObject droppod2 = GameObjectList.current.GetPooledObject(player.faction);
        droppod2.GetComponent<Droppod>().DropLocation(self.position + new Vector3(-7, 0f, 0f), 2f);
        yield return GameObjectList.current.one_half;
        rotatingWeapon.SetActive(true);
	}

	protected override void Start()
	{
		base.Start();
		Modifier[] buff = new Modifier[2];
		// Heals 2% of max HP and scales power regeneration by 0.2 for friendly units within
		// activateRange.
		buff[0] = new Modifier(Mod_Subclass_Value.HP_Recov_MaxPercent, 0.02f, BuffIcon.Health_Mana_Regen);
		buff[0].buffDescription = "Forward base provide health and power renegeration for nearby friendly units";
		buff[1] = new Modifier(Mod_Subclass_Value.Mana_Recov_Scale, 0.2f);

		StartCoroutine(DistributeArua(buff, activateRange, true));
        if (GameManager.current.missionPresets[8] || SPDatabase.current.currentMission == CampainMission.Space_AssaultMission)
			StartCoroutine(PeriodicSpawn());

        // Flags 0 and 1 each add one turret at a spawn point within 5 units, using a delay
        // argument of 5.
        if (baseBool[0])
        {
            Vector3 cannonpoint = RTS.ResourceManager.GenerateSpawnPoint(self.position, 5f);
            player.AddUnitWithDelay(ItemTypes.Building_CannonTurret, cannonpoint, Quaternion.identity, 5, SPDatabase.current.basicBuildingMod, SPDatabase.current.basicBuildingBool);
        }
        if (baseBool[1])
        {
            Vector3 energypoint = RTS.ResourceManager.GenerateSpawnPoint(self.position, 5f);
            player.AddUnitWithDelay(ItemTypes.Building_EnergyProjTurret, energypoint, Quaternion.identity, 5, SPDatabase.current.basicBuildingMod, SPDatabase.current.basicBuildingBool);
        }
	}

	IEnumerator PeriodicSpawn()
	{
        while (true)
		{
            int i = 0;
            // Every 30 s, spawns spawnAmount tanks within 10 units and sets them attack-moving to
            // DefBase.current, which must exist at that point. A spawnAmount of 0 just waits.
            while (i < spawnAmount)
			{		
                WorldObject newUnitScript = player.AddUnitWithDelay(ItemTypes.Unit_V_BasicBallisticTank, RTS.ResourceManager.GenerateSpawnPoint(self.position, 10), 5);
                newUnitScript.baseBool[38] = true;
				newUnitScript.atkMoveTar = DefBase.current.self.position;
				newUnitScript.atkMoving = true;
				i ++;
			}
			yield return new WaitForSeconds(30f);
		}
	}

	protected override void BrokeShield()
	{
		base.BrokeShield();
		GameManager.current.badges[501] = false;
	}

	public override void DeathEvent()
	{
        // Starting the coroutine on GameManager keeps the lost sequence under GameManager instead
        // of this dying base.
        GameManager.current.StartCoroutine(GameManager.current.Lost());
		string locMess = "Forward Base lost!";
		ErrorText.current.ShowError(locMess);
		MainCam.current.CamShake();
		base.DeathEvent();
	}

	public void MouseOverDescriptions()
	{
	}

	public void MouseOverCancel()
	{
	}

    public override void TakeDamage(float[] dMG, bool[] prop, WorldObject attackOrigin)
	{
		if(!dead)
		{
            // Once the base is dead, further hits are ignored; the health monitor updates before
            // the damage is applied.
            HealthMonitorUpdate();
            base.TakeDamage(dMG, prop, attackOrigin);
		}
	}

	protected override void HPCheck()
	{
		base.HPCheck();
		// The warning fires once when the shield falls below 500 and rearms only when the shield
		// is full again.
		if(energyShield < 500f && !reported)
		{
			DialogueSystem.current.SmallDialoge(37);
			EventCam.current.FocusEvent(self.position, true);
			reported = true;
		}
		if(fullShield)
			reported = false;
	}
}
