/*
 * The player-controlled commander unit. In Awake it builds its weapons and armour stats from the
 * saved loadout in SPDatabase, and reserves health or power for each equipped item's cost. Each
 * frame, Update handles the pause keys, inspection on left click, target marking on right click
 * shared with nearby allies, keyboard movement that overrides the NavMeshAgent, engine audio and
 * power regeneration. UpdateValues recomputes the defensive stats, the reflection values and the
 * power pool, subtracting the reserved amounts. HPCheck drives the retreat and emergency-escape
 * UI. Death and extraction move the spawn object's audio listener to where the commander ends.
 */
using UnityEngine;
using System.Collections;
using TeamUtility.IO;
using UnityEngine.EventSystems;

public class MobileBase : Unit
{

    private float pressedTimer;
    private Vector3 movement;
    public float turnSmoothing;
    /// <summary>
    /// The summed cost of the equipped items, filled once in Awake and subtracted from Max_MP in
    /// UpdateValues.
    /// </summary>
    public float reservedPower;
    /// <summary>
    /// The same item costs when the convert flags route them to health; UpdateValues subtracts this
    /// from the HP maximum.
    /// </summary>
    public float reservedHealth;
    /// <summary>
    /// HPCheck only escapes automatically, or offers the escape button, while this is true.
    /// EmergencyEscape clears it, and reaching full HP sets it again.
    /// </summary>
    public bool canEscape = true;
    public bool trackMouse;
    public Vector3 mousePos;
    public string[] displayStringCach;
    public float[] displayFloatCach;
    /// <summary>
    /// Set in Awake to the most recently awakened commander.
    /// </summary>
    public static MobileBase current;
    public bool moving;
    /// <summary>
    /// Awake reads SPDatabase weapon[i] for each slot index, so the loadout's weapon array needs at
    /// least as many entries as this one.
    /// </summary>
    public GameObject[] weaponSlots;

    /// <summary>
    /// h and v hold the previous frame's axes when Update's audio stop check reads them, because
    /// they are overwritten only after that check.
    /// </summary>
    private float h;
    private float v;
    private RaycastHit mouseHit;
    private float a;
    private float b;
    /// <summary>
    /// Only allocated, together with rechargefx, in PreloadModifiers when aoeEnergyShieldRecharge
    /// is set; OribitalRecharge writes into it.
    /// </summary>
    private float[] rechargeDMG;
    private GameObject rechargefx;

    private float shieldBarLerp;
    private bool shieldBarLerping;
    private float hpBarLerp;
    private bool hpBarLerping;
    private Quaternion hpTarget;

    protected override void Awake()
    {
        self = transform;
        current = this;
        // Loadout weapons are spawned, configured and parented to self before base.Awake runs, so
        // they already exist as children at that point.
        for(int i = 0 ; i < weaponSlots.Length ; i++)
        {
            if(SPDatabase.current.weapon[i].item)
            {
                GameObject weaponW = (GameObject)Instantiate(GameObjectList.current.GetWeapon(SPDatabase.current.weapon[i].itemType),weaponSlots[i].transform.position,Quaternion.identity);
                Weapons quickReference = weaponW.GetComponent<Weapons>();
                quickReference.baseMod = SPDatabase.current.weapon[i].itemValues;
                quickReference.baseBool = SPDatabase.current.weapon[i].itemBools;
                // UpdateValues skips the range-based stopping distance for weapons marked
                // uniqueWeapon, so loadout weapons never set it.
                quickReference.uniqueWeapon = true;
                weaponW.transform.SetParent(self);
                weaponW.SetActive(true);
            }
        }
        baseMod = SPDatabase.current.combinedArmorMod;
        baseBool = SPDatabase.current.combinedArmorBool;
        baseMod[Mod_Value.MaxHP_Div] += 0.005f;
        base.Awake();
        // Each equipped weapon's cost is reserved from power, or from health when convertPowerToHP
        // is set. Armour uses its own flag, so the two can feed different pools. For example,
        // weapons costing 200 and 300 with the flag off give reservedPower 500.
        foreach(BaseItem item in SPDatabase.current.weapon)
        {
            if(item.item)
            {
                if(SPDatabase.current.combinedArmorBool[Mod_Bool.convertPowerToHP])
                {
                    reservedHealth += item.cost;
                }
                else
                {
                    reservedPower += item.cost;
                }
            }
        }
        foreach(BaseItem item in SPDatabase.current.armor)
        {
            if(item.item)
            {
                if(SPDatabase.current.combinedArmorBool[Mod_Bool.convertArmorPowerToHP])
                {
                    reservedHealth += item.cost;
                }
                else
                {
                    reservedPower += item.cost;
                }
            }
        }
        displayStringCach = new string[9];
        displayFloatCach = new float[9];
    }

    protected override void OnEnable()
    {
        base.OnEnable();
        // The owning player starts at full power, using Max_MP as it stands after base.OnEnable.
        player.currentMana = currentDef[Def.Max_MP];
        // The spawn point's listener stays off while the commander is alive; DeathEvent and
        // Extracted turn it back on.
        PlayerSpawn.current.GetComponent<AudioListener>().enabled = false;
        ReferenceKeeper.current.ui.gameObject.SetActive(true);
        // The minimap starts on every mission except the intro, where it starts only once unlocked
        // is set.
        if(SPDatabase.current.currentMission!= CampainMission.Intro_Mission || SPDatabase.current.unlocked)
        {
            ReferenceKeeper.current.minimapBackground.StartMinimap();
        }
        if(CampainDialogue.current)
        {
            DialogueSystem.current.StartDialoge(25);
        }
        if(GameManager.current.missionPresets[12])
        {
            Instantiate(GameObjectList.current.specialProps.detector);
        }
        DialogueSystem.current.ObjectiveUpdate(WinCondition.Escort);
    }
    protected override void PreloadModifiers(){
        base.PreloadModifiers();
        if(currentBool[Mod_Bool.aoeEnergyShieldRecharge])
        {
            // An 18-slot damage array used by OribitalRecharge. Slots 14 and 13 are preset here,
            // and slot 4 is filled on each recharge.
            rechargeDMG = new float[18];
            rechargeDMG[14] = 100f;
            rechargeDMG[13] = 4f;
            rechargefx = (GameObject)Instantiate(GameObjectList.current.abilities[1]);
        }
    }

    public void UpdateDefDisplay(){
        ReferenceKeeper.current.hpDisplay.UpdateStatus();    
    }

    protected override void Update ()
    {
        // Map, Submit or Cancel pauses the game through the minimap button, but only when the game
        // is not already paused.
        if(InputManager.GetButtonDown("Map") || InputManager.GetButtonDown("Submit") || InputManager.GetButtonDown("Cancel"))
        {
            if(!GameManager.paused)
            {
                ReferenceKeeper.current.minimapButton.PauseGame();
            }
        }
        base.Update();
        if(!GameManager.paused)
        {
            if(InputManager.GetMouseButtonDown(0))
            {
                // Left click shows the info panel and the selection frame for any WorldObject on
                // the unit layer within 200 units along the camera ray, whether friend or foe.
                if(Physics.Raycast (MainCam.current.selfCam.ScreenPointToRay(InputManager.mousePosition) , out mouseHit , 200f , GameManager.unitMask))
                {
                    WorldObject wo =  mouseHit.transform.GetComponent<WorldObject>();
                    if(wo)
                    {
                        ReferenceKeeper.current.statusInfo.ShowUnitInfo(wo);
                        ReferenceKeeper.current.selectFrame.SetUp(wo);
                    }
                }
            }
        }
        moving = false;
        // A right click on an enemy, when the pointer is not over UI, focuses that enemy. The
        // focus is then shared with every nearby aware unit of the same player.
        if(!GameManager.paused && InputManager.GetMouseButton(1) && !EventSystem.current.IsPointerOverGameObject())
        {
            if(Physics.Raycast (MainCam.current.selfCam.ScreenPointToRay(InputManager.mousePosition) , out mouseHit , 200f , GameManager.unitMask))
            {
                WorldObject target = mouseHit.transform.GetComponent<WorldObject>();
                if(target && target.player.sides != player.sides)
                {   
                    FocusTarget(target);
                    ReferenceKeeper.current.marker00.MarkTarget(target);
                    // All marking lines are reset first, so only the lines of the current order
                    // stay visible.
                    for(int i = 0 ; i<GameObjectList.current.lines.Length ; i++)
                    {
                        GameObjectList.current.lines[i].ResetLine();
                    }
                    nearbyObjects = RTS.AIDetection.FindNearbyObjects(self.position , detectionRange);
                    int markerCount = 0;
                    bool hasMarked = false;
                    foreach(WorldObject doer in nearbyObjects)
                    {
                        if(doer.player == player && doer.currentBool[Mod_Bool.aware])
                        {
                            doer.FocusTarget(target);
                            GameObjectList.current.lines[markerCount].MarkingLine(doer , target);
                            markerCount ++;
                            markerCount = markerCount >= GameObjectList.current.lines.Length ? 0 : markerCount;
                            hasMarked = true;
                        }
                    }
                    // The confirmation clip plays once per click, and only if at least one ally
                    // took the target.
                    if(hasMarked)
                    {
                        DialogueSystem.current.PlaySmallClip(SmallAudio.MarkTarget);
                    }
                }
            }
        }
        // Engine audio starts once the nav velocity exceeds 0.5 on x or z. It stops only when the
        // previous frame's keyboard axes were zero and both components are below 0.5.
        if(!audiosource.isPlaying)
        {
            if(nav.velocity.x > 0.5f || nav.velocity.z > 0.5f)
            {
                audiosource.Play();
                moving = true;
            }
        }
        else if(h == 0 && v == 0 )
        {
            if(nav.velocity.x<0.5f && nav.velocity.z < 0.5f)
            {
                audiosource.Stop();
            }
        }
        h = InputManager.GetAxis("Horizontal");
        v = InputManager.GetAxis("Vertical");

        // Keyboard input takes over from navigation: the agent's velocity is zeroed and the agent
        // is stopped, while the transform is rotated and moved directly.
        if(!Mathf.Approximately(h,0f)|| !Mathf.Approximately(v,0f))
        {
            nav.velocity = Vector3.zero;
            Rotating(h , v);
            Move(h, v);
            nav.Stop();
            moving = true;
            if(!audiosource.isPlaying)
            {
                audiosource.Play();
            }
        }

        // The HP display refreshes and power regenerates every frame, including while paused.
        UpdateDefDisplay();
        PowerUpdate();
    }

    /// <summary>
    /// After one frame, this loops until stopped, sampling the mouse-mask hit into mousePos and
    /// yielding GameObjectList.current.point03 between samples. A miss keeps the previous point.
    /// </summary>
    public IEnumerator MouseTracking()
    {
        yield return null;
        while(true)
        {
            if(Physics.Raycast (MainCam.current.selfCam.ScreenPointToRay( InputManager.mousePosition) , out mouseHit , 200f , GameManager.current.mouseMask))
            {
                mousePos = mouseHit.point;
            }
            yield return GameObjectList.current.point03;
        }
    }

    /// <summary>
    /// Overridden to do nothing, so no automatic decision logic runs for the commander.
    /// </summary>
    protected override void DecideWhatToDo()
    {
        return;
    }
    protected override void HPCheck(){
        base.HPCheck();
        if(ReferenceKeeper.current.retreatButton )
        {
            // Retreat is offered only after the mission is won and while the commander is within
            // 15 units of the forward base, since the squared distance must be under 225.
            if(DialogueSystem.current.won && Vector3.SqrMagnitude(self.position - ForwardBase.current.self.position) < 225f)
            {
                ReferenceKeeper.current.retreatButton.FadeIn();
            }
            else
            {
                ReferenceKeeper.current.retreatButton.FadeOut();
            }
        }
        // At low life with an escape available, units flagged shouldEscape warp at once. Otherwise
        // the manual escape button is shown and announced; the activeInHierarchy check stops the
        // notice from repeating on each check.
        if(lowLife && canEscape)
        {
            if(currentBool[Mod_Bool.shouldEscape])
            {
                EmergencyEscape(ForwardBase.current , false);
            }
            else if(!ReferenceKeeper.current.emergencyEscape.gameObject.activeInHierarchy)
            {
                ReferenceKeeper.current.emergencyEscape.Activate();
                ReferenceKeeper.current.notice.NoticeText("Hull critical, emergency relay teleport authorized.", Color.green);
                DialogueSystem.current.PlaySmallClip(SmallAudio.NearDeath);
            }
        }
        else
        {
            // Close is called on every check while the commander is not both at low life and able
            // to escape.
            ReferenceKeeper.current.emergencyEscape.Close();
        }

        if(fullLife && !canEscape)
        {
            canEscape = true;
            ReferenceKeeper.current.notice.NoticeText("Emergency Escape Recharged", Color.green);
        }
    }
    void Move(float h , float v)
    {

        movement.Set(h, 0f, v);
        // The direction is normalized, so diagonal input is no faster. For example, h=1 and v=1
        // move Move_Speed*deltaTime along the diagonal, not 1.41 times that. The move goes
        // straight to the transform and bypasses the navmesh.
        movement = movement.normalized * currentDef[Def.Move_Speed] * Time.deltaTime;
        self.position += movement;
    }

    void Rotating(float horizontal, float vertical)
    {
        Vector3 targetDirection = new Vector3(horizontal, 0f, vertical);
        Quaternion tRotation = Quaternion.LookRotation(targetDirection, Vector3.up);
        // The lerp by turnSmoothing*deltaTime eases toward the input direction each frame. Update
        // calls this only with nonzero input, which LookRotation needs.
        Quaternion newRotation = Quaternion.Lerp(self.rotation, tRotation, turnSmoothing * Time.deltaTime);
        self.rotation = newRotation;
    }

    public override void TakeDamage(float[] dMG , bool[] prop, WorldObject attackOrigin)
    {
        // Once dead, both the HP shake and the damage are skipped.
        if(!dead)
        {
            ReferenceKeeper.current.hpDisplay.ShakeHp();
            base.TakeDamage(dMG, prop, attackOrigin);
        }
    }

    public override void TakeReflectDamage(float[] dMG){
        base.TakeReflectDamage(dMG);
        ReferenceKeeper.current.hpDisplay.ShakeHp();
    }
    void PowerUpdate()
    {
        // Mana moves toward Max_MP at MP_RGen per second without overshooting. For example, 1000
        // of 1500 at 60 per second gains 1 per frame at 60 fps.
        Human.current.currentMana = Mathf.MoveTowards(Human.current.currentMana , currentDef[Def.Max_MP] , currentDef[Def.MP_RGen] * Time.deltaTime);
        ReferenceKeeper.current.powerDisplay.UpdateStatus();
    }

    /// <summary>
    /// Each status notice plays its tutorial dialogue only the first time, as tracked in record
    /// slots 0 to 2, and not while another dialogue is running. The text notice always shows.
    /// </summary>
    protected override void SupressionNotice(){
        if(!SPDatabase.current.record[0] && !DialogueSystem.current.dialoging)
        {
            DialogueSystem.current.StartDialoge(2);
            SPDatabase.current.record[0] = true;
        }
        ReferenceKeeper.current.notice.NoticeText( "Commander Unit has been <color=lime>suppressed</color> , damage output reduced." , Color.white);
    }
    protected override void ImmobilizationNotice(){
        if(!SPDatabase.current.record[1] && !DialogueSystem.current.dialoging)
        {
            DialogueSystem.current.StartDialoge(3);
            SPDatabase.current.record[1] = true;
        }
        ReferenceKeeper.current.notice.NoticeText("Commander Unit has been <color=red>Immobilized</color> , movement reduced.", Color.white);
    }
    protected override void PiercedNotice(){
        if(!SPDatabase.current.record[2] && !DialogueSystem.current.dialoging)
        {
            DialogueSystem.current.StartDialoge(4);
            SPDatabase.current.record[2] = true;
        }
        ReferenceKeeper.current.notice.NoticeText("Commander Unit has been <color=blue>Pierced</color> , damage taken increased.", Color.white); 
    }
    protected override void SupressionExpire(){
        ReferenceKeeper.current.notice.NoticeText( "<color=lime>suppressed</color> effect expired." , Color.white);
    }
    protected override void ImmobilizationExpire(){
        ReferenceKeeper.current.notice.NoticeText("<color=red>Immobilized</color> effect expired.", Color.white);
    }
    protected override void PiercedExpire(){
        ReferenceKeeper.current.notice.NoticeText("<color=blue>Pierced</color> effect expired.", Color.white); 
    }

    public override void UpdateValues()
    {
        // base defensive stats
        preHp = currentDef[Def.HP];
        // The HP maximum is base plus additions, scaled, minus reservedHealth. For example,
        // maxHitPoints 1000, HostMaxHP 0, MaxHP_Percent 0.2, HostMaxHP_Mp 1 and a reserve of 200
        // give 1000.
        currentDef[Def.HP] = (maxHitPoints + currentMod[Mod_Value.HostMaxHP]) * (1 + currentMod[Mod_Value.MaxHP_Percent]) * currentMod[Mod_Value.HostMaxHP_Mp] 
            - reservedHealth;
        // When the maximum rises, current hitPoints rises by the same amount; a drop leaves
        // hitPoints unchanged.
        if(preHp < currentDef[Def.HP])
        {
            hitPoints += currentDef[Def.HP] - preHp;
        }
        currentDef[Def.ES] = (maxEnergyShield + currentMod[Mod_Value.HostMaxES]) 
            * (1 + currentMod[Mod_Value.ESEhancement_Percent] + currentMod[Mod_Value.DefenceAllEhancement_Percent])
            * currentMod[Mod_Value.HostMaxES_Mp];
        currentDef[Def.AR] = (armorRating + currentMod[Mod_Value.ARExtend]) 
            * (1 + currentMod[Mod_Value.AREhancement_Percent] + currentMod[Mod_Value.DefenceAllEhancement_Percent])
            * currentMod[Mod_Value.HostARMp];
        currentDef[Def.DEF] = (maxDeflection + currentMod[Mod_Value.MaxDEFExtend])
             * (1 + currentMod[Mod_Value.DEFEhancement_Percent] + currentMod[Mod_Value.DefenceAllEhancement_Percent])
             * currentMod[Mod_Value.HostMaxDEFMp];
        currentDef[Def.DT] = deflectorThelshold + currentMod[Mod_Value.DTExtend];
        // AR_Curve is fixed at 0.5 whatever the modifiers are.
        currentDef[Def.AR_Curve] = 0.5f;
		currentDef[Def.BRS] = (bResist + currentMod[Mod_Value.BallisticResistExtend]) * (1 + currentMod[Mod_Value.BallisticResistEnhancement_Percent]);
        currentDef[Def.ERS] = (eResist + currentMod[Mod_Value.EnergyResistExtend]) * (1 + currentMod[Mod_Value.EnergyResistEnhancement_Percent]);
        currentDef[Def.RRS] = (rResist + currentMod[Mod_Value.RadioResistExtend]) * (1 + currentMod[Mod_Value.RadioResistEnhancement_Percent]);
        currentDef[Def.SRS] = supressionResist + currentMod[Mod_Value.SupressionResistExtend];
        currentDef[Def.IRS] = immobilResist + currentMod[Mod_Value.ImmobilizationResistExtend];
        currentDef[Def.PRS] = pierceResist + currentMod[Mod_Value.PierceResistExtend];
        currentDef[Def.Special_Effect_Reduction] = specialReduction + currentMod[Mod_Value.SpecialReductionExtend];
        currentDef[Def.Move_Speed] = (baseMoveSpeed + currentMod[Mod_Value.MoveSpeedExtend]) * (1 + currentMod[Mod_Value.MoveSpeedEnhancement]) * currentMod[Mod_Value.MoveSpeedMp];
        // This override does not call base.UpdateValues, so it sets nav.speed itself.
        nav.speed = currentDef[Def.Move_Speed];
        currentDef[Def.Buff_Radius] = (buffRange + currentMod[Mod_Value.BuffRangeExtend]) * (1 + currentMod[Mod_Value.BuffRangeEnhancement_Percent])* currentMod[Mod_Value.BuffRangeMp];
        
        // thorn
        reflectValues =  new float[12];
        // A fresh 12-slot array is built on each call. Slots 0, 4 and 8 take the ballistic, energy
        // and radio reflect amounts, slots 1, 5 and 9 their reflection values, and the remaining
        // slots stay 0.
        reflectValues[0] = currentMod[Mod_Value.BallisticReflectExtend] * (1 + currentMod[Mod_Value.BallisticReflectEnhancement_Percent] 
            + currentMod[Mod_Value.BallisticThronEnhancement_Percent] + currentMod[Mod_Value.OverallReflectBoost]) * currentMod[Mod_Value.BallisticReflectMp] 
            * currentMod[Mod_Value.ReflectEnhancementMP];
        reflectValues[4] = currentMod[Mod_Value.EnergyReflectExtend] * (1 + currentMod[Mod_Value.EnergyReflectEnhancement_Percent] 
            + currentMod[Mod_Value.EnergyThronEnhancement_Percent] + currentMod[Mod_Value.OverallReflectBoost]) * currentMod[Mod_Value.EnergyReflectMp] 
            * currentMod[Mod_Value.ReflectEnhancementMP];
        reflectValues[8] = currentMod[Mod_Value.RadioReflectExtend] * (1 + currentMod[Mod_Value.RadioReflectEnhancement_Percent] 
            + currentMod[Mod_Value.RadioThornEnhancement_Percent] + currentMod[Mod_Value.OverallReflectBoost]) * currentMod[Mod_Value.RadioReflectMp]
            * currentMod[Mod_Value.ReflectEnhancementMP];
        reflectValues[1] = (currentMod[Mod_Value.BallisticReflectionExtend] + currentMod[Mod_Value.BallisticReflectionPercent_Mod] + currentMod[Mod_Value.ThronAllReflectionExtend]) * currentMod[Mod_Value.BallisticReflectionMp];
        reflectValues[5] = (currentMod[Mod_Value.EnergyReflectionExtend] + currentMod[Mod_Value.EnergyReflectionPercent_Mod]+ currentMod[Mod_Value.ThronAllReflectionExtend]) * currentMod[Mod_Value.EnergyReflectionMp];
        reflectValues[9] = (currentMod[Mod_Value.RadioReflectionExtend] + currentMod[Mod_Value.RadioReflectionPercent_Mod] + currentMod[Mod_Value.ThronAllReflectionExtend]) * currentMod[Mod_Value.RadioReflectionMp];

        // This is gated on baseBool rather than currentBool. Each base is 40 plus 5% of max HP, so
        // 2000 HP gives 140 before the multipliers.
        if(baseBool[Mod_Bool.dropDefenceCalculateDMG])
        {
            dropDMG[0] = (40 + 0.05f * currentDef[Def.HP] + currentMod[Mod_Value.BallisticThronExtend]) * (1 + currentMod[Mod_Value.BallisticThronEnhancement_Percent] + currentMod[Mod_Value.OverallReflectBoost]) * currentMod[Mod_Value.BallisticReflectMp] 
                * currentMod[Mod_Value.ReflectEnhancementMP];
            dropDMG[4] = (40 + 0.05f * currentDef[Def.HP] + currentMod[Mod_Value.EnergyThronExtend]) * (1 + currentMod[Mod_Value.EnergyThronEnhancement_Percent] + currentMod[Mod_Value.OverallReflectBoost]) * currentMod[Mod_Value.EnergyReflectMp] 
                * currentMod[Mod_Value.ReflectEnhancementMP];
            dropDMG[8] = (40 + 0.05f * currentDef[Def.HP] + currentMod[Mod_Value.RadioThornExtend]) * (1 + currentMod[Mod_Value.RadioThornEnhancement_Percent] + currentMod[Mod_Value.OverallReflectBoost]) * currentMod[Mod_Value.RadioReflectMp] 
                * currentMod[Mod_Value.ReflectEnhancementMP];
        }
        // Stopping distance is chosen in priority order: 2 for a crush area, then 3 when
        // aggressive, then 70% of the first weapon's range.
        if(armed)
        {
            if(nav  && currentBool[Mod_Bool.crushArea])
            {
                nav.stoppingDistance = 2;
            }
            else if(nav && currentBool[Mod_Bool.aggressive])
            {
                nav.stoppingDistance = 3;
            }
            else if(nav && weapon[0].initialized && !weapon[0].uniqueWeapon)
            {
                nav.stoppingDistance = 0.7f * weapon[0].currentOffense[Offn.Attack_Range];
            }
        }
        if(currentBool[Mod_Bool.convertHPToDMG])
        {
            hpConvertToDMG.magnitude = currentDef[Def.HP_RGen] * 0.01f;
        }
        
        // power
        currentDef[Def.Max_MP] = (1500 + currentMod[Mod_Value.MpMaxExtend]) * (1 + currentMod[Mod_Value.MpExpand_Percent]) * currentMod[Mod_Value.HostMpMax_Mp] 
            - reservedPower;
        // Max_MP just above is 1500 scaled, less reservedPower. Regeneration sums a flat rate, 2%
        // plus a bonus share of the maximum, a share of current mana and a share of missing mana.
        // With a maximum of 1500, mana at 500, zero additions and multipliers at 1, it gives 30
        // per second.
        currentDef[Def.MP_RGen] = (currentMod[Mod_Value.MpIdleRecovery] + (0.02f + currentMod[Mod_Value.MpTotalRecovery_Percent]) * currentDef[Def.Max_MP] + currentMod[Mod_Value.MpCurrentRecovery_Percent] * player.currentMana  
            + currentMod[Mod_Value.MpScarcityRecovery_Percent] * (currentDef[Def.Max_MP] - player.currentMana)) * (1 + currentMod[Mod_Value.MpRegenExtend]) * currentMod[Mod_Value.HostMpRegen_Mp];
        // Caches 1/Max_MP on the player; a maximum of 1500 gives about 0.000667.
        player.powerReciprocal = 1 / currentDef[Def.Max_MP];
    }

    public override void DeathEvent(){
        // The HP display is told before the dead check, so it updates even on repeat calls.
        ReferenceKeeper.current.hpDisplay.Dead();
        if(dead)
        {
            return;
        }
        // The loss coroutine runs on GameManager, so it keeps running after this unit is
        // deactivated.
        GameManager.current.StartCoroutine(GameManager.current.Lost());
        MainCam.current.CamShake();
        // The spawn object moves to where the commander fell and takes over as the audio listener.
        PlayerSpawn.current.transform.position = self.position;
        PlayerSpawn.current.GetComponent<AudioListener>().enabled = true;
        MainCam.current.CamEffect(CamEffectTypes.Ascii , 2f);
        base.DeathEvent();
    }
    protected override void Extracted(){
        PlayerSpawn.current.transform.position = self.position;
        PlayerSpawn.current.GetComponent<AudioListener>().enabled = true;
        MainCam.current.CamEffect(CamEffectTypes.Ascii , 2f);
        base.Extracted();
    }
    public IEnumerator OribitalRecharge()
    {
        ReferenceKeeper.current.timerManager.AddTimer(5f , Factions.Empire , "R" , "Recharge" , "Fully restore power and take significant energy damage in reture");
        yield return new WaitForSeconds(5f);
        // Damage is the missing power squared over the maximum: with a maximum of 1500 and mana at
        // 300, that is 1200*1200/1500 = 960. At full power this is 0, so a flat 1500 is used. The
        // method relies on rechargeDMG and rechargefx from PreloadModifiers.
        rechargeDMG[4] = (currentDef[Def.Max_MP] - player.currentMana) * (currentDef[Def.Max_MP] - player.currentMana) / currentDef[Def.Max_MP];
        rechargeDMG[4] = rechargeDMG[4] > 0? rechargeDMG[4]:1500f;
        player.currentMana = currentDef[Def.Max_MP];
        rechargefx.transform.position = self.position;
        rechargefx.SetActive(true);
        // Mana is refilled before the damage lands, and incomingRecharge is cleared afterward.
        TakeDamage(rechargeDMG , SPDatabase.current.voidBool,null);
        incomingRecharge = false;        
    }

    public void StartCrushing(float[] dmg , bool[] bol)
    {
        // Applies 8-second buffs: contact damage, a MoveSpeed_Percent of 1 and the crush visuals.
        StartCoroutine(ApplyBuff(new Modifier(Mod_Subclass_Bool.DMG_on_Contact , true) , 8f));
        StartCoroutine(ApplyBuff(new Modifier(Mod_Subclass_Value.MoveSpeed_Percent , 1f) , 8f));
        StartCoroutine(ApplyBuff(crush_atk_assets.gameObject , 8f));
        crush_atk_assets.SetOrb(dmg[Attk.Buff_Radius]);
        shouldCompile = true;
        // DealCrushDMG tests crushArea on its first step at once, so the modifiers are compiled
        // before it starts.
        CompileModifiers();
        StartCoroutine(DealCrushDMG(dmg , bol));
    }
    IEnumerator DealCrushDMG(float[] dmg , bool[] bol)
    {
        // While crushArea stays set, every 0.3 seconds this damages all objects of another side
        // within Buff_Radius. The loop ends at the first check after the flag clears.
        while(currentBool[Mod_Bool.crushArea])
        {
            nearbyObjects = RTS.AIDetection.FindNearbyObjects(self.position, dmg[Attk.Buff_Radius]);
            foreach(WorldObject nea in nearbyObjects)
            {
                if(nea.player.sides != player.sides)
                {
                    nea.TakeDamage(dmg,bol,this);
                    if(nea.shielded)
                    {
                        nea.shield.OnHit(nea.self.position + GenerateOffset(nea , self.position) , 1f);
                    }
                    if(nea.deflected)
                    {
                        nea.deflector.OnHit(nea.self.position + GenerateOffset(nea , self.position) , 1f);
                    }
                }
            }
            yield return new WaitForSeconds(0.3f);
        }
    }


    public void EmergencyEscape(WorldObject b00 , bool str)
    {
        // The unit warps to b00 and the camera snaps to it. str picks the full or low escape event
        // for the AI, which also gains 2 resource.
        nav.Warp(b00.self.position); 
        MainCam.current.InstantPosiUpdate();
        if(str)
        {
            AI.current.TrigEvents(AIEvents.Escape_Response_Full);
        }
        else
        {
            AI.current.TrigEvents(AIEvents.Escape_Response_Low);
        }
        AI.current.aIResource +=2;
        DialogueSystem.current.StartDialoge(42);
        GameObjectList.current.emergencyRecallFX.transform.position = current.self.position;
        GameObjectList.current.emergencyRecallFX.Play();
        GameObjectList.current.audioP.PlayOneShot( GameObjectList.current.alarmSound);
        // Clears canEscape, counts the escape and clears badge 502.
        canEscape = false;
        LevelInfoHolder.current.emergencyEscapeCount ++;
        GameManager.current.badges[502] = false;
    }
}
