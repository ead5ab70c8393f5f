/*
 * Base behavior for every pooled unit and building. Awake caches components and allocates the stat
 * arrays. OnEnable resets the object from its base arrays, registers it with AIDetection and its
 * Player, and starts repeating CompileModifiers, HPCheck and the decision coroutine; OnDisable
 * undoes the registration. Stats flow one way: baseMod and baseBool, plus buffs, player global
 * buffs and debuffs, compile into currentMod and currentBool; UpdateValues derives currentDef from
 * these, and damage, regen and AI read currentDef. shouldCompile marks when that pipeline must run
 * again, and reUseCounter tells stale references to a recycled object apart.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Math = System.Math;

public class WorldObject : MonoBehaviour {

    /// <summary>
    /// Base per-hit threshold. UpdateValues adds currentMod[38] to form currentDef[8], and
    /// TakeDamage deflects part of any total damage above it.
    /// </summary>
    protected float deflectorThelshold = 50f;
    /// <summary>
    /// Fraction of the raw armorRating taken off every hit before other mitigation; with a rating
    /// of 50, each hit loses 10.
    /// </summary>
    public float armorEffectiveness = 0.20f;
    /// <summary>
    /// Radius for target scans, for rallying allies and for the enemy check in CastRandomAbility.
    /// </summary>
    protected float detectionRange = 40f;
    public bool attackable = true;
    /// <summary>
    /// Seconds BeyondDeath waits before the final explosion when flag 9 delays removal.
    /// </summary>
    public float beyondDeathTime = 5.0f;

    public float hitPoints;
    public float maxHitPoints;

    public float energyShield;
    public float maxEnergyShield;

    public float armorRating;
    public float deflectorPercent;
    public float maxDeflection;

    public float bResist;
    public float eResist;
    public float rResist;
    public float specialReduction;

    public float supressionResist;
    public float immobilResist;
    public float pierceResist;

    /// <summary>
    /// Status build-up from recent hits. DMGEffectPool adds each hit's share and removes it after a
    /// wait, and applies the matching debuff while a pool exceeds 35% of current hitPoints.
    /// </summary>
    public float supressionPool;
    public float immobilizationPool;
    public float piercingPool;

    public float percentHP = 1.0f;
    
    public List<Modifier> buffs = new List<Modifier>();
    public List<Modifier> debuffs = new List<Modifier>();
    /// <summary>
    /// Abilities granted by flags 57 to 64, in index order; anilityTimer keeps one timer per entry
    /// at the same position.
    /// </summary>
    List<Mod_Subclass_Bool> abilitys = new List<Mod_Subclass_Bool>();

    protected WorldObject attacker;
    public Weapons[] weapon;

    public float baseMoveSpeed;

    public AudioSource audiosource;

    public bool directControl;
    
    public int dPModifier;
    public float currentDPPower;
    
    public bool directedMove;
    
    public float deployDelayTime;

    public float buffRange;

    public bool lowLife;
    
    public bool fullLife;
    
    public bool fullShield;

    public bool beyondDeath;

    private Vector3 currentPosition;
    public bool aruabuff1;

    public bool idle;

    public Vector3 atkMoveTar;
    public bool atkMoving;
    public WorldObject focusTar;

    public Transform self;

    public float crushRange;

    /// <summary>
    /// Base values (129 floats, 65 flags) that each compile starts from. Spawners assign these
    /// arrays by reference, and OnEnable substitutes the database's void arrays when they are
    /// empty.
    /// </summary>
    public float[] baseMod;
    public bool[] baseBool;
    /// <summary>
    /// Working copies that CompileModifiers rebuilds from the base arrays plus modifiers; gameplay
    /// code reads flags and values here.
    /// </summary>
    public bool[] currentBool;
    public float[] currentMod;
    /// <summary>
    /// Derived totals from UpdateValues and HPCheck: 0 caps hitPoints, 1 caps energyShield, 3 and 4
    /// are regen per second, 7 to 9 drive deflection, 10 to 12 are channel resists, 13 to 15 status
    /// resists, 16 a final reduction, and 18 the radius of death effects.
    /// </summary>
    public float[] currentDef;
    public bool[] defenseBool;
    public float[] abilityMod;
    public bool[] abilityBool;
    public float[] currentOffense;
    public bool[] offenseBool;

    /// <summary>
    /// Nine local-space points on the sphere collider, scaled and shifted in Awake; GenerateOffset
    /// picks one to place a hit effect.
    /// </summary>
    public Vector3[] sphereOffsets = new Vector3[9];

    /// <summary>
    /// Damage array sent back to attackers; UpdateValues clears it and then fills entries 0, 4, 8
    /// and 1, 5, 9.
    /// </summary>
    public float[] reflectValues;

    public Player player;

    protected WorldObject target;
    protected bool attacking;
    
    protected List<WorldObject> nearbyObjects;
    protected List<WorldObject> enemyObjects;
    protected List<WorldObject> allyObjects;

    public NavMeshAgent nav;
    RaycastHit hit;

    Transform playerTrans;
    public bool dropped;

    public float percentES;

    /// <summary>
    /// HPCheck adds 0.5 to esRegenTimer per tick and TakeDamage resets it to zero, so at 10 the
    /// shield starts regenerating after 21 undamaged ticks, about 10.5 s.
    /// </summary>
    public float esRegenThreshold = 10f;
    
    public List<BuffIcon> buffIcon = new List<BuffIcon>();

    /// <summary>
    /// Distance beyond which an object with flag 56 moves back toward followTarget.
    /// </summary>
    float followRange = 15.0f;
    
    /// <summary>
    /// Zero means show the health bar now. HPCheck adds 0.5 per tick and HealthBarCheck keeps the
    /// bar up while the value is under 5, about five seconds.
    /// </summary>
    protected float healthBarTimer;
    
    /// <summary>
    /// Starts above the threshold, so a new object regenerates its shield until it is first hit.
    /// </summary>
    public float esRegenTimer = 50f;
    /// <summary>
    /// KillMe's wait between response waves, and the strength passed to AI.SpawnTargetWave.
    /// </summary>
    public float atkInterval = 20f;
    public int strPlus = 3;

    /// <summary>
    /// Marks that the base arrays or modifier lists changed; CompileModifiers does nothing while it
    /// is false.
    /// </summary>
    public bool shouldCompile = true;

    protected List<StatusInfo> statusInfos = new List<StatusInfo>();

    /// <summary>
    /// Created once in Awake and reused, so DMGEffectPool can test for and remove the exact
    /// instance in debuffs.
    /// </summary>
    public Modifier supressionMod;
    public Modifier immobilizationMod;
    public Modifier pierceMod;

    public Modifier hpConvertToDMG;

    /// <summary>
    /// Three flat resist bonuses held while low on life under flag 54; PreloadModifiers builds them
    /// only when the array is empty.
    /// </summary>
    public Modifier[] lowLifeDef;

    /// <summary>
    /// UpdateValues rewrites the channel entries when baseBool[40] is set, so the array must
    /// already exist at that point; UpdateDropDMG allocates it.
    /// </summary>
    public float[] dropDMG;
    public bool[] dropBool;

    public float[] crushDMG;
    public bool[] crushBool;

    public GameObject droneHub;
    
    public Light teamLight;
    public float cost;
    
    public bool dead;
    public WorldObject retaliateTarget;

    public bool canCast;
    /// <summary>
    /// Seconds since each ability in abilitys was last cast; Update advances them and
    /// CastRandomAbility fires one that is past 30.
    /// </summary>
    float[] anilityTimer;

    /// <summary>
    /// Lifetime budget set in OnEnable that only counts down under flag 42; timeRemainInverse holds
    /// its reciprocal.
    /// </summary>
    public float timeRemain;
    public float timeRemainInverse;

    /// <summary>
    /// Results of the latest hit, read by DealCrushDMG to play shield or deflector impact effects.
    /// </summary>
    public bool shielded;
    public bool deflected;

    public SphereCollider sphereColli;

    public Vector3 attakerWeaponPosition;

    public Forcefield_Mobile shield;
    public Forcefield_Mobile deflector;

    public float speedSqrt;

    public int buffDif;

    public DeathVisualEffect deathFX;
    public DebriType debriSiz;

    [System.Serializable]
    public class DeathVisualEffect
    {
        public Explosions explosion;
        public Explosions shieldBreak;

        public bool useFactionColor;

    }

    public WorldObject followTarget;
    public bool armed;

    public bool initialized;

    public CrushAttack crush_atk_assets;

    bool esRegen;

    public Vector3 droppodScale;
    public bool changeScale;
    
    public ItemTypes unitType;
    
    public bool incomingRecharge;
    
    public bool doNotPool;

    /// <summary>
    /// Increased on each death or extraction. Holders store a copy (targetReuseCounter,
    /// retaliateReuseCounter) and treat a mismatch as the pooled object having been recycled.
    /// </summary>
    public int reUseCounter;
    public int targetReuseCounter;
    public int retaliateReuseCounter;
    
    /// <summary>
    /// When set at enable, KillMe schedules repeated response waves aimed at this object.
    /// </summary>
    public bool atkMe;
    protected WaitForSeconds interal_w;

    public bool retreating;
    public Vector3 retreatingLoc;

    public bool floater;
    public bool floating;
    public float floatMag;

    public Transform floatTrans;

    public Renderer shieldFX;

    public bool taken;
    
    public int unitLv;
    public float unitRarity;
    
    public Factions unitFaction;

    /// <summary>
    /// Height of floatTrans at Awake; Levitate bobs between originY minus floatMag and originY plus
    /// floatMag.
    /// </summary>
    float originY;

    protected virtual void Awake()
    {
        // A self assigned before Awake is kept.
        if (!self)
            self = transform; 
        
        sphereColli = GetComponent<SphereCollider>();
        if (sphereColli)
        {
            // Each offset is a GameManager offset scaled by the collider radius and shifted by its
            // center, so a radius of 2 doubles every offset.
            for (int i = 0; i < 9; i++)
            {
                sphereOffsets[i] = (GameManager.sphereOffsets[i] * sphereColli.radius) + sphereColli.center;
            }
        }
        // Sizes match the copy lengths used in OnEnable and CompileModifiers, 129 and 65.
        currentMod = new float[129];
        currentDef = new float[19];
        currentBool = new bool[65];
        defenseBool = new bool[13];
        reflectValues = new float[12];
        weapon = GetComponentsInChildren<Weapons>();
        supressionMod = new Modifier(Mod_Subclass_Value.DMG_Scale, -0.50f, BuffIcon.Supression);
        supressionMod.buffDescription = "<color=lime>Suppressed</color> , deal less damage";
        immobilizationMod = new Modifier(Mod_Subclass_Value.MoveSpeed_Scale, -0.6f, BuffIcon.Immobilization);
        immobilizationMod.buffDescription = "<color=red>Immobilized</color> , move slower";
        pierceMod = new Modifier(Mod_Subclass_Value.Damage_Taken_Scale, 0.4f, BuffIcon.Pierced);
        pierceMod.buffDescription = "<color=lime>Pierced</color> , take more damage";
        audiosource = GetComponent<AudioSource>();
        // Stored once here, so levitation in every pooled life moves around the same height.
        if(floater)
            originY = floatTrans.position.y;
        
        // Each object gets its own shieldFX instance, parented once and reused across pooled
        // lives.
        shieldFX = Instantiate(GameObjectList.current.shieldFX).GetComponent<Renderer>();
        shieldFX.transform.SetParent(self);
        // Divides by the effect's current extents per axis so each extent becomes 1.1 times the
        // collider radius; radius 2 with extents of 0.5 gives a scale of 4.4.
        shieldFX.transform.localScale = new Vector3(sphereColli.radius * 1.1f / shieldFX.bounds.extents.x, sphereColli.radius * 1.1f/ shieldFX.bounds.extents.y, sphereColli.radius * 1.1f / shieldFX.bounds.extents.z);
        shieldFX.transform.localPosition = sphereColli.center;

    }

    protected virtual void OnEnable()
    {
        // The steps below reset state left over from a previous pooled life before the object is
        // registered again.
        self.rotation = Quaternion.identity;
        
        supressionPool = 0f;
        immobilizationPool = 0f;
        piercingPool = 0f;
        buffs.Clear();
        debuffs.Clear();
        if (nav)
            nav.enabled = true;
        dead = false;
        // An object with no assigned owner takes the Player on its hierarchy root.
        if (!player)
            player = self.root.GetComponent<Player>();
        if (teamLight)
            teamLight.color = player.teamColor;
        if (baseMod.Length == 0)
            baseMod = SPDatabase.current.voidBaseMod;
        if (baseBool.Length == 0)
            baseBool = SPDatabase.current.voidBaseBool;
        // Fresh working copies, so this life starts from base values only; buffs and debuffs were
        // cleared above.
        System.Array.Copy(baseMod, currentMod, 129);
        System.Array.Copy(baseBool, currentBool, 65);
        // OnDisable undoes this registration, so range queries and the player's list hold only
        // enabled objects.
        RTS.AIDetection.fullCollection.Add(this);
        player.objectList.Add(this);

        // UpdateValues must run first so that currentDef[0] and currentDef[1] hold the maxima that
        // hitPoints and energyShield start from.
        UpdateValues();
        hitPoints = currentDef[0];
        energyShield = currentDef[1];

        
        // Compiles repeat every 1.1 s and HPCheck every 0.5 s, both starting after 1 s;
        // AutoImprove is scheduled only if flag 27 or 28 is set at enable time.
        InvokeRepeating("CompileModifiers", 1f, 1.1f);
        InvokeRepeating("HPCheck", 1f, 0.5f);
        if (currentBool[27] || currentBool[28])
        {
            InvokeRepeating("AutoImprove", 5f, 5f);
        }
        
        // Runs after the flag copy, so it sees this life's flags.
        PreloadModifiers();
        
        abilitys.Clear();
        // Each of flags 57 to 64 grants an ability identified by the flag index cast to
        // Mod_Subclass_Bool.
        for (int i = 57; i < 65; i++)
        {
            if (currentBool[i])
            {
                canCast = true;
                abilitys.Add((Mod_Subclass_Bool)i);
            }
                
        }
        
        // With currentMod 93 at 60, 94 at 0.5 and 128 at 1, timeRemain is 90.
        timeRemain = currentMod[93] * (1f + currentMod[94]) * currentMod[128];
        timeRemainInverse = 1f / timeRemain;
        // Casting is tried every 4 s after a 10 s delay, with one timer per ability starting at
        // zero.
        if (canCast)
        {
            anilityTimer = new float [abilitys.Count];
            InvokeRepeating("CastRandomAbility", 10f, 4f);
        }
        dropped = false;

        // Prepares pooled copies of both death effects before they are needed.
        GameObjectList.current.InitializeFXPooling(deathFX.explosion);
        GameObjectList.current.InitializeFXPooling(deathFX.shieldBreak);
        initialized = true;

        // MobileBase becomes the follow target whenever one exists; it is only used under flag 56.
        if (MobileBase.current)
        {
            followTarget = MobileBase.current;
        }
        StartCoroutine(PeriodicDecisionCheck());
        if (atkMe)
        {
            // KillMe's wait is cached once per enable from atkInterval.
            interal_w = new WaitForSeconds(atkInterval);
            StartCoroutine(KillMe());
        }

        // Resets display state: bars are fetched again on demand, and a timer of 20 keeps the
        // health bar hidden until something resets it.
        percentES = 1.0f;
        percentHP = 1.0f;
        shieldFX.material.color = player.teamColor;
        SetShieldStrength();
        shielded = true;
        quaterBar = null;
        healthBarTimer = 20.0f;
        healthMonitor = null;
    }

    

    protected virtual void Start()
    {
        // Start runs only once per instance, so this sizing is not redone on pooled re-enables.
        // Unlike shieldFX, the shield and deflector are sized to exactly the collider radius.
        shield.transform.localScale = new Vector3(sphereColli.radius / shield.shieldRenderer.bounds.extents.x, sphereColli.radius / shield.shieldRenderer.bounds.extents.y, sphereColli.radius / shield.shieldRenderer.bounds.extents.z);
        shield.transform.localPosition = sphereColli.center;
        deflector.transform.localScale = new Vector3(sphereColli.radius / deflector.shieldRenderer.bounds.extents.x, sphereColli.radius / deflector.shieldRenderer.bounds.extents.y, sphereColli.radius / deflector.shieldRenderer.bounds.extents.z);
        deflector.transform.localPosition = sphereColli.center;
    }
    
    protected virtual void Update()
    {
        // Ability cooldowns advance in scaled game time.
        if (canCast)
        {
            for (int i = 0; i < anilityTimer.Length; i++)
            {
                anilityTimer[i] += Time.deltaTime;
            }
        }
        // Flag 42 turns timeRemain into a countdown: the last 30 seconds keep the health bar
        // visible, and crossing zero kills the object.
        if(currentBool[42])
        {
            timeRemain -= Time.deltaTime;
            if (timeRemain < 30f && !dead)
            {
                healthBarTimer = 0.0f;
            }
            if (timeRemain < 0f && !dead)
                DeathEvent();
        }
        // HPCheck decides whether regen is on; the gain itself is applied here each frame.
        if (hpRegening)
            HpRegen();
        if (shieldRegening)
            ShieldRegen();
    }

    IEnumerator KillMe()
    {
        // With atkInterval 20, the first timer appears at 20 s and the first wave at 40 s; after
        // that a timer and a wave come every 20 s, each timer one interval ahead of its wave,
        // until atkMe is cleared.
        yield return interal_w;
        while (atkMe)
        {
            ReferenceKeeper.current.timerManager.AddTimer(atkInterval, Factions.Federation, "R", "Response Attack", "Hostile will focus valued target");
            yield return interal_w;
            AI.current.SpawnTargetWave(this, strPlus);
        }
    }

    protected virtual void PreloadModifiers()
    {
        // Flag 55 adds a damage buff that starts at zero; UpdateValues later sets its magnitude to
        // 1% of the HP regen rate.
        if (currentBool[55])
        {
            hpConvertToDMG = new Modifier(Mod_Subclass_Value.DMG_Scale, 0f);
            buffs.Add(hpConvertToDMG);
        }
        // The low-life resist bonuses are built once and kept across pooled lives.
        if (currentBool[54] && lowLifeDef.Length == 0)
        {
            lowLifeDef = new Modifier[3];
            lowLifeDef[0] = new Modifier(Mod_Subclass_Value.BallisticDMG_Resist_Rating_Flat, 40f);
            lowLifeDef[1] = new Modifier(Mod_Subclass_Value.EnergyDMG_Resist_Rating_Flat, 40f);
            lowLifeDef[2] = new Modifier(Mod_Subclass_Value.RailDMG_Resist_Rating_Flat, 40f);
        }
    }

    void PreloadAbilityAssets()
    {
        // Creates the crush effect only once per instance, centered on the collider, and keeps it
        // for later StartCrushing calls.
        if (currentBool[59])
        {
            if (crush_atk_assets == null)
            {
                crush_atk_assets = Instantiate(System.Array.Find(GameObjectList.current.abEffects, element => element.abilityName == ItemTypes.Crush_Atk).abilityEffect,
                    self.position + sphereColli.center, Quaternion.identity).GetComponent<CrushAttack>();
                crush_atk_assets.SetOrb(4f);
            }
        }
    }

    void AutoImprove()
    {
        // Runs every 5 s but acts only while idle. Flag 27 grants +0.02 weapon range and move
        // speed for 100 s; otherwise, flag 28 applies a -0.02 damage scale for 100 s.
        if (idle && currentBool[27])
        {
            StartCoroutine(ApplyBuff(new Modifier(Mod_Subclass_Value.WeaponRange_Percent, 0.02f), 100f));
            StartCoroutine(ApplyBuff(new Modifier(Mod_Subclass_Value.MoveSpeed_Percent, 0.02f), 100f));
        }
        else if(idle && currentBool[28])
        {
            StartCoroutine(ApplyDeBuff(new Modifier(Mod_Subclass_Value.DMG_Scale, -0.02f), 100f));
        }
    }

    IEnumerator PeriodicDecisionCheck()
    {
        // Each wait is drawn at random from GameObjectList's cached waits, so objects enabled
        // together fall out of step.
        yield return GameObjectList.current.oneToTwoSec [Random.Range (0, GameObjectList.current.oneToTwoSec .Length)];
        while (true)
        {   
            DecideWhatToDo();
            yield return GameObjectList.current.oneToTwoSec [Random.Range (0, GameObjectList.current.oneToTwoSec .Length)];
        }
    }
    void SetShieldStrength()
    {
        // With the shieldFX setting off, or below 5% shield, the overlay is hidden. Otherwise its
        // strength runs from 1 when empty to 15 when full, for example 8 at 50%.
        if (SPDatabase.current.playerSetting.shieldFX)
        {
            if (percentES < 0.05)
            {
                shieldFX.enabled = false;

            }
            else
            {
                shieldFX.enabled = true;
                float shieldSfrength = Mathf.Lerp(1.0f, 15.0f, percentES);
                shieldFX.material.SetFloat("_Strength", shieldSfrength);
            }
        }
        else
        {
            shieldFX.enabled = false;
        }

    }
    protected virtual void HpRegen()
    {
        // Adds currentDef[3] per second, spread over frames, clamped to the maximum; at 7 per
        // second and 60 fps, each frame adds about 0.12.
        hitPoints += currentDef[3] * Time.deltaTime;
        hitPoints = hitPoints > currentDef[0]? currentDef[0]: hitPoints;

    }
    protected virtual void ShieldRegen()
    {
        // Same per-frame gain for the shield, clamped to its maximum.
        energyShield += currentDef[4] * Time.deltaTime;
        energyShield = energyShield > currentDef[1] ? currentDef[1] : energyShield;
    }
    protected virtual void HealthBarCheck()
    {
        // Bars come from HealthBarManager on first need and are reused; they close once the timer
        // reaches 5 or the setting is off.
        if (healthBarTimer < 5.0f && SPDatabase.current.playerSetting.healthBar)
        {
            if (!quaterBar)
            {
                quaterBar = HealthBarManager.current.GetHealthBar();
                quaterBar.SetUp(this);
            }
            else
                quaterBar.Activate();
        }
        else if (quaterBar)
            quaterBar.Close();
    }
    protected virtual void HPCheck()
    {
        // Runs every 0.5 s, so both timers count in seconds.
        healthBarTimer += 0.5f;
        esRegenTimer += 0.5f;

        // HP regen per second: a flat amount plus shares of max, current and missing HP, then
        // scaled. A flat 2 plus 1% of 500 max HP, with the other terms zero and multipliers at 1,
        // gives 7.
        currentDef[3] = (currentMod[3] + (currentMod[2] * currentDef[0]) +
                      (currentMod[5] * hitPoints) + (currentMod[4] * (currentDef[0] - hitPoints))) * (1f + currentMod[6]) * currentMod[101];

        // Regen is off when the rate is about zero, under flag 55, and under flag 54 unless
        // lowLife is set.
        if (!Mathf.Approximately(currentDef[3], 0f) && !currentBool[55] && (!currentBool[54] || lowLife))
            hpRegening = true;
        else
            hpRegening = false;

        // Shield regen always includes 5% of max shield per second; 400 max with the other terms
        // zero gives 20, refilling an empty shield in 20 s.
        currentDef[4] = currentMod[17] + ((0.05f + currentMod[16]) * currentDef[1]) + (currentMod[19] * hitPoints) + (currentMod[18] * (currentDef[1] - energyShield));

        // Shield regen waits until esRegenTimer exceeds the threshold; TakeDamage resets the
        // timer.
        if(esRegenTimer > esRegenThreshold)
            shieldRegening = true;
        else
            shieldRegening = false;

        // Below 35% of max HP, the low-life modifiers are renewed each tick with 0.5 s durations
        // that match the tick period, so they hold as long as HP stays low.
        if (hitPoints < (currentDef[0] * 0.35f))
        {
            lowLife = true;
            if(currentBool[16])
                StartCoroutine(ApplyConstantBuff(new Modifier(Mod_Subclass_Value.DMG_Scale, 0.3f), 0.5f));
            if (currentBool[17])
                StartCoroutine(ApplyDeBuff(new Modifier(Mod_Subclass_Value.Damage_Taken_Scale, 0.3f), 0.5f));
            if(currentBool[54])
            {
                StartCoroutine(ApplyConstantBuff(lowLifeDef[0], 0.5f));
                StartCoroutine(ApplyConstantBuff(lowLifeDef[1], 0.5f));
                StartCoroutine(ApplyConstantBuff(lowLifeDef[2], 0.5f));
            }
        }
        else if(lowLife && currentBool[54])
        {
            // Under flag 54, lowLife stays set once reached, and regen is switched off whenever HP
            // is back above 35%, so regen only runs while HP is low.
            hpRegening = false;
        }
        else
        {
            lowLife = false;
        }

        // Above 95%, the full-life modifiers are renewed the same way; percentHP is only
        // recomputed in the else branch.
        if (hitPoints > (currentDef[0] * 0.95f))
        {
            fullLife = true;
            if (currentBool[18])
                StartCoroutine(ApplyDeBuff(new Modifier(Mod_Subclass_Value.Damage_Taken_Scale, 1.0f), 0.5f));
            if (currentBool[19])
                StartCoroutine(ApplyConstantBuff(new Modifier(Mod_Subclass_Value.Damage_Taken_Scale, -0.3f), 0.5f));
        }
        else
        {
            fullLife = false;
            percentHP = hitPoints / currentDef[0];
            // Catches HP that dropped below zero outside TakeDamage; DeathEvent ignores repeat
            // calls.
            if (hitPoints < 0f && !dead)
                DeathEvent();
            percentHP = percentHP > 0f ? percentHP : 0f;
        }
            

        // A zero maximum shield gives 0% instead of dividing by zero.
        if (currentDef[1] <= 0)
            percentES = 0;
        else
        {
            percentES = energyShield / currentDef[1];
            percentES = percentES > 0f ? percentES : 0f;
        }


        // A partly drained shield, or HP under 95%, keeps the health bar up; an empty shield with
        // HP above 95% does not.
        if (percentES < 0.9f && percentES != 0f )
            healthBarTimer = 0.0f;
        else if (!fullLife)
            healthBarTimer = 0.0f;

        // Besides TakeDamage, this is the only place shielded is set back to true, once the shield
        // is above 90%.
        if ( percentES > 0.9f )
        {
            fullShield = true;
            shielded = true;
        }
        else
        {
            fullShield = false;
        }

        SetShieldStrength();

        if (unitToolTip)
        {
            unitToolTip.UpdateHealth();
        }
        HealthBarCheck();
    }

    protected virtual void OnDisable()
    {
        // Reverses the registrations made in OnEnable.
        if (player && player.objectList.Contains(this))
            player.objectList.Remove(this);
        if (RTS.AIDetection.fullCollection.Contains(this))
            RTS.AIDetection.fullCollection.Remove(this);
        focusTar = null;
        target = null;
        // shouldCompile stays true so the first compile of the next life runs.
        shouldCompile = true;
        buffs.Clear();
        debuffs.Clear();
        // Stopping coroutines also cancels timed buffs before their removal steps run, so the
        // lists are cleared above instead.
        StopAllCoroutines();
        CancelInvoke();
        if (nav)
            nav.enabled = false;
        // taken is cleared here; SpawnUnit sets it again.
        taken = false;
    }

    public virtual void CastRandomAbility()
    {
        bool nearbyEnemy = false;
        // The enemy check uses currentPosition, which DecideWhatToDo refreshes when it scans, so
        // it holds the position from that last scan.
        nearbyObjects = RTS.AIDetection.FindNearbyObjects(currentPosition, detectionRange);
        foreach (WorldObject obj in nearbyObjects)
        {
            if(obj.player.sides != player.sides)
            {
                nearbyEnemy = true;
                break;
            }
        }
        if (nearbyEnemy)
        {
            // At most one ability fires per call: the first whose timer is past 30 s, after which
            // its timer restarts from zero.
            for (int i = 0; i < anilityTimer .Length; i++)
            {
                if (anilityTimer[i] > 30f)
                {
                    anilityTimer[i] = 0;
                    switch (abilitys[i])
                    {
                        case Mod_Subclass_Bool.Can_Cast_CrushAtk:
                            StartCrushing();
                            break;
                        case Mod_Subclass_Bool.Can_Cast_DroneSwarm:
                            MassDroneStrike(ItemTypes.Weapon_Drone_Railgun);
                            // The drone swarm leaves its timer at -20, so its next cast waits 50 s
                            // instead of 30.
                            anilityTimer[i] -= 20f;
                            break;
                        default:
                            Debug.Log(abilitys[i]);
                            Debug.Log("unknown ability: cannot cast");
                            break;
                    }
                    break;
                }
            }
        }
    }

    public virtual void UpdateValues()
    {
        // When max HP rises, current HP rises by the same amount; when it falls, current HP is
        // left alone. Raising max HP from 500 to 600 lifts 300 HP to 400.
        preHp = currentDef[0];
        // Most stats follow (base + flat) × (1 + percent) × multiplier: 100 HP with flat 20,
        // percent 0.5 and multiplier 1 gives 180.
        currentDef[0] = ((this.maxHitPoints + currentMod[0]) * (1f + currentMod[1])) * currentMod[100];
        if (preHp < currentDef[0])
            hitPoints += currentDef[0] - preHp;
        currentDef[1] = ((this.maxEnergyShield + currentMod[14]) * (1f + currentMod[15] + currentMod[24])) * currentMod[104];
        currentDef[6] = ((this.armorRating + currentMod[22]) * (1f + currentMod[23] + currentMod[24])) * currentMod[106];
        currentDef[7] = ((this.maxDeflection + currentMod[36]) * (1f + currentMod[37] + currentMod[24])) * currentMod[107];
        currentDef[8] = this.deflectorThelshold + currentMod[38];
        // A fixed half of any damage above the threshold is deflected, up to currentDef[7].
        currentDef[9] = 0.5f;
        currentDef[10] = (this.bResist + currentMod[40]) * (1f + currentMod[41]);
        currentDef[11] = (this.eResist + currentMod[43]) * (1f + currentMod[44]);
        currentDef[12] = (this.rResist + currentMod[46]) * (1f + currentMod[47]);
        currentDef[13] = this.supressionResist + currentMod[50];
        currentDef[14] = this.immobilResist + currentMod[52];
        currentDef[15] = this.pierceResist + currentMod[54];
        currentDef[16] = this.specialReduction + currentMod[25];

        currentDef[17] = ((this.baseMoveSpeed + currentMod[55]) * (1f + currentMod[56])) * currentMod[110];
        currentDef[18] = ((this.buffRange + currentMod[70]) * (1f + currentMod[71])) * currentMod[117];
        
        System.Array.Clear(reflectValues, 0, reflectValues.Length);
        
        // Reflection per channel: entries 0, 4 and 8 hold damage, and entries 1, 5 and 9 hold the
        // status multipliers that TakeReflectDamage uses.
        reflectValues[0] = currentMod[26] * (1f + currentMod[27] + currentMod[64] + currentMod[69]) * currentMod[114] * currentMod[109];
        reflectValues[4] = currentMod[29] * (1f + currentMod[30] + currentMod[66] + currentMod[69]) * currentMod[115] * currentMod[109];
        reflectValues[8] = currentMod[32] * (1f + currentMod[33] + currentMod[68] + currentMod[69]) * currentMod[116] * currentMod[109];
        reflectValues[1] = (currentMod[28] + currentMod[81] + currentMod[86]) * currentMod[121];
        reflectValues[5] = (currentMod[31] + currentMod[83] + currentMod[86]) * currentMod[122];
        reflectValues[9] = (currentMod[34] + currentMod[85] + currentMod[86]) * currentMod[123];
                
        // Drop damage is refreshed only under baseBool[40], using the arrays that UpdateDropDMG
        // allocates.
        if (baseBool[40])
        {
            dropDMG[0] = (40f + (.05f * currentDef[0]) + currentMod[63]) * (1f + currentMod[64] + currentMod[69]) * currentMod[114] * currentMod[109];
            dropDMG[4] = (40f + (.05f * currentDef[0]) + currentMod[65]) * (1f + currentMod[66] + currentMod[69]) * currentMod[115] * currentMod[109];
            dropDMG[8] = (40f + (.05f * currentDef[0]) + currentMod[67]) * (1f + currentMod[68] + currentMod[69]) * currentMod[116] * currentMod[109];
        }
        
        if (armed)
        {
            // Stopping distance for armed units: 1 under flag 41, 3 while attack-moving under flag
            // 38, otherwise 70% of weapon 0's offense entry 14, so an entry of 20 gives 14.
            if(nav && currentBool[41])
            {
                nav.stoppingDistance = 1f;
            }
            else if(nav && currentBool[38] && atkMoving)
            {
                nav.stoppingDistance = 3f;
            }
            else if (nav && weapon[0].initialized && !weapon[0].uniqueWeapon)
                nav.stoppingDistance = 0.7f * (weapon[0].currentOffense[14]);
        }

        // Keeps the flag-55 damage buff at 1% of the HP regen rate; a regen of 7 gives 0.07.
        if (currentBool[55])
        {
            hpConvertToDMG.magnitude = (currentDef[3]) * 0.01f;
        }
    }

    void UpdateDropDMG()
    {
        // Starts from weapon 0's offense array, then each channel deals 40 plus 5% of max HP plus
        // flat mods, scaled; 1000 max HP with zero flat mods and multipliers of 1 gives 90 per
        // channel.
        dropDMG = new float[18];
        dropBool = new bool[7];
        System.Array.Copy(weapon[0].currentOffense, dropDMG, 18);
        dropDMG[0] = (40f + (.05f * currentDef[0]) + currentMod[63]) * (1f + currentMod[64] + currentMod[69]) * currentMod[114] * currentMod[109];
        dropDMG[4] = (40f + (.05f * currentDef[0]) + currentMod[65]) * (1f + currentMod[66] + currentMod[69]) * currentMod[115] * currentMod[109];
        dropDMG[8] = (40f + (.05f * currentDef[0]) + currentMod[67]) * (1f + currentMod[68] + currentMod[69]) * currentMod[116] * currentMod[109];
        dropDMG[16] = (10f + currentMod[70]) * (1f + currentMod[71]) * currentMod[117];
        dropBool[0] = true;
        dropBool[4] = true;
    }
    
    protected virtual void DecideWhatToDo()
    {
        // Priority order is retreat, focus target, following, current target, then a fresh scan;
        // each earlier branch returns and skips the rest.
        if (retreating)
        {
            IdleSwitch(false);
            // Arrival means within 5 units on both x and z; the path is only reissued when the
            // agent's destination is more than 2 units off, which avoids repeated path requests.
            if (Math.Abs(this.self.position.x - retreatingLoc.x) < 5.0f && Math.Abs(this.self.position.z - retreatingLoc.z) < 5.0f)
            {
                retreating = false;
            }
            else if (Math.Abs(nav.destination.x - retreatingLoc.x) > 2.0f || Math.Abs(nav.destination.z - retreatingLoc.z) > 2.0f)
            {
                nav.SetDestination(retreatingLoc);
                nav.stoppingDistance = 3f;
            }

            return;
        }
        // focusTar stays valid only under flag 39 while its reUseCounter still matches and it is
        // not dead, so a recycled or dead target is dropped.
        if (currentBool[39] && focusTar && focusTar.reUseCounter == targetReuseCounter && !focusTar.dead)
        {
            IdleSwitch(false);
            if (Math.Abs(nav.destination.x - focusTar.self.position.x) > 2.0f || Math.Abs(nav.destination.z - focusTar.self.position.z) > 2.0f)
            {
                nav.SetDestination(focusTar.self.position);
                nav.stoppingDistance = 0.7f * (weapon[0].currentOffense[14]);
            }
            return;  
        }
        else if (currentBool[56] && followTarget && (followTarget.self.position - self.position).sqrMagnitude > (followRange * followRange))
        {
            // Under flag 56, once farther than followRange, moves to a point 10 units ahead of
            // followTarget.
            IdleSwitch(false);
            nav.SetDestination(followTarget.self.position + followTarget.self.forward * 10.0f);
            nav.stoppingDistance = 2f;
            return;
        }
        else if (target && !target.dead && target.reUseCounter == targetReuseCounter)
        {
            // A live current target is kept only while it is within detectionRange; otherwise a
            // new scan follows.
            if ((target.self.position - self.position).sqrMagnitude < (detectionRange * detectionRange))
            {
                BeginAttack(target);
                IdleSwitch(false);
                return;
            }
            
        }
        if (CanAttack ())
        {
            currentPosition = self.position;
            nearbyObjects = RTS.AIDetection.FindNearbyObjects(currentPosition, detectionRange);
            // Enemies are objects with a player on another side. The nearest becomes the target,
            // and idle same-side objects from the same scan join the attack.
            enemyObjects = new List<WorldObject>();
            foreach (WorldObject obj in nearbyObjects)
            {
                if (obj.player && obj.player.sides != player.sides)
                    enemyObjects.Add(obj);
            }
            if (enemyObjects.Count > 0)
            {
                WorldObject newTarget = RTS.WorkManager.FindNearestWorldObjectInListToPosition(enemyObjects, currentPosition);
                // If the nearest enemy is inactive, there is no attack this pass.
                if (newTarget.gameObject.activeInHierarchy)
                {
                    BeginAttack(newTarget);
                    IdleSwitch(false);
                    foreach (WorldObject obj in nearbyObjects)
                    {
                        if (obj.idle && obj.player.sides == player.sides)
                        {
                            obj.BeginAttack(newTarget);
                            obj.IdleSwitch(false);
                        }
                    }
                }
            }
            else
            {
                // With no enemies, an attack-move under flag 38 heads for atkMoveTar and ends,
                // idling the unit, within 4 units on x and z; without an attack-move, the unit
                // goes idle when its target is gone or recycled.
                if(currentBool[38] && atkMoving)
                {
                    if (Math.Abs(nav.destination.x - atkMoveTar.x) > 2.0f || Math.Abs(nav.destination.z - atkMoveTar.z) > 2.0f)
                    {
                        IdleSwitch(false);
                        nav.SetDestination(atkMoveTar);
                    }
                    else if (Math.Abs(this.self.position.x - atkMoveTar.x) < 4.0f)
                    {
                        if (Math.Abs(this.self.position.z - atkMoveTar.z) < 4.0f)
                        {
                            atkMoving = false;
                            IdleSwitch(true);
                        }
                        
                    }
                    return;
                }
                else if(!target || target.reUseCounter != targetReuseCounter)
                    IdleSwitch(true);
            }
            
        }

    }

    public virtual void IdleSwitch(bool state)
    {
        idle = state;
        // Idle objects more than 50 units from MobileBase (2500 squared) turn their agent off, and
        // every other call turns it on. Floaters start Levitate when they go idle and are not
        // already floating.
        if (state && nav && (self.position - MobileBase.current.self.position).sqrMagnitude > 2500.0f)
            nav.enabled = false;
        else if (nav)
            nav.enabled = true;
        
        if (state && floater && !floating)
        {
            StartCoroutine(Levitate());
        }

    }

    public virtual void updateDPPower(float amount)
    {
        currentDPPower = amount;
    }
    public Player GetPlayer()
    {
        return player;
    }
    public bool GetAttackable()
    {
        return attackable;
    }
    public virtual bool CanAttack()
    {
        return true;
    }

    public virtual void TakeDamage(float[] dMG, bool[] prop, WorldObject attackOrigin = null)
    {
        // Dead objects ignore damage.
        if (dead)
            return;
        // dMG carries three damage channels at 0, 4 and 8; the entries after each channel hold its
        // status scaling and resist-reduction terms.
        float totalDMG = dMG[0] + dMG[4] + dMG[8];
        float armorEf = this.armorRating * this.armorEffectiveness;
        // Damage above the threshold is deflected at currentDef[9] (0.5), capped at currentDef[7],
        // and the hit counts as deflected when that amount exceeds 10% of the total. For 90 damage
        // with threshold 50 and cap 20, min(20, 20) = 20 is deflected.
        if (totalDMG > currentDef[8])
        {
            float extraDMG = Mathf.Min((totalDMG - currentDef[8]) * currentDef[9], currentDef[7]);
            armorEf += extraDMG;
            if(extraDMG > (0.1f * totalDMG))
                deflected = true;
            else
                deflected = false;
        }
        else
        {
            deflected = false;
        }
        //Apply Ballistic Defense 
        float bDef = currentDef[10] * (1f - dMG[3]) - dMG[2];
        // Each channel's resist is cut by the attacker's percent and flat terms and then removes
        // resist/(100 + resist) of that channel; a resist of 50 removes a third.
        armorEf += dMG[0] * (bDef / (100f + bDef));

        //Apply Energy Defense
        float eDef = currentDef[11] * (1f - dMG[7]) - dMG[6];
        armorEf += dMG[4] * (eDef / (100f + eDef));

        //Apply Rail Defense
        float rDef = currentDef[12] * (1f - dMG[11]) - dMG[10];
        armorEf += dMG[8] * (rDef / (100f + rDef));

        // Status build-up comes from raw channel damage before mitigation: 100 damage with a
        // status bonus of 0.5 and a 20% resist adds 120.
        float sAdd = dMG[0] * (1f + dMG[1]) * (1f - currentDef[13]);
        float iAdd = dMG[4] * (1f + dMG[5]) * (1f - currentDef[14]);
        float pAdd = dMG[8] * (1f + dMG[9]) * (1f - currentDef[15]);

        // Continuing the example: armor 10 at 0.2 gives 2, deflection adds 20, and resist 50 on 90
        // damage adds 30, leaving 38.
        float adjustedDMG = totalDMG - armorEf;

        // When the hit's first property flag is set, flag 25 halves the damage and flag 26 raises
        // it by half.
        if(currentBool[25] && prop [0])
            adjustedDMG *= 0.5f;
        if (currentBool[26] && prop [0])
            adjustedDMG *= 1.5f;
        // Fully mitigated hits stop here, before shields, status build-up, retaliation and
        // reflection.
        if (adjustedDMG <= 0)
            return;
        
        // A final reduction from currentDef[16] and a multiplier from currentMod[127] apply to
        // every hit that gets this far.
        adjustedDMG *= 1f - currentDef[16];
        adjustedDMG *= currentMod[127];
        
        // Under flag 49, damage is 5% lower while shielded, and the shield takes 70% with 30%
        // going to HP until the shield runs out.
        if (currentBool[49] && shielded)
        {
            adjustedDMG *= 0.95f;
        }
        // Without flag 49, the shield soaks the whole hit; any overflow goes to HP and the shield
        // breaks.
        if (!currentBool[49])
        {
            if (energyShield > adjustedDMG)
            {
                energyShield -= adjustedDMG;
                shielded = true;
            }
            else
            {
                BrokeShield();
                HitpointDown(adjustedDMG - energyShield);
                // Flag 55 kills the object whenever the shield breaks.
                if (currentBool[55])
                    DeathEvent();
                energyShield = 0;
                shielded = false;
            }
        }
        else
        {
            // With flags 49 and 55 together, any hit that gets this far kills the object.
            if (currentBool[55])
                DeathEvent();
            if (energyShield > adjustedDMG * .7f)
            {
                shielded = true;
                energyShield = energyShield - (adjustedDMG * .7f);
                HitpointDown(adjustedDMG * .3f);
            }
            else
            {
                HitpointDown(adjustedDMG - energyShield);
                energyShield = 0;
                shielded = false;
                BrokeShield();
            }
        }
        
        // DeathEvent may already have deactivated the object above, so no coroutine is started
        // once it is dead.
        if(!dead)
            StartCoroutine(DMGEffectPool(sAdd, iAdd, pAdd));

        if (hitPoints <= 0f)
            DeathEvent();

        percentHP = hitPoints / currentDef[0];
        percentHP = percentHP > 0f ? percentHP : 0f;

        percentES = energyShield / currentDef[1];
        percentES = percentES > 0f ? percentES : 0f;
        healthBarTimer = 0.0f;

        // An idle object hit by a known attacker attacks it and rallies idle same-side objects in
        // range; flag 24 gives each of them a 50% speed buff for 6 s.
        if (attackOrigin && idle && !dead)
        {
            BeginAttack(attackOrigin);
            IdleSwitch(false);
            if(currentBool[24])
                StartCoroutine(ApplyBuff(new Modifier(Mod_Subclass_Value.MoveSpeed_Percent, 0.5f), 6f));

            // The scan is centered on currentPosition from the last decision scan.
            nearbyObjects = RTS.AIDetection.FindNearbyObjects(currentPosition, detectionRange);
            foreach (WorldObject obj in nearbyObjects)
            {
                if(obj.idle && obj.player.sides == player.sides && obj.gameObject.activeInHierarchy)
                {
                    obj.BeginAttack(attackOrigin);
                    obj.IdleSwitch(false);
                    if (obj.currentBool[24])
                        obj.StartCoroutine(obj.ApplyBuff(new Modifier(Mod_Subclass_Value.MoveSpeed_Percent, 0.5f), 6f));
                }
            }
        }
        
        DMGTakenEffects();

        // Reflection fires when a reflect channel is over 1 or currentMod[35] exceeds 0.01;
        // currentMod[35] adds that fraction of each incoming channel on top. TakeReflectDamage
        // never reflects, so damage cannot bounce back and forth.
        if(attackOrigin && (reflectValues[0] > 1f || reflectValues[8] > 1f || reflectValues[4] > 1f || currentMod[35] > 0.01f))
        {
            float[] retFloat = new float[12];
            System.Array.Copy(reflectValues, retFloat, 12);
            retFloat[0] += currentMod[35] * dMG[0];
            retFloat[4] += currentMod[35] * dMG[4];
            retFloat[8] += currentMod[35] * dMG[8];
            attackOrigin.TakeReflectDamage(retFloat);
        }

        // Flag 44 records the attacker and its reuse counter for retaliation.
        if (currentBool[44] && attackOrigin)
        {
            retaliateTarget = attackOrigin;
            retaliateReuseCounter = attackOrigin.reUseCounter;
        }

        // Any damage pauses shield regen until esRegenTimer passes the threshold again.
        esRegenTimer = 0f;
        shieldRegening = false;
        SetShieldStrength();
        if (unitToolTip)
        {
            unitToolTip.UpdateHealth();
        }
        HealthBarCheck();

        
    }

    protected virtual void BrokeShield()
    {
        if (shielded && SPDatabase.current.playerSetting.particlesFX)
            GameObjectList.current.Explosion(deathFX.shieldBreak, self.position + Vector3.up * 0.5f, Quaternion.identity, true, player.teamColor);

    }

    protected virtual void DMGTakenEffects()
    {
        if (!gameObject.activeInHierarchy)
            return;
        if (currentBool[61])
            StartCoroutine(ApplyBuff(new Modifier(Mod_Subclass_Value.MoveSpeed_Percent, 0.04f), 6f));
        if (currentBool[62])
            StartCoroutine(ApplyDeBuff(new Modifier(Mod_Subclass_Value.MoveSpeed_Percent, -0.04f), 6f));
        if (currentBool[12])
            StartCoroutine(ApplyDeBuff(new Modifier(Mod_Subclass_Value.DMG_Percent, -0.04f), 5f));
        if (currentBool[13])
            StartCoroutine(ApplyBuff(new Modifier(Mod_Subclass_Value.DMG_Percent, 0.04f), 5f));
        
    }
    
    protected virtual void HitpointDown(float value)
    {
        // Override point for how HP loss is applied; TakeReflectDamage subtracts directly instead.
        hitPoints -= value;
    }

    public virtual void TakeReflectDamage(float[] dMG)
    {
        // A reduced form of TakeDamage with no penetration terms, no property or shield flags, and
        // no retaliation or reflection; its status terms multiply by entries 1, 5 and 9 directly
        // rather than by one plus them.
        float totalDMG = dMG[0] + dMG[4] + dMG[8];
        float armorEf = this.armorRating * this.armorEffectiveness;
        if (totalDMG > currentDef[8])
        {
            float extraDMG = Mathf.Min((totalDMG - currentDef[8]) * currentDef[9], currentDef[7]);
            armorEf += extraDMG;
        }
        //Apply Ballistic Defense 
        armorEf += dMG[0] * (currentDef[10] / (100f + currentDef[10]));

        //Apply Energy Defense
        armorEf += dMG[4] * (currentDef[11] / (100f + currentDef[11]));

        //Apply Rail Defense
        armorEf += dMG[8] * (currentDef[12] / (100f + currentDef[12]));

        float sAdd = dMG[0] * dMG[1] * (1f - currentDef[13]);
        float iAdd = dMG[4] * dMG[5] * (1f - currentDef[14]);
        float pAdd = dMG[8] * dMG[9] * (1f - currentDef[15]);

        float adjustedDMG = totalDMG - armorEf;

        if (adjustedDMG <= 0)
            return;

        adjustedDMG *= 1f - currentDef[16];
        adjustedDMG *= currentMod[127];
        if (energyShield > adjustedDMG)
        {
            energyShield -= adjustedDMG;
        }
        else
        {
            hitPoints -= (adjustedDMG - energyShield);
            energyShield = 0;
        }
        
        StartCoroutine(DMGEffectPool(sAdd, iAdd, pAdd));

        if (hitPoints <= 0f)
            DeathEvent();

        percentHP = hitPoints / currentDef[0];
        percentHP = percentHP > 0f ? percentHP : 0f;

        percentES = energyShield / currentDef[1];
        percentES = percentES > 0f ? percentES : 0f;
        healthBarTimer = 0.0f;

        esRegenTimer = 0f;
    }

    IEnumerator DMGEffectPool(float sAdd, float iAdd, float pAdd)
    {
        // Each hit's status share is added now and removed after GameObjectList.current.five, so
        // only recent hits count.
        supressionPool += sAdd;
        immobilizationPool += iAdd;
        piercingPool += pAdd;
                
        // The threshold is 35% of current HP, not max HP, so a low-HP object is debuffed by
        // smaller hits. A new debuff is compiled at once.
        if (supressionPool > (hitPoints * 0.35f) && !debuffs.Contains(supressionMod))
        {
            defenseBool[3] = true;
            debuffs.Add(supressionMod);
            shouldCompile = true;
            CompileModifiers();
            SupressionNotice();
        }
        if (immobilizationPool > (hitPoints * 0.35f) && !debuffs.Contains(immobilizationMod))
        {
            defenseBool[4] = true;
            debuffs.Add(immobilizationMod);
            shouldCompile = true;
            CompileModifiers();
            ImmobilizationNotice();
        }
        if (piercingPool > (hitPoints * 0.35f) && !debuffs.Contains(pierceMod))
        {
            defenseBool[5] = true;
            debuffs.Add(pierceMod);
            shouldCompile = true;
            CompileModifiers();
            PiercedNotice();
        }
        yield return GameObjectList.current.five;
        supressionPool -= sAdd;
        immobilizationPool -= iAdd;
        piercingPool -= pAdd;
        
        // An expiring debuff only sets shouldCompile and waits for the next periodic compile; the
        // pools are then clamped at zero.
        if (supressionPool < (hitPoints * 0.35f) && debuffs.Contains(supressionMod))
        {
            defenseBool[3] = false;
            debuffs.Remove(supressionMod);
            shouldCompile = true;
            SupressionExpire();
        }
        supressionPool = (supressionPool < 0f) ? 0f : supressionPool;
        if (immobilizationPool < (hitPoints * 0.35f) && debuffs.Contains(immobilizationMod))
        {
            defenseBool[4] = false;
            debuffs.Remove(immobilizationMod);
            shouldCompile = true;
            ImmobilizationExpire();
        }
        immobilizationPool = immobilizationPool < 0f ? 0f : immobilizationPool;
        if (piercingPool < (hitPoints * 0.35f) && debuffs.Contains(pierceMod))
        {
            defenseBool[5] = false;
            debuffs.Remove(pierceMod);
            shouldCompile = true;
            PiercedExpire();
        }

        piercingPool = (piercingPool < 0f) ? 0f : piercingPool;
    }

    /// <summary>
    /// Empty hooks for subclasses, called when a status debuff starts or ends.
    /// </summary>
    protected virtual void SupressionNotice()
    {

    }
    protected virtual void ImmobilizationNotice()
    {

    }
    protected virtual void PiercedNotice()
    {

    }
    protected virtual void SupressionExpire()
    {

    }
    protected virtual void ImmobilizationExpire()
    {
    }
    protected virtual void PiercedExpire()
    {
    }

    IEnumerator BeyondDeath()
    {
        // The object leaves collision and range queries at once, but stays in its player's
        // objectList until deactivation runs OnDisable.
        Collider hitcol = GetComponent<Collider>();
        hitcol.enabled = false;
        RTS.AIDetection.fullCollection.Remove(this);
        yield return new WaitForSeconds(beyondDeathTime);
        GameObjectList.current.Explosion(deathFX.explosion, self.position, new Quaternion(), false, new Color());
        if (doNotPool)
        {
            Destroy(gameObject);
        }
        else
        {
            gameObject.SetActive(false);
        }
    }

    
    void BeginAttack(WorldObject atarget)
    {
        // BeginAttack and FocusTarget write the same targetReuseCounter, so whichever ran last
        // decides which reference passes the check.
        target = atarget;
        targetReuseCounter = atarget.reUseCounter;
        AdjustPosition();
    }

    public void FocusTarget(WorldObject targ)
    {
        focusTar = targ;
        targetReuseCounter = targ.reUseCounter;
    }
    
    protected void AdjustPosition()
    {
        // Moves only an enabled agent that is not retreating, and only when its destination is
        // more than 2 units off the target on x or z.
        if (nav && nav.enabled && target && !retreating)
        {
            if (Math.Abs(nav.destination.x - target.self.position.x) > 2.0f || Math.Abs(nav.destination.z - target.self.position.z) > 2.0f)
            {
                nav.SetDestination(target.self.position);
            }
        }
    }

    public void Extraction()
    {
        // Uses the same guard as DeathEvent but has no death effects, death count or ally
        // reactions; Extracted deactivates the object by default.
        if (!dead)
        {
            dead = true;
            ++reUseCounter;
            Extracted();
            CommonRemovalActions();
        }
    }

    public virtual void SendExtraction()
    {
       // Takes a pooled object for this player's faction and hands this object to its Droppod.
       GameObject pod = GameObjectList.current.GetPooledObject(player.faction);
       pod.GetComponent<Droppod>().Extraction(this);
    }

    protected virtual void Extracted()
    {
        gameObject.SetActive(false);
    }


    public virtual void DeathEvent()
    {
        // The first call marks death and increases reUseCounter so stored references become stale;
        // later calls return at once.
        if(!dead)
        {
            dead = true;
            DialogueSystem.current.DeathCount();
            ++reUseCounter;
        }        
        else
            return;

        // Same-side objects within currentDef[18] react, which can include this object because it
        // is still registered. Flags 6 and 7 are read on each neighbor and flags 8 and 10 on the
        // dying object, and each effect lasts 8 s.
        nearbyObjects = RTS.AIDetection.FindNearbyObjects(self.position, currentDef[18]);
        foreach (WorldObject obj in nearbyObjects)
        {
            if (obj.player.sides == player.sides && obj.currentBool[6])
            {
                obj.StartCoroutine(obj.ApplyDeBuff(new Modifier(Mod_Subclass_Value.DMG_Percent, -0.25f), 8f));
            }
            if (obj.player.sides == player.sides && obj.currentBool[7])
            {
                obj.StartCoroutine(obj.ApplyBuff(new Modifier(Mod_Subclass_Value.DMG_Percent, 0.25f), 8f));
            }
            if (obj.player.sides == player.sides && currentBool[8])
            {
                obj.StartCoroutine(obj.ApplyBuff(new Modifier(Mod_Subclass_Value.FireRate_Percent, 0.25f), 8f));
            }
            if (obj.player.sides == player.sides && currentBool[10])
            {
                obj.StartCoroutine(obj.ApplyDeBuff(new Modifier(Mod_Subclass_Value.FireRate_Percent, -0.25f), 8f));
            }
        }


        // Flag 9 delays the explosion through BeyondDeath; otherwise the object explodes now and
        // is destroyed or returned to the pool.
        if (currentBool[9])
        {
            StartCoroutine(BeyondDeath());
        }
        else
        {
            GameObjectList.current.Explosion(deathFX.explosion, self.position + (Vector3.up), Quaternion.identity, deathFX.useFactionColor, player.teamColor);
            if (SPDatabase.current.playerSetting.physicDebri)
                GameObjectList.current.ExplodingDebrie(self.position, debriSiz);
            // Deactivating a pooled object runs OnDisable, which unregisters it.
            if (doNotPool)
            {
                Destroy(gameObject);
            }
            else
            {
                gameObject.SetActive(false);
            }
        }

        if (Mathf.Abs(self.position.x - MobileBase.current.self.position.x) < 40 && Mathf.Abs(self.position.y - MobileBase.current.self.position.y) < 40)
        {
            MainCam.current.SmallCamShake();
        }

        CommonRemovalActions();
    }
    

    
    public void ChasePlayer()
    {
        // StartCoroutine returns at the coroutine's 2 s wait, so playerTrans is assigned before
        // the coroutine reads it.
        directedMove = true;
        StartCoroutine(ChasePlayerIE());
        playerTrans = GameObject.FindWithTag("Player").transform;
    }

    IEnumerator ChasePlayerIE()
    {
        yield return new WaitForSeconds(2.0f);
        if (playerTrans != null)
        {
            nav.destination = playerTrans.position;
        }
    }

    public IEnumerator ApplyBuff(Modifier buf, float duration)
    {
        // Flag 21 blocks new buffs. The duration stretches by currentMod[72], so 6 s at 0.5 lasts
        // 9 s. The buff is removed only if still present, and the change waits for the next
        // compile.
        if (!currentBool[21])
        {
            buffs.Add(buf);
            shouldCompile = true;
            yield return new WaitForSeconds(duration * (1f + currentMod[72]));
            if (buffs.Contains(buf))
            {
                buffs.Remove(buf);
            }
        }
        else
            yield return null;
        shouldCompile = true;
        
    }
    
    public void SetBuff(Modifier[] bufs)
    {
        // Adds several buffs and compiles at once unless flag 21 is set; ClearBuf only marks a
        // recompile.
        if (!currentBool[21])
        {
            foreach (Modifier buf in bufs)
                buffs.Add(buf);
            shouldCompile = true;
            CompileModifiers();
        }
    }

    public void ClearBuf(Modifier[] bufs)
    {
        foreach (Modifier buf in bufs)
            buffs.Remove(buf);
        shouldCompile = true;
    }

    public IEnumerator ApplyBuff(GameObject buf, float duration)
    {
        // Shows the object for the stretched duration; StartCrushing uses this for the crush
        // effect.
        if (!currentBool[21])
        {
            buf.SetActive(true);
            yield return new WaitForSeconds(duration * (1f + currentMod[72]));
            buf.SetActive(false);

        }
        else
            yield return null;
        
    }
    public IEnumerator ApplyConstantBuff(Modifier buf, float duration)
    {
        // Like ApplyBuff but with a fixed duration; used for modifiers renewed every tick or aura
        // pulse.
        if (!currentBool[21])
        {
            buffs.Add(buf);
            shouldCompile = true;
            yield return new WaitForSeconds(duration);
            if (buffs.Contains(buf))
            {
                buffs.Remove(buf);
            }
        }
        else
            yield return null;
        shouldCompile = true;
        
    }
    public IEnumerator ApplyDeBuff(Modifier debuf, float duration)
    {
        // Skipped only when flags 20 and 21 are both set; the duration is not stretched.
        if (!currentBool[20] || !currentBool[21])
        {
            debuffs.Add(debuf);
            shouldCompile = true;
            yield return new WaitForSeconds(duration);
            if (debuffs.Contains(debuf))
            {
                debuffs.Remove(debuf);
            }
        }
        else
            yield return null;
        shouldCompile = true;
        
    }

    

    public void CompileModifiers()
    {
        // Rebuilds from scratch each time, so removing a modifier from a list undoes it at the
        // next compile.
        if (!shouldCompile)
            return;
        System.Array.Copy(baseMod, currentMod, 129);
        System.Array.Copy(baseBool, currentBool, 65);
        buffIcon.Clear();
        
        foreach (Modifier modd in buffs)
        {
            if (!modd.modTrait)
            {
                // Indices below 99 are additive: base 0 with magnitude 0.5 and currentMod[73] at
                // 0.2 gives 0.6. Indices from 99 up are multipliers: base 1 with magnitude 0.4 and
                // currentMod[73] at 0 gives 1.4.
                if ((int)modd.modifier < 99)
                {
                    // Values do not accumulate: each entry sets its index from baseMod, so among
                    // modifiers on one index the last one processed wins, with debuffs after
                    // global buffs and global buffs after local buffs.
                    currentMod[(int)modd.modifier] = baseMod[(int)modd.modifier] + (modd.magnitude *(1f + currentMod[73]));
                }
                else
                {
                    currentMod[(int)modd.modifier] = baseMod[(int)modd.modifier] * (1f + (modd.magnitude * (1f + currentMod[73])));
                }
            }
            else
            {
                // Trait modifiers can only set a flag, never clear it, since the value written is
                // modTrait itself.
                currentBool[(int)modd.modBool] = modd.modTrait;
            }
            if (modd.modSprite)
            {
                buffIcon.Add(modd.icon);
            }
        }
        foreach (Modifier plrmodd in player.globalBuffPool)
        {
            if (!plrmodd.modTrait)
            {
                if ((int)plrmodd.modifier < 99)
                {
                    currentMod[(int)plrmodd.modifier] = baseMod[(int)plrmodd.modifier] + (plrmodd.magnitude * (1f + currentMod[73]));
                }
                else
                {
                    currentMod[(int)plrmodd.modifier] = baseMod[(int)plrmodd.modifier] * (1f + plrmodd.magnitude * (1f + currentMod[73]));
                }
            }
            else
            {
                currentBool[(int)plrmodd.modBool] = plrmodd.modTrait;
            }
            if (plrmodd.modSprite)
            {
                buffIcon.Add(plrmodd.icon);
            }
        }
        // Debuff magnitudes are not scaled by currentMod[73].
        foreach (Modifier modd in debuffs)
        {
            if (!modd.modTrait)
            {
                if ((int)modd.modifier < 99)
                {
                    currentMod[(int)modd.modifier] = baseMod[(int)modd.modifier] + modd.magnitude;
                }
                else
                {
                    currentMod[(int)modd.modifier] = baseMod[(int)modd.modifier] * (1f + modd.magnitude);
                }
            }
            else
            {
                currentBool[(int)modd.modBool] = modd.modTrait;
            }
            if (modd.modSprite)
            {
                buffIcon.Add(modd.icon);
            }
        }
        // Derived stats and each weapon's own compile follow from the new values.
        UpdateValues();
        for (int i = 0; i < weapon.Length; ++i)
        {
            weapon[i].CompileModifiers();
        }
        // Cleared after the rebuild; any later list change sets it again.
        shouldCompile = false;

        if (unitToolTip)
        {
            unitToolTip.UpdateStatus(UpdateEffectInfo());
        }

        if (quaterBar)
            quaterBar.UpdateStatus();
    }

    public virtual List<StatusInfo> UpdateEffectInfo()
    {
        // Reuses one list, so callers get the same instance, refilled in buff, global, debuff
        // order on each call.
        statusInfos.Clear();
        foreach (Modifier modd in buffs)
        {
            if (modd.modSprite)
            {
                statusInfos.Add(new StatusInfo(SPDatabase.current.buffIcon[(int)modd.icon], Color.white, modd.buffDescription));
            }
        }
        foreach (Modifier plrmodd in player.globalBuffPool)
        {
            if (plrmodd.modSprite)
            {
                statusInfos.Add(new StatusInfo(SPDatabase.current.buffIcon[(int)plrmodd.icon], Color.white, plrmodd.buffDescription));
            }
        }
        foreach (Modifier modd in debuffs)
        {
            if (modd.modSprite)
            {
                statusInfos.Add(new StatusInfo(SPDatabase.current.buffIcon[(int)modd.icon], Color.white, modd.buffDescription));
            }
        }
        return statusInfos;
    }

    protected List<StatusInfo> SpecificInfo()
    {
        return null;
    }

    public void MassDroneStrike(ItemTypes dro)
    {
        DroneHub dronehub = droneHub.GetComponentInChildren<DroneHub>();
        if (dronehub)
        {
        }
    }



    public virtual void StartCrushing()
    {
        // Each ApplyBuff runs up to its first wait inside StartCoroutine, so the buffs are already
        // listed when CompileModifiers runs; compiling at once lets UpdateCrushDMG and
        // DealCrushDMG see them.
        StartCoroutine(ApplyBuff(new Modifier(Mod_Subclass_Bool.DMG_on_Contact, true), 8.0f));
        StartCoroutine(ApplyBuff(new Modifier(Mod_Subclass_Value.MoveSpeed_Percent, 1.0f), 8.0f));
        StartCoroutine(ApplyBuff(crush_atk_assets.gameObject, 8.0f));
        CompileModifiers();
        UpdateCrushDMG();
        StartCoroutine(DealCrushDMG());
    }

    IEnumerator DealCrushDMG()
    {
        // Every 0.3 s while flag 41 holds, damages other-side objects within crushRange and plays
        // shield or deflector impacts based on that hit.
        while (currentBool[41])
        {
            nearbyObjects = RTS.AIDetection.FindNearbyObjects(self.position, crushRange);
            foreach (WorldObject nea in nearbyObjects)
            {
                if (nea.player.sides != player.sides)
                {
                    nea.TakeDamage(crushDMG, crushBool, this);
                    if (nea.shielded)
                    {
                        nea.shield.OnHit(nea.self.position + GenerateOffset(nea, self.position), 1.0f);
                    }
                    if (nea.deflected)
                    {
                        nea.deflector.OnHit(nea.self.position + GenerateOffset(nea, self.position), 1.0f);
                    }
                }
            }
            yield return new WaitForSeconds(0.3f);
        }

    }

    public Vector3 GenerateOffset(WorldObject ta, Vector3 sourc)
    {

        // Picks one of the nine sphere offsets, negates its x when the target is at or beyond the
        // source on x, and does the same for z.
        Vector3 offs = ta.sphereOffsets[Random.Range(0, 9)];
        Vector3 direcVect = ta.self.position - sourc;
        if (direcVect.x >= 0)
            offs.x = -offs.x;
        if (direcVect.z >= 0)
            offs.z = -offs.z;

        return offs;
    }

    public virtual void UpdateCrushDMG()
    {
        crushDMG = new float[18];
        crushBool = new bool[7];
        System.Array.Copy(weapon[0].currentOffense, crushDMG, 18);
        // Each channel deals 100 plus flat mods, scaled like drop damage; the other entries come
        // from weapon 0.
        crushDMG[0] = (100f + currentMod[63]) * (1f + currentMod[64] + currentMod[69]) * currentMod[114] * currentMod[109];
        crushDMG[4] = (100f + currentMod[65]) * (1f + currentMod[66] + currentMod[69]) * currentMod[115] * currentMod[109];
        crushDMG[8] = (100f + currentMod[67]) * (1f + currentMod[68] + currentMod[69]) * currentMod[116] * currentMod[109];
        crushBool[0] = true;
        crushBool[4] = true;
    }

    public IEnumerator DistributeArua(Modifier aura, float range, bool ally)
    {
        yield return null;
        while(true)
        {
            
            // After each GameObjectList.current.three wait, same-side objects in range, this one
            // included, get the aura for 3 s.
            List<WorldObject> auraObjects = RTS.AIDetection.FindNearbyObjects(this.self.position, range);
            foreach (WorldObject auraObject in auraObjects)
            {
                if (auraObject.player.sides == this.player.sides)
                {
                    auraObject.StartCoroutine(auraObject.ApplyConstantBuff(aura, 3.0f));
                }
            }
            yield return GameObjectList.current.three;
        }
    }
    public IEnumerator DistributeArua(Modifier[] auras, float range, bool ally)
    {
        while (true)
        {
            // Allies get 3 s buffs, or, with ally false, other-side objects get 3 s debuffs, every
            // 3 s, so the effect persists while they stay in range.
            List<WorldObject> auraObjects = RTS.AIDetection.FindNearbyObjects(this.self.position, range);
            foreach (WorldObject auraObject in auraObjects)
            {
                if (ally && auraObject.player.sides == this.player.sides)
                {
                    foreach (Modifier aura in auras)
                    {
                        auraObject.StartCoroutine(auraObject.ApplyConstantBuff(aura, 3.0f));
                    }
                }
                else if(!ally && auraObject.player.sides != this.player.sides)
                {
                    foreach (Modifier aura in auras)
                    {
                        auraObject.StartCoroutine(auraObject.ApplyDeBuff(aura, 3.0f));
                    }
                }
            }
            yield return new WaitForSeconds(3.0f);
        }
    }

    public IEnumerator MainBuff(Modifier aura, float range, bool ally)
    {
        while(true)
        {
            // Affects only MobileBase, and only while it is initialized and active; the outer loop
            // keeps waiting through periods when it is not.
            while (MobileBase.current.initialized && MobileBase.current.gameObject.activeInHierarchy)
            {
                if ((MobileBase.current.self.position - self.position).sqrMagnitude <  (range * range))
                {
                    if (ally && MobileBase.current.player.sides == player.sides)
                    {
                        MobileBase.current.StartCoroutine(MobileBase.current.ApplyConstantBuff(aura, 3.0f));
                    }
                    else if (!ally && MobileBase.current.player.sides != player.sides)
                    {
                        MobileBase.current.StartCoroutine(MobileBase.current.ApplyDeBuff(aura, 3.0f));
                    }
                }
                yield return SPDatabase.current.waitCaches[300];
            }
            yield return SPDatabase.current.waitCaches[300];
        }

    }
    public void Retreat()
    {
        // DecideWhatToDo then steers toward retreatingLoc until arrival.
        retreating = true;
        retreatingLoc = player.RetreatLocation(self.position);
    }

    IEnumerator Levitate()
    {
        // floating stops a second loop from starting. floatTrans moves 0.25 units per second
        // between the two limits, pausing at each one, and the loop ends when idle clears.
        floating = true;
        while (idle)
        {
            while (idle && floatTrans.position.y < originY + floatMag)
            {
                floatTrans.position += Vector3.up * Time.deltaTime * 0.25f;
                yield return null;
            }
            yield return GameObjectList.current.one;
            while (idle && floatTrans.position.y > originY - floatMag)
            {
                floatTrans.position -= Vector3.up * Time.deltaTime * 0.25f;
                yield return null;
            }
            yield return GameObjectList.current.one;
        }
        floating = false;
    }

    public void FullmapSelect()
    {
        // Ignored while a deployment is waiting for placement, so map clicks go to deployment
        // instead.
        if (Human.current.deploying == -1)
        {
            FullMapSelectPanel.current.Selection(this);
            CamRootRotate.current.SetView(self.position);
        }
    }

    /// <summary>
    /// Max HP before the latest UpdateValues, used to raise current HP by any increase.
    /// </summary>
    protected float preHp;

    protected void HealthMonitorUpdate()
    {
        // The slot is taken once per life and shaken on later calls; OnEnable drops the reference.
        if (!healthMonitor)
        {
            healthMonitor = ReferenceKeeper.current.hpMonitor.GetSlot();
            healthMonitor.SetUp(this);
        }
        else
            healthMonitor.ShakeHp();
    }

    public bool fullActivation;

    public virtual void FullActivation()
    {
        fullActivation = true;
    }
    protected void CommonRemovalActions()
    {
        if (unitToolTip)
        {
            unitToolTip.SetStatusText("neutralized", Color.red);
            unitToolTip.ClearUnit();
        }
        if (quaterBar)
        {
            quaterBar.gameObject.SetActive(false);
            quaterBar.taken = false;
        }
        if(healthMonitor)
            healthMonitor.ClearSlot();

        // Shared by death and extraction, so deathCount rises for both.
        player.deathCount++;

    }
    public float fuseTimeRemain;

    protected IEnumerator MaterialFadeIn(Renderer fadeTarget)
    {
        // Subtracting Color.black lowers alpha by 1; alpha then rises by elapsed time each frame,
        // taking about one second to become opaque.
        fadeTarget.material.color = fadeTarget.material.color - Color.black;
        while(fadeTarget.material.color.a < 1.0f)
        {
            fadeTarget.material.color = fadeTarget.material.color + (Color.black * Time.deltaTime);
            yield return null;
        }
    }
    public Renderer indicatorZone;

    public void DeployWithDelay(float time)
    {
        // A pooled drop marker receives this object and the delay.
        DropCountDown obj = GameObjectList.current.GetPooledDropMarker();
        obj.DropUnit(this, time);
    }

    public FancyEffects fancyEffects;

    public void FancyStatusUp(List<string> lines)
    {
        // Instantiated on first use and kept.
        if (fancyEffects.statusUp == null)
        {
            fancyEffects.statusUp = Instantiate(GameObjectList.current.fancyEffects.statusUp).GetComponent<StatusUpFX>();
        }
        fancyEffects.statusUp.SetFx(lines, self.localPosition);
    }
    public GridTrails[] gridTrails;

    public UnitStatusInfo unitToolTip;
    public QuaterBar quaterBar;
    protected HealthMonitorSlot healthMonitor;

    /// <summary>
    /// HPCheck sets these flags, and Update applies the regen each frame.
    /// </summary>
    public bool hpRegening;
    public bool shieldRegening;
}
