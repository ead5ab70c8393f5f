/*
 * An enemy station that rolls a random tower weapon and a random set of perks when created, then
 * lets those perks drive its behaviour. Awake equips the weapon and registers the station in the
 * shared AIDetection.buildings list. Start rolls perks unless a scripted trigger keeps preset
 * ones, then flattens them into the currentBPerks flag array through SynPerks; timers, auras,
 * range, markers and augmentations are all keyed on those flags. Once fullActivation is set,
 * Update runs unit production, while FullActivation, DefenseOverdrive and DeathEvent add or remove
 * global buffs, turrets, waves and notices. Defender power changes rescale health, shield, damage
 * and the production interval.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using RTS;

public class ProductionBase : Building {

    /// <summary>
    /// Seconds gathered toward the next produced tank. It is zeroed in Start and after each spawn
    /// in production.
    /// </summary>
    private float currentUnitChargeTime;
    /// <summary>
    /// Unscaled production interval. localUnitRechargeTime is recomputed from it in Start and in
    /// updateDPPower.
    /// </summary>
    public float BaseUnitRechargeTime = 10;
    /// <summary>
    /// Production interval after defender power is applied. For example, with a base of 10 and
    /// currentDPPower 20 it is 10 / (1 + 20/20) = 5 seconds.
    /// </summary>
    public float localUnitRechargeTime;
    public int amountDeployOnDeath;
    public int amountDeployOnActivate;
    public string dOD;
    public GameObject psb;
    /// <summary>
    /// Perk flags indexed by each perk's integer bPerks value. SynPerks rebuilds the array with 32
    /// entries, and every perk check reads it, so it must be filled before Start's checks and
    /// before OnDisable runs.
    /// </summary>
    public bool[] currentBPerks;
    /// <summary>
    /// SynPerks writes slots 0 to 3 unconditionally, so this array needs at least four entries.
    /// </summary>
    public Image[] miniPerkIcons;
    /// <summary>
    /// When set in a scripted mission, Start keeps the perks already on the building. On death in
    /// the intro mission it also fires the scripted level trigger.
    /// </summary>
    public bool scriptTrigger = false;
    public float delay;
    public bool captureHoldTarget;

    public Renderer plane;
    public Material activateMat;
    public GameObject[] lowlifeEffects;
    public Animation idleEffect;
    public UnitAugmentations unitAugmentations;
    /// <summary>
    /// Guards the low-life effects so they are switched on only once.
    /// </summary>
    private bool lowLifeFX;

    /// <summary>
    /// Global buffs this station handed to its player in SustainedEffect. DeathEvent removes these
    /// same instances.
    /// </summary>
    List<Modifier> activatedBuffs = new List<Modifier>();
    /// <summary>
    /// Damage-scale modifier whose magnitude follows defender power. It is added to buffs once in
    /// Awake and only changed in place afterwards.
    /// </summary>
    Modifier dpMod;

    protected override void Awake()
    {
        // Map modifiers are copied in and the weapon child is created before base.Awake runs, so
        // both are already present during base setup.
        base.baseMod = GameManager.current.mapValues;
        base.baseBool = GameManager.current.mapBools;
        EquipWeapon();
        base.Awake();
        // Starts at zero magnitude. updateDPPower later sets its magnitude instead of adding new
        // modifiers.
        dpMod = new Modifier(Mod_Subclass_Value.DMG_Scale, 0);
        buffs.Add(dpMod);
        // For example, a defCount of 3 gives an interval of 1 / 4 = 0.25.
        defInterval = 1f / (defCount + 1);
        // Registration in the shared static list, which FullActivation iterates. OnDisable removes
        // the station again.
        AIDetection.buildings.Add(this);
    }

    protected override void OnEnable()
    {
        base.OnEnable();
        // Seeds currentDPPower from the owning root's Player, so the first updateDPPower call
        // computes its difference from the player's current value.
        currentDPPower = self.root.GetComponent<Player>().defenderPower;
    }

    protected override void Start()
    {
        base.Start();
        // Starts the base class activation check coroutine.
        StartCoroutine(ActivationCheck());
        // The empty branch keeps preset perks for scripted triggers. In every other case the list
        // is cleared and rerolled.
        if (scriptTrigger && GameManager.current.scriptedMisson == true)
        {
            ;
        }
        else
        {
            buildingPerks.Clear();
            AssignBPerk();
        }
        currentUnitChargeTime = 0;
        localUnitRechargeTime = BaseUnitRechargeTime;
        // Must run before the checks below, because they all read currentBPerks.
        SynPerks();
        // Perk 11 raises defender power by 1 every 30 seconds, starting after 30 seconds.
        if (currentBPerks[11]) InvokeRepeating("StartIncreasingTension", 30, 30);
        // With any guardian perk, the first summon comes at 180 seconds and then one every 90
        // seconds.
        if (currentBPerks[13] || currentBPerks[14] || currentBPerks[15])
            InvokeRepeating("SummonGardian", 180, 90);
        if (currentBPerks[16])
        {   Modifier[] mods = { new Modifier(Mod_Subclass_Value.HP_Recov_MaxPercent, 0.01f),
                new Modifier(Mod_Subclass_Value.ES_Recov_MaxPercent, 0.03f)};
            // The aura recovers 1% of max HP and 3% of max shield. It receives activateRange by
            // value here, before perk 6 multiplies it below.
            StartCoroutine(DistributeArua(mods, activateRange, true));
        }
        if (currentBPerks[6])
        {
            // Perk 6 enlarges the activation range fivefold and resizes the zone visual to match.
            activateRange *= 5f;
            // The scale is reset first so the renderer bounds reflect the unscaled zone. Each axis
            // is then set to range divided by extent; for example, range 50 with an x extent of 2
            // gives an x scale of 25. The y scale uses the z extent.
            zone.localScale = Vector3.one;
            zone.localScale = new Vector3(activateRange / zone.GetComponent<Renderer>().bounds.extents.x, activateRange / zone.GetComponent<Renderer>().bounds.extents.z, 1);
        }

        // In the capture-hold preset or the sand capture-and-hold mission, target stations get a
        // large marker at their position.
        if(GameManager.current.missionPresets[1] || SPDatabase.current.currentMission == CampainMission.Sand_CAH_Mission)
        {
            if (captureHoldTarget)
            {
                Instantiate(GameObjectList.current.bigMarker, self.position, Quaternion.identity);
            }
        }
        // Must run after SynPerks, since DefenseOverdrive calls StartBurst on the objects created
        // here.
        PreloadAugmentations();
    }

    /// <summary>
    /// Called by name through InvokeRepeating, so renaming the method silently stops the schedule.
    /// </summary>
    void StartIncreasingTension()
    {
        player.DefenderPowerUp(1);
    }

    /// <summary>
    /// Perks 29 to 31 each instantiate their own augmentation copy, parented to the station and
    /// placed one unit above it. Without those perks the matching unitAugmentations field is not
    /// set here.
    /// </summary>
    void PreloadAugmentations()
    {
        if (currentBPerks[29])
        {
            unitAugmentations.energyBurst = Instantiate(GameObjectList.current.unitAugmentations.energyBurst.gameObject).GetComponent<EnergyBurst>();
            unitAugmentations.energyBurst.transform.SetParent(self);
            unitAugmentations.energyBurst.transform.position = self.position + Vector3.up;
        }
        if (currentBPerks[30])
        {
            unitAugmentations.railCross = Instantiate(GameObjectList.current.unitAugmentations.railCross.gameObject).GetComponent<RailCross>();
            unitAugmentations.railCross.transform.SetParent(self);
            unitAugmentations.railCross.transform.position = self.position + Vector3.up;
        }
        if (currentBPerks[31])
        {
            unitAugmentations.rocketBarrage = Instantiate(GameObjectList.current.unitAugmentations.rocketBarrage.gameObject).GetComponent<RocketBarrage>();
            unitAugmentations.rocketBarrage.transform.SetParent(self);
            unitAugmentations.rocketBarrage.transform.position = self.position + Vector3.up;
        }
    }

    /// <summary>
    /// Perks 13, 14 and 15 are checked independently, so a station with several of them summons one
    /// guardian of each type per call. Each guardian spawns 4 units behind the station, targets
    /// MobileBase.current and deploys after 5 seconds.
    /// </summary>
    void SummonGardian()
    {
        if (currentBPerks[13])
        {
            WorldObject guardian = GameObjectList.current.GetPooledUnit(ItemTypes.Ballistic_Guaridan);
            guardian.self.localPosition = self.position + Vector3.back * 4;
            guardian.self.SetParent(player.units.self);
            guardian.baseMod = GameManager.current.mapValues;
            // The map flags are cloned so that setting flag 39 on this guardian leaves the shared
            // map array unchanged.
            guardian.baseBool = (bool[])GameManager.current.mapBools.Clone();
            guardian.player = player;
            guardian.baseBool[39] = true;
            guardian.FocusTarget(MobileBase.current);
            guardian.DeployWithDelay(5);
        }

        if (currentBPerks[14])
        {
            WorldObject guardian = GameObjectList.current.GetPooledUnit(ItemTypes.Energy_Guaridan);
            guardian.self.localPosition = self.position + Vector3.back * 4;
            guardian.self.SetParent(player.units.self);
            guardian.baseMod = GameManager.current.mapValues;
            guardian.baseBool = (bool[])GameManager.current.mapBools.Clone();
            guardian.player = player;
            guardian.baseBool[39] = true;
            guardian.FocusTarget(MobileBase.current);
            guardian.DeployWithDelay(5);
        }

        if (currentBPerks[15])
        {
            WorldObject guardian = GameObjectList.current.GetPooledUnit(ItemTypes.Rail_Guaridan);
            guardian.self.localPosition = self.position + Vector3.back * 4;
            guardian.self.SetParent(player.units.self);
            guardian.baseMod = GameManager.current.mapValues;
            guardian.baseBool = (bool[])GameManager.current.mapBools.Clone();
            guardian.player = player;
            guardian.baseBool[39] = true;
            guardian.FocusTarget(MobileBase.current);
            guardian.DeployWithDelay(5);
        }
    }

    /// <summary>
    /// Rebuilds the flag array from buildingPerks and refreshes the icon slots. A perk enum value
    /// of 32 or more would index past the array, while duplicate perks just set the same flag
    /// again.
    /// </summary>
    public void SynPerks()
    {
        currentBPerks = new bool[32];
        foreach (BuildingPerks perk in buildingPerks)
        {
            currentBPerks[(int)perk.bPerks] = true;
        }
        // Slots at or beyond the perk count are hidden. For example, with 2 perks, slots 3 and 2
        // are hidden and slots 1 and 0 show the perks' icons and colours.
        for (int i = 3; i >= 0; i--)
        {
            if (i >= buildingPerks.Count)
                miniPerkIcons[i].enabled = false;
            else
            {
                miniPerkIcons[i].enabled = true;
                miniPerkIcons[i].sprite = buildingPerks[i].bperkIcon;
                miniPerkIcons[i].color = buildingPerks[i].color;
            }
        }

        // Perk 12 bumps a shared counter, and OnDisable decrements it when the same flag is set.
        if (currentBPerks[12])
            GameObjectList.current.atkWaveOnKillCount++;
    }

	// Update is called once per frame
	protected override void Update () {
        base.Update();
        if (fullActivation)
        {
            // Production only ticks after full activation.
            production();
        }
    }

    /// <summary>
    /// Defender power scales the station. Each point adds 60 max HP and 30 max shield, and dpMod
    /// becomes 1.5% per point. For example, going from 2 to 5 gives temp 3, +180 max HP, +90 max
    /// shield and a dpMod of 0.075.
    /// </summary>
    public override void updateDPPower(float dpp)
    {
        // The difference is taken before base.updateDPPower runs.
        float temp = dpp - currentDPPower;
        base.updateDPPower(dpp);
        // The compiled defence values are saved before recompiling. Current HP and shield are then
        // raised by exactly how much those values grew, so damage already taken is preserved.
        float hpRec = currentDef[0];
        float esRec = currentDef[1];
        maxHitPoints += temp * 60;
        maxEnergyShield += temp * 30;
        dpMod.magnitude =  dpp * 0.015f;
        shouldCompile = true;
        CompileModifiers();
        hitPoints += currentDef[0] - hpRec;
        energyShield += currentDef[1] - esRec;
        localUnitRechargeTime = BaseUnitRechargeTime / (1 + currentDPPower / 20);
    }

    void production()
    {
        // Only perk 18 produces. Every localUnitRechargeTime seconds it queues a tank 4 units
        // behind the station with a 3 second delay. Without the perk the timer keeps growing but
        // nothing spawns.
        if (currentBPerks[18] && currentUnitChargeTime >= localUnitRechargeTime)
        {
            player.AddUnitWithDelay(ItemTypes.Unit_V_Tank, self.position + Vector3.back * 4, self.rotation, 3f, GameManager.current.mapValues, GameManager.current.mapBools);
            currentUnitChargeTime = 0;
        }
        currentUnitChargeTime += Time.deltaTime;
    }

    /// <summary>
    /// Once the base check reports low life, every low-life effect is enabled and the idle
    /// animation slows to 0.3 speed. The flag is set inside the loop, so with an empty effects
    /// array neither the flag nor the animation speed changes.
    /// </summary>
    protected override void HPCheck()
    {
        base.HPCheck();
        if (lowLife && !lowLifeFX)
        {
            foreach (GameObject fxmod in lowlifeEffects)
            {
                fxmod.SetActive(true);
                lowLifeFX = true;
                foreach (AnimationState anim in idleEffect)
                {
                    anim.speed = 0.3f;
                }
            }
        }
    }

    override public void DeathEvent()
    {
        // Prevents the death effects from running twice.
        if (dead) return;
        player.initiated = true;
        // Perk 11 adds 10 defender power, on top of the dPModifier increase applied below.
        if (currentBPerks[11])
        {
            player.DefenderPowerUp(10f);
        }
        ReferenceKeeper.current.notice.NoticeText("Critical Hostile structure eliminated!\nTension+", Color.red);
        ReferenceKeeper.current.notice.NoticeText("We gained an opportunity to deploy a command relay",Color.green);
        // Each buff this station supplied is removed from the player, using the same Modifier
        // instances added in SustainedEffect.
        if (activatedBuffs.Count > 0)
        {
            ReferenceKeeper.current.notice.NoticeText("Enemy buff supply terminated.", Color.red);
            foreach(Modifier buff in activatedBuffs)
            {
                player.RemoveGlobalBuff(buff);
            }
        }
        GameManager.current.badges[506] = false;
   
        // Counts this station toward the kill-stations objective before refreshing that objective.
        DialogueSystem.current.destroyedStation++;
        DialogueSystem.current.ObjectiveUpdate(WinCondition.Kill_X_Stations);

        player.DefenderPowerUp(dPModifier);
        DialogueSystem.current.SmallDialoge(34);
        // Perk 0 spawns a wave at the station's position. Perk 1 makes the parent AI trigger a
        // normal attack wave.
        if (currentBPerks[0])
        {
            AI.current.SpawnWave(self.position, 5);
        }
        if (currentBPerks[1])
        {
            GetComponentInParent<AI>().TrigEvents(AIEvents.AttackWave_Normal);
        }
        // A beacon from the psb prefab is left at the station's position. In capture-hold
        // missions, target stations flag it as a capture point.
        GameObject psb2 = (GameObject)Instantiate(psb, transform.position, Quaternion.identity);
        if (GameManager.current.missionPresets[1] || SPDatabase.current.currentMission == CampainMission.Sand_CAH_Mission)
        {
            if (captureHoldTarget)
            {
                psb2.GetComponent<PlayerBeacon>().captureHold = true;
                DialogueSystem.current.StartDialoge(21);
            }
        }
        if (scriptTrigger && SPDatabase.current.currentMission == CampainMission.Intro_Mission)
        {
            DialogueSystem.current.ScriptedLevelTrigger(delay);
            OtherPlay.current.initiated = true;
        }
        SetFXColor(Color.gray);
        GameObjectList.current.AssignPickUp(self.position);
        // The base death handling runs only after all of the perk-driven effects above.
        base.DeathEvent();
        MainCam.current.CamShake();
    }
    
    /// <summary>
    /// Returns true when the mobile base or union core is inside activateRange or, failing that,
    /// when HP drops below 70% of the compiled max. Squared distances avoid a square root; for
    /// example, a range of 20 is compared against 400.
    /// </summary>
    protected override bool CheckFullActivation()
    {
        if (MobileBase.current && activateRange * activateRange > Vector3.SqrMagnitude(MobileBase.current.self.position - self.position))
        {
            DialogueSystem.current.SmallDialoge(30);
            return true;
        }
        else if (UnionCore.current && activateRange * activateRange > Vector3.SqrMagnitude(UnionCore.current.self.position - self.position))
        {
            DialogueSystem.current.SmallDialoge(30);
            return true;
        }
        // For example, with a compiled max of 1000 and 650 HP this path returns true. Every call
        // that takes this path decrements defCount.
        if (hitPoints < currentDef[0] * 0.7f)
        {
            defCount--;
            DialogueSystem.current.SmallDialoge(31);
            return true;
        }
        else return false;
    }

    public override void FullActivation()
    {
        // The guard makes activation happen only once.
        if (fullActivation) return;
        base.FullActivation();
        foreach (Weapons weapon in weapon)
        {
            // Weapon recharge time is cut to 70%.
            weapon.weaponRechargeTime *= 0.7f;
        }
        ReferenceKeeper.current.notice.NoticeText("Enemy station has activated defense protocol!", Color.red);
        AI.current.SpawnWave(MobileBase.current.self.position, 4);
        // Every registered station with perk 6 whose detectionRange reaches this one adds 4 AI
        // resource. That includes this station itself when it has the perk, since its own distance
        // is zero.
        foreach (ProductionBase b in AIDetection.buildings)
        {
            if (b.currentBPerks[6] && Vector3.SqrMagnitude(b.self.position - self.position) < b.detectionRange * b.detectionRange)
                AI.current.aIResource += 4;
        }
        if (currentBPerks[2])
        {
            AI.current.TrigEvents(AIEvents.AttackWave_Intercept);
            AI.current.aIResource += 1;
        }
        // Any of the buff-supply perks (3, 4, 5, 7, 8, 9) starts the global buff supply.
        if (currentBPerks[8] || currentBPerks[7] || currentBPerks[9] || 
            currentBPerks[3] || currentBPerks[4] || currentBPerks[5])
        {
            SustainedEffect();
        }
        if (currentBPerks[10])
        {
            // Perk 10 adds 25 range to every weapon.
            for (int i = 0; i < weapon.Length; i++)
            {
                weapon[i].weaponRange += 25;
            }
        }
        if (currentBPerks[19] || currentBPerks[20] || currentBPerks[21])
        {
            DropTurrets();
        }
        StartCoroutine(HpStageCheck());
        plane.material = activateMat;
        StartCoroutine(CallReinforcements());
    }

    /// <summary>
    /// Builds one turret list from all turret perks present, so perks stack. Each entry is then
    /// deployed from the pool near the station after 8 seconds. For example, perk 19 at danger
    /// level 12 adds 2 missile and 2 cannon turrets.
    /// </summary>
    void DropTurrets()
    {
        List<ItemTypes> turrets = new List<ItemTypes>();
        if (currentBPerks[19])
        {
            if (SPDatabase.current.dangerLevel < 10)
            {
                turrets.Add(ItemTypes.Building_CannonTurret);
                turrets.Add(ItemTypes.Building_CannonTurret);
                turrets.Add(ItemTypes.Building_CannonTurret);
                turrets.Add(ItemTypes.Building_CannonTurret);
            }
            else if (SPDatabase.current.dangerLevel < 15)
            {
                turrets.Add(ItemTypes.Building_MissleTurret);
                turrets.Add(ItemTypes.Building_MissleTurret);
                turrets.Add(ItemTypes.Building_CannonTurret);
                turrets.Add(ItemTypes.Building_CannonTurret);
            }
            else
            {
                turrets.Add(ItemTypes.Building_MachineGun);
                turrets.Add(ItemTypes.Building_MachineGun);
                turrets.Add(ItemTypes.Building_MissleTurret);
                turrets.Add(ItemTypes.Building_CannonTurret);
                turrets.Add(ItemTypes.Building_MinigunDroneTurret);
            }
        }
        if (currentBPerks[20])
        {
            if (SPDatabase.current.dangerLevel < 7)
            {
                turrets.Add(ItemTypes.Building_EnergyProjTurret);
                turrets.Add(ItemTypes.Building_EnergyProjTurret);
                turrets.Add(ItemTypes.Building_EnergyProjTurret);
            }
            else if (SPDatabase.current.dangerLevel < 12)
            {
                turrets.Add(ItemTypes.Building_BeamTurret);
                turrets.Add(ItemTypes.Building_BeamTurret);
                turrets.Add(ItemTypes.Building_EnergyProjTurret);
                turrets.Add(ItemTypes.Building_EnergyProjTurret);
            }
            else if (SPDatabase.current.dangerLevel < 19)
            {
                turrets.Add(ItemTypes.Energy_Ball_Turret);
                turrets.Add(ItemTypes.Energy_Ball_Turret);
                turrets.Add(ItemTypes.Building_BeamTurret);
                turrets.Add(ItemTypes.Building_EnergyProjTurret);
            }
            else
            {
                turrets.Add(ItemTypes.Energy_Ball_Turret);
                turrets.Add(ItemTypes.Building_BeamTurret);
                turrets.Add(ItemTypes.Building_SpikeTurret);
                turrets.Add(ItemTypes.Energy_Ball_Turret);
                turrets.Add(ItemTypes.Building_BeamTurret);
                turrets.Add(ItemTypes.Building_SpikeTurret);
            }
        }
        if (currentBPerks[21])
        {
            if(SPDatabase.current.dangerLevel < 15)
            {
                turrets.Add(ItemTypes.Building_RailTurret);
                turrets.Add(ItemTypes.Building_RailTurret);
                turrets.Add(ItemTypes.Building_RailTurret);
                turrets.Add(ItemTypes.Building_RailTurret);
            }
            else
            {
                turrets.Add(ItemTypes.Building_RailTurret);
                turrets.Add(ItemTypes.Building_RailTurret);
                turrets.Add(ItemTypes.Building_CutbeamTurret);
                turrets.Add(ItemTypes.Building_CutbeamTurret);
                turrets.Add(ItemTypes.Building_FanGunTurret);
                turrets.Add(ItemTypes.Building_FanGunTurret);
            }
        }
        foreach (ItemTypes turret in turrets)
        {
            WorldObject force = GameObjectList.current.GetPooledUnit(turret);
            force.self.localPosition = ResourceManager.GenerateSpawnPoint(self.position, 15);
            force.self.SetParent(player.units.self);
            force.baseMod = GameManager.current.mapValues;
            // Unlike guardians, turrets receive the shared mapBools array itself rather than a
            // clone.
            force.baseBool = GameManager.current.mapBools;
            force.player = player;
            force.DeployWithDelay(8);
        }
    }
    
    /// <summary>
    /// Perk buffs grow with danger level. At danger 10, for example, health is +0.3, damage +0.25
    /// and move speed +0.45. They are stored in activatedBuffs before being applied, so DeathEvent
    /// can later remove the same instances.
    /// </summary>
    void SustainedEffect()
    {
        ReferenceKeeper.current.notice.NoticeText("Enemy station are now supplying bonuses for all enemy units!", Color.red);
        if (currentBPerks[8])
        {
            Modifier temp = new Modifier(Mod_Subclass_Value.HP_Scale, 0.2f + SPDatabase.current.dangerLevel * 0.01f);
            temp.buffDescription = "Enemy Health buff";
            activatedBuffs.Add(temp);
        }
        if (currentBPerks[7])
        {
            Modifier temp = new Modifier(Mod_Subclass_Value.DMG_Scale, 0.15f + SPDatabase.current.dangerLevel * 0.01f);
            temp.buffDescription = "Enemy Damange buff";
            activatedBuffs.Add(temp);
        }

        if (currentBPerks[9])
        {
            Modifier temp = new Modifier(Mod_Subclass_Value.MoveSpeed_Scale, 0.3f + SPDatabase.current.dangerLevel * 0.015f);
            temp.buffDescription = "Enemy Move Speed buff";
            activatedBuffs.Add(temp);
        }

        if (currentBPerks[3])
        {
            Modifier temp = new Modifier(Mod_Subclass_Bool.Convert_to_Ballistic, true);
            temp.buffDescription = "Enemy Ballistic conversion buff";
            activatedBuffs.Add(temp);
        }

        if (currentBPerks[4])
        {
            Modifier temp = new Modifier(Mod_Subclass_Bool.Convert_to_Energy, true);
            temp.buffDescription = "Enemy Energy conversion buff";
            activatedBuffs.Add(temp);
        }

        if (currentBPerks[5])
        {
            Modifier temp = new Modifier(Mod_Subclass_Bool.Convert_to_Rail, true);
            temp.buffDescription = "Enemy Rail conversion buff";
            activatedBuffs.Add(temp);
        }

        foreach (Modifier buff in activatedBuffs)
        {
            player.AddGlobalBuff(buff);
        }
    }

    protected override void OnDisable()
    {
        // Undoes the counter increase made in SynPerks for perk 12.
        if (currentBPerks[12])
            GameObjectList.current.atkWaveOnKillCount--;
        base.OnDisable();
        AIDetection.buildings.Remove(this);
    }

    /// <summary>
    /// Rolls perks by rarity-weighted picks. Up to three general perks are drawn without
    /// replacement from a copy of the candidate list, then one defense perk is added. Mission
    /// presets 4 to 6 can then force a factory perk into slot 0.
    /// </summary>
    void AssignBPerk()
    {
        // The random integer upper bound is exclusive. At danger 0 the call is Range(1, 3), giving
        // 1 or 2 perks. At danger 20 it is Range(1, 5), giving 1 to 4, which is then capped at 3.
        int totalBPerks = Random.Range(1, 3 + (int)(SPDatabase.current.dangerLevel * 0.1f));
        totalBPerks = totalBPerks > 3 ? 3 : totalBPerks;
        List<BuildingPerks> currentPerks = new List<BuildingPerks>(GameObjectList.current.currentBuildingPerks);
        for (int i = 0; i < totalBPerks; i++)
        {
            int wholeProbablity = 0;
            foreach (BuildingPerks perk in currentPerks)
            {
                wholeProbablity += perk.rarity;
            }
            // Roulette pick. The first perk whose running rarity sum reaches the roll is chosen;
            // for example, rarities 5, 3 and 2 with a roll of 6 choose the second. A roll of 0
            // always picks the first perk.
            int randomValue = Random.Range(0, wholeProbablity);
            int tem1 = 0;
            foreach (BuildingPerks perk in currentPerks)
            {
                tem1 += perk.rarity;
                if (tem1 >= randomValue)
                {
                    buildingPerks.Add(perk);
                    // The list is changed inside the foreach, which is only valid because the loop
                    // breaks right away.
                    currentPerks.Remove(perk);
                    break;
                }
            }
        }
        int wholeDefProbablity = 0;
        foreach (BuildingPerks perk in GameObjectList.current.currentDefensePerks)
        {
            wholeDefProbablity += perk.rarity;
        }
        int defRandomValue = Random.Range(0, wholeDefProbablity);
        int tem2 = 0;
        foreach (BuildingPerks perk in GameObjectList.current.currentDefensePerks)
        {
            tem2 += perk.rarity;
            if (tem2 >= defRandomValue)
            {
                buildingPerks.Add(perk);
                break;
            }
        }

        // Only the first matching preset applies. Its flag is then cleared, so just one station
        // receives the forced factory perk.
        if (GameManager.current.missionPresets[4] && !buildingPerks.Exists(element => element.bPerks == BPerks.War_Factory))
        {
            buildingPerks[0] = GameObjectList.current.allBuildingPerks.Find(element => element.bPerks == BPerks.War_Factory);
            GameManager.current.missionPresets[4] = false;
        }
        else if (GameManager.current.missionPresets[5] && !buildingPerks.Exists(element => element.bPerks == BPerks.Energy_factory))
        {
            buildingPerks[0] = GameObjectList.current.allBuildingPerks.Find(element => element.bPerks == BPerks.Energy_factory);
            GameManager.current.missionPresets[5] = false;
        }
        else if (GameManager.current.missionPresets[6] && !buildingPerks.Exists(element => element.bPerks == BPerks.Rail_Factory))
        {
            buildingPerks[0] = GameObjectList.current.allBuildingPerks.Find(element => element.bPerks == BPerks.Rail_Factory);
            GameManager.current.missionPresets[6] = false;
        }
    }

    /// <summary>
    /// Each overdrive perk present applies a 30 second buff through ApplyBuff, triggers an
    /// augmentation burst, or calls reinforcements. Modifiers are recompiled once at the end, and
    /// the dialogue line plays only if at least one perk fired.
    /// </summary>
    protected override void DefenseOverdrive()
    {
        base.DefenseOverdrive();
        bool hasActivated = false;
        if (currentBPerks[22])
        {
            // Perk 22 adds three flat resist modifiers. Only the ballistic one carries the icon
            // and description.
            Modifier buff = new Modifier(Mod_Subclass_Value.BallisticDMG_Resist_Rating_Flat, 100, BuffIcon.All_Resist);
            buff.buffDescription = "Temporary damage resistance";
            StartCoroutine(ApplyBuff(buff,30));
            StartCoroutine(ApplyBuff(new Modifier(Mod_Subclass_Value.EnergyDMG_Resist_Rating_Flat, 100), 30));
            StartCoroutine(ApplyBuff(new Modifier(Mod_Subclass_Value.RailDMG_Resist_Rating_Flat, 100), 30));
            hasActivated = true;
            ReferenceKeeper.current.notice.NoticeText("Enemy structure activated defense overdrive, it will have significantly increased defense for a limited duration.", Color.red);
        }
        if (currentBPerks[24])
        {
            Modifier buff = new Modifier(Mod_Subclass_Value.DMG_Percent, 1, BuffIcon.Damage);
            buff.buffDescription = "Temporary damage buff";
            StartCoroutine(ApplyBuff(buff, 30));
            hasActivated = true;
            ReferenceKeeper.current.notice.NoticeText("Enemy structure activated defense overdrive, it will have significantly increased damage for a limited duration.", Color.red);
        }
        if(currentBPerks[23])
        {
            Modifier buff = new Modifier(Mod_Subclass_Value.FireRate_Percent, 1, BuffIcon.FireRate);
            buff.buffDescription = "Temporary fire rate buff";
            StartCoroutine(ApplyBuff(buff, 30));
            ReferenceKeeper.current.notice.NoticeText("Enemy structure activated defense overdrive, it will have significantly increased fire rate for a limited duration.", Color.red);
            hasActivated = true;
        }
        if (currentBPerks[28])
        {
            Modifier buff = new Modifier(Mod_Subclass_Value.Additional_Projectiles, 1, BuffIcon.MultiShot);
            buff.buffDescription = "Temporary projectile increase";
            StartCoroutine(ApplyBuff(buff, 30));
            hasActivated = true;
            ReferenceKeeper.current.notice.NoticeText("Enemy structure activated defense overdrive, it will have multi attack for a limited duration.", Color.red);
        }
        if (currentBPerks[27])
        {
            AI.current.StartCoroutine(AI.current.Reinforce(self.position, 5));
            hasActivated = true;
            ReferenceKeeper.current.notice.NoticeText("Enemy structure activated defense overdrive, it will have additional reinforcements for a limited duration.", Color.red);
        }
        if (currentBPerks[29])
        {
            // Uses the augmentation objects created in PreloadAugmentations for the same perk
            // indices.
            unitAugmentations.energyBurst.StartBurst(9, false);
            hasActivated = true;
            ReferenceKeeper.current.notice.NoticeText("Enemy structure activated defense overdrive, it will have powerful energy burst active for a short duration.", Color.red);
        }
        if(currentBPerks[30])
        {
            unitAugmentations.railCross.StartBurst(9, false);
            hasActivated = true;
            ReferenceKeeper.current.notice.NoticeText("Enemy structure activated defense overdrive, it will have powerful rail beam active for a short duration.", Color.red);
        }
        if (currentBPerks[31])
        {
            unitAugmentations.rocketBarrage.StartBurst(9, false);
            hasActivated = true;
            ReferenceKeeper.current.notice.NoticeText("Enemy structure activated defense overdrive, it will have powerful rocket barrage active for a short duration.", Color.red);
        }
        if (currentBPerks[25])
        {
            Modifier buff = new Modifier(Mod_Subclass_Value.Splash_Range, 10, BuffIcon.Splash);
            buff.buffDescription = "Temporary splash range increase";
            StartCoroutine(ApplyBuff(buff, 30));
            StartCoroutine(ApplyBuff(new Modifier(Mod_Subclass_Bool.SplashDMG, true), 30));
            ReferenceKeeper.current.notice.NoticeText("Enemy structure activated defense overdrive, it will have splash damage for a limited duration.", Color.red);
            hasActivated = true;
        }
        if (currentBPerks[26])
        {
            Modifier buff = new Modifier(Mod_Subclass_Value.DMG_Effect_Efficiency_Percent, 3, BuffIcon.Status_Effect_Efficiency);
            buff.buffDescription = "Temporary status effect increase";
            StartCoroutine(ApplyBuff(buff, 30));
            hasActivated = true;
            ReferenceKeeper.current.notice.NoticeText("Enemy structure activated defense overdrive, it will have increase status effect efficiency for a limited duration.", Color.red);
        }
        CompileModifiers();
        if (hasActivated) DialogueSystem.current.SmallDialoge(29);
    }
    
    /// <summary>
    /// Waits one frame, then spawns a wave at the station if the mobile base is within
    /// activateRange. The check runs only once, followed by a final wait on the shared ten value.
    /// </summary>
    IEnumerator CallReinforcements()
    {
        yield return null;
        if (MobileBase.current && activateRange * activateRange > Vector3.SqrMagnitude(MobileBase.current.self.position - self.position))
        {
            AI.current.SpawnWave(self.position, 0);
        }
        yield return GameObjectList.current.ten;
    }

    /// <summary>
    /// Uses the same rarity roulette as AssignBPerk over the tower weapons. The chosen prefab is
    /// instantiated, parented to the station, placed at its offset and activated.
    /// </summary>
    void EquipWeapon()
    {
        int totalProbablity = 0;
        foreach (Weapons weapon in GameObjectList.current.towerWeapons)
        {
            totalProbablity += weapon.structuralWeapon.rarity;
        }
        int randomValue = Random.Range(0, totalProbablity);
        int tem1 = 0;
        foreach (Weapons weapon in GameObjectList.current.towerWeapons)
        {
            tem1 += weapon.structuralWeapon.rarity;
            if (tem1 >= randomValue)
            {
                GameObject weaponObj = Instantiate(weapon.gameObject) as GameObject;
                weaponObj.transform.SetParent(transform);
                weaponObj.transform.localPosition = weapon.structuralWeapon.positionOffset;
                weaponObj.SetActive(true);
                break;
            }
        }
    }

    /// <summary>
    /// After the base fills statusInfos, one entry per perk is appended, and the tooltip shows
    /// whether the station is activated or dormant.
    /// </summary>
    public override List<StatusInfo> UpdateEffectInfo()
    {
        base.UpdateEffectInfo();
        foreach (BuildingPerks perk in buildingPerks)
            statusInfos.Add(new StatusInfo(perk.bperkIcon, perk.color, perk.description));
        if (fullActivation)
            unitToolTip.SetStatusText("Activated", Color.red);
        else unitToolTip.SetStatusText("Dormant", Color.green);
        return statusInfos;
    }
}
