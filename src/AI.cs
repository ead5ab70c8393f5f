/*
 * Runs the computer-controlled opponent. Timers in Update fire weighted-random events, and each
 * event spends aIResource and schedules waves of pooled units. Start copies the five unit tiers
 * from UnitTier, caches their costs, warms the unit pools, applies mission presets and places
 * turrets. BehaviorCheck picks an AIEvents value from aIResource, defenderPower and danger level,
 * and TrigEvents turns it into spawn calls, mostly delayed by name through Invoke. Every wave
 * method ends in AddUnitSimpleGroup, which builds its unit list with GenerateSpawnList.
 * unlockedTier, recomputed in DefenderPowerUp, is added to each wave's offset to set that
 * intensity.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class AI : Player
{
    /// <summary>
    /// Set in Awake, so the last AI to wake is the one other code reaches. ExtractSequence also
    /// goes through it to start Reinforce.
    /// </summary>
    public static AI current;

    [Header("AI Behavior")]
    public float aITimer;
    /// <summary>
    /// Lower and upper bounds for the float Random.Range that picks the next smallSpawnTime. With
    /// the defaults, every small spawn after the first comes 3 to 5 seconds after the one before.
    /// </summary>
    public float smallSpawnTimerUp = 3f;
    public float smallSpawnTimerDown = 5f;
    /// <summary>
    /// Copied from UnitTier.current in Start. Each entry pairs by index with the same slot in the
    /// matching tNCost array.
    /// </summary>
    public ItemTypes[] t1;
    public ItemTypes[] t2;
    public ItemTypes[] t3;
    public ItemTypes[] t4;
    public ItemTypes[] t5;
    /// <summary>
    /// Filled in Start from each unit's cost. GenerateSpawnList subtracts these from the tier pools
    /// while it draws units.
    /// </summary>
    public float[] t1Cost;
    public float[] t2Cost;
    public float[] t3Cost;
    public float[] t4Cost;
    public float[] t5Cost;
    [Header("AI Resource")]
    public float resourcePool;
    /// <summary>
    /// Integer budget for events. It gains 2 on a None event or when SmallSpawns finds no AI
    /// building, and each attack event in TrigEvents takes 1 to 5. BehaviorCheck reads it to unlock
    /// stronger events.
    /// </summary>
    public int aIResource;
    /// <summary>
    /// Thirteen weights rebuilt on each BehaviorCheck. The weight at index i is the chance share of
    /// the AIEvents value cast from i.
    /// </summary>
    public float[] behaviorRating;
    /// <summary>
    /// Derived in DefenderPowerUp. Each wave adds its own offset to this value, and the sum becomes
    /// the intensity passed to GenerateSpawnList.
    /// </summary>
    public int unlockedTier;
    /// <summary>
    /// Where StockUnits gathers units. It is picked once and reused until the Unity object is
    /// destroyed, which makes the !storage test true again.
    /// </summary>
    public Transform storage;
    [Header("Alerts")]
    public float[] delayTimerFloat = new float[20];
    public string[] delayTimerString = new string[20];
    [Header("Setting")]
    public bool agitated;
    /// <summary>
    /// Seconds left in an extraction. TrigEvents sets it, ExtractionComplete counts it down each
    /// frame, and ExtractSequence keeps cycling while it stays positive.
    /// </summary>
    public float extractTime;
    /// <summary>
    /// Total turrets SpreadTurrets scatters across the level, shared out by rarity.
    /// closeTurretCount is the same kind of share, placed around AI buildings.
    /// </summary>
    public int globalTurretCount = 30;
    public int closeTurretCount = 20;

    /// <summary>
    /// The first event needs 60 seconds of aITimer. After each event Update recomputes this value,
    /// and it shrinks as defenderPower grows.
    /// </summary>
    float eventTime = 60f;
    /// <summary>
    /// Delay before the first small spawn. Later delays are drawn between smallSpawnTimerUp and
    /// smallSpawnTimerDown.
    /// </summary>
    float smallSpawnTime = 15f;
    /// <summary>
    /// Reused by AddUnitSimpleGroup and returned as the same instance, so the next group spawn
    /// clears any list a caller still holds.
    /// </summary>
    List<WorldObject> spawned = new List<WorldObject>();
    /// <summary>
    /// Holds the list GenerateSpawnList returns, which is the shared r list, not a copy.
    /// </summary>
    List<ItemTypes> spawns = new List<ItemTypes>();
    /// <summary>
    /// Result list reused by every GenerateSpawnList call. It is cleared at the start of each draw.
    /// </summary>
    List<ItemTypes> r = new List<ItemTypes>();
    List<WorldObject> idleUnit = new List<WorldObject>();

    // internal variables
    float t1pool;
    /// <summary>
    /// t1pool to t5pool are budgets that GenerateSpawnList assigns and then spends. Every tier pool
    /// that a call reads is assigned earlier in that same call, so a value left over from a
    /// previous call is never used.
    /// </summary>
    float t2pool;
    float t3pool;
    float t4pool;
    float t5pool;
    float t6pool;
    /// <summary>
    /// Scratch values for the weighted draw in BehaviorCheck.
    /// </summary>
    float maxRating;
    float randomDraw;
    float currentRating;
    /// <summary>
    /// Counts toward smallSpawnTime, but only while initiated.
    /// </summary>
    float smallSpawnTimer;

    bool survivaling;
    /// <summary>
    /// Two hundred blocks built by GenerateBlocks and placed by SpreadBlocks when mission preset 12
    /// is set.
    /// </summary>
    GameObject[] invisBlocks;

    public AI() : base()
    {

    }

    /// <summary>
    /// Calls the base first, then registers this instance as current. It also builds the three
    /// inherited powerZoneMods: movement scale, fire rate scale and a flat deflector rating of 50.
    /// Only the first carries the buff icon and description.
    /// </summary>
    public override void Awake()
    {
        base.Awake();
        current = this;
        powerZoneMods = new Modifier[3];
        powerZoneMods[0] = new Modifier(Mod_Subclass_Value.MoveSpeed_Scale, 1f, BuffIcon.Federation_PowerZone);
        powerZoneMods[0].buffDescription = "Drastically increases movement, fire rate and deflector rating";
        powerZoneMods[1] = new Modifier(Mod_Subclass_Value.FireRate_Scale, 1f);
        powerZoneMods[2] = new Modifier(Mod_Subclass_Value.DeflectorRating_Flat, 50f);
    }

    // Use this for initialization
    void Start()
    {
        // Start must run before any wave spawns, because GenerateSpawnList reads the cost arrays
        // built here. It needs UnitTier.current, GameObjectList.current and SPDatabase.current to
        // exist already.
        t1 = UnitTier.current.t1;
        t2 = UnitTier.current.t2;
        t3 = UnitTier.current.t3;
        t4 = UnitTier.current.t4;
        t5 = UnitTier.current.t5;
        t1Cost = new float[t1.Length];
        t2Cost = new float[t2.Length];
        t3Cost = new float[t3.Length];
        t4Cost = new float[t4.Length];
        t5Cost = new float[t5.Length];

        aITimer = 0f;

        // Pool warm-up sizes shrink with tier: 20, 13, 10, 5 and 2 units per type.
        for (int i = 0; i < t1.Length; i++)
        {
            t1Cost[i] = GameObjectList.current.GetUnit(t1[i]).cost;
            GameObjectList.current.InitializeUnitPooling(t1[i], 20);
        }

        for (int i = 0; i < t2.Length; i++)
        {
            t2Cost[i] = GameObjectList.current.GetUnit(t2[i]).cost;
            GameObjectList.current.InitializeUnitPooling(t2[i], 13);
        }

        for (int i = 0; i < t3.Length; i++)
        {
            t3Cost[i] = GameObjectList.current.GetUnit(t3[i]).cost;
            GameObjectList.current.InitializeUnitPooling(t3[i], 10);
        }

        for (int i = 0; i < t4.Length; i++)
        {
            t4Cost[i] = GameObjectList.current.GetUnit(t4[i]).cost;
            GameObjectList.current.InitializeUnitPooling(t4[i], 5);
        }

        for (int i = 0; i < t5.Length; i++)
        {
            t5Cost[i] = GameObjectList.current.GetUnit(t5[i]).cost;
            GameObjectList.current.InitializeUnitPooling(t5[i], 2);
        }

        // Outside the intro mission, a campaign that is not unlocked starts the AI at once.
        // Otherwise initiated keeps its inherited value, and Update's event timer then advances
        // only while agitated.
        if (SPDatabase.current.currentMission != CampainMission.Intro_Mission)
        {
            if (!SPDatabase.current.unlocked)
            {
                initiated = true;
            }
        }

        // Starts with 20 defender power. That raises unlockedTier and the resource pools from the
        // first wave.
        if (GameManager.current.missionPresets[8] || SPDatabase.current.currentMission == CampainMission.Space_AssaultMission)
        {
            DefenderPowerUp(20f);
        }

        if (GameManager.current.missionPresets[9] || SPDatabase.current.currentMission == CampainMission.Sand_SupplyTruck)
        {
            // The loop bound is recomputed each pass but does not change. At danger level 12 it is
            // (int)2.4 + 2 = 4 supply trucks.
            for(int i = 0; i < (int)(SPDatabase.current.dangerLevel*0.2f)+2; i++)
            {
                SpawnUnit(ItemTypes.AI_SupplyTruck, DefBase.current.self.position, Quaternion.identity, GameManager.current.mapValues, GameManager.current.mapBools);
            }
        }

        if (GameManager.current.missionPresets[10])
        {
            // Preset 10 starts the survival countdown here, except in the Sand_Survial mission.
            if (SPDatabase.current.currentMission != CampainMission.Sand_Survial)
            {
                StartCoroutine(SurvivalMission());
            }
        }

        // Runs on every mission. On the intro mission it keeps turrets further from the forward
        // base.
        SpreadTurrets();

        if (GameManager.current.missionPresets[12])
        {
            // Blocks are created at once but placed one attempt per frame by the coroutine.
            GenerateBlocks();
            StartCoroutine(SpreadBlocks());
        }
    }

    IEnumerator PeriodicTension()
    {
        // Waits once on a cached wait object, then adds half a point of defender power.
        yield return SPDatabase.current.waitCaches[12000];
        DefenderPowerUp(0.5f);
    }

    public IEnumerator SurvivalMission()
    {
        WaitForSeconds gh = new WaitForSeconds(20f);
        // Countdown in seconds: 600 plus 15 per danger level. At danger 10, limit is 750. The loop
        // then runs 38 times, about 760 seconds, because it stops only once limit drops to zero or
        // below.
        int limit = 600 + SPDatabase.current.dangerLevel*15;
        ReferenceKeeper.current.timerManager.AddTimer((float)limit, Factions.Empire, "S", "Survive", "Keep forward base and commander unit alive");
        while (limit > 0)
        {
            yield return gh;
            limit -= 20;
            // Each 20-second tick raises defender power by one and forces an event, whatever the
            // timers in Update say.
            DefenderPowerUp(1f);
            TrigEvents(BehaviorCheck());
        }
        // Runs after the countdown ends. It marks win condition slot 8, plays dialogue 27 only in
        // the Sand_Survial mission, updates the Escort objective and clears the forward base's
        // atkMe flag if a forward base exists.
        DialogueSystem.current.currentWinCondition[8] = true;
        if (SPDatabase.current.currentMission == CampainMission.Sand_Survial)
        {
            DialogueSystem.current.StartDialoge(27);
        }
        DialogueSystem.current.ObjectiveUpdate(WinCondition.Escort);
        if (ForwardBase.current) { ForwardBase.current.atkMe = false; }
    }

    public List<ItemTypes> GenerateSpawnList(int t)
    {
        // Example: defenderPower 20 at danger 10 gives 300 + 400 × 0.13 = 352. With t = 4, t1pool
        // is 400 and t2pool is 0.7 × 352 = 246.4.
        resourcePool = 300f + defenderPower * defenderPower * (0.1f + SPDatabase.current.dangerLevel * 0.003f);
        // t is the wave intensity. Tier 1 is always drawn, tier 2 when t > 2, tier 3 when t > 4,
        // tier 4 when t > 6 and tier 5 when t > 8. Higher t shifts budget toward the upper tiers
        // and caps the lower ones at fixed amounts.
        switch (t)
        {
            case 0:
                t1pool = 0.6f * resourcePool;
                break;
            case 1:
                t1pool = 0.8f * resourcePool;
                break;
            case 2:
                t1pool = resourcePool;
                break;
            case 3:
                t1pool = resourcePool;
                t2pool = 0.4f * resourcePool;
                break;
            case 4:
                t1pool = 400f;
                t2pool = 0.7f * resourcePool;
                break;
            case 5:
                t1pool = 500f;
                t2pool = resourcePool;
                t3pool = 0.4f * resourcePool;
                break;
            case 6:
                t1pool = 600f;
                t2pool = 1.2f * resourcePool;
                t3pool = 0.7f * resourcePool;
                break;
            case 7:
                t1pool = 600;
                t2pool = 1200f;
                t3pool = resourcePool;
                t4pool = 0.4f * resourcePool;
                break;
            case 8:
                t1pool = 500;
                t2pool = 1200f;
                t3pool = 1500f;
                t4pool = 0.7f * resourcePool;
                break;
            case 9:
                t1pool = 400;
                t2pool = 1100f;
                t3pool = 1600f;
                t4pool = resourcePool;
                t5pool = 0.4f * resourcePool;
                break;
            case 10:
                t1pool = 400;
                t2pool = 1000f;
                t3pool = 1700f;
                t4pool = 1.2f * resourcePool;
                t5pool = 0.7f * resourcePool;
                break;
            case 11:
                t1pool = 400;
                t2pool = 1000f;
                t3pool = 1700f;
                t4pool = 2500f;
                t5pool = resourcePool;
                break;
            case 12:
                t1pool = 400;
                t2pool = 1000f;
                t3pool = 1700f;
                t4pool = 2500f;
                t5pool = 1.2f*resourcePool;
                break;
            default:
                // Reached for t above 12 or below 0. t5pool grows with t, so t = 14 gives 8.4 ×
                // resourcePool. A negative t draws only tier 1, from a pool of 400.
                Debug.Log("ResourcePool Error: unknown pool size");
                t1pool = 400;
                t2pool = 1000f;
                t3pool = 1700f;
                t4pool = 2500f;
                t5pool = t*0.6f * resourcePool;
                break;
        }

        r.Clear();

        // The first pick is always added, so each active tier yields at least one unit even when
        // its pool is smaller than that unit's cost. After each add, the next index is drawn and
        // the loop stops once that unit costs at least what is left. Example: a pool of 211.2 with
        // costs 50 and 80 can take 50, 80, 80 and stop at 1.2.
        int s1 = Random.Range(0, t1Cost.Length);
        while (true)
        {
            r.Add(t1[s1]);
            t1pool -= t1Cost[s1];
            s1 = Random.Range(0, t1Cost.Length);
            if (t1Cost[s1] >= t1pool) { break; }
        }

        if (t > 2)
        {
            int s2 = Random.Range(0, t2Cost.Length);
            while (true)
            {
                r.Add(t2[s2]);
                t2pool -= t2Cost[s2];
                s2 = Random.Range(0, t2Cost.Length);
                if (t2Cost[s2] >= t2pool) { break; }
            }
        }

        if (t > 4)
        {
            int s3 = Random.Range(0, t3Cost.Length);
            while (true)
            {
                r.Add(t3[s3]);
                t3pool -= t3Cost[s3];
                s3 = Random.Range(0, t3Cost.Length);
                if (t3Cost[s3] >= t3pool) { break; }
            }
        }

        if (t > 6)
        {
            int s4 = Random.Range(0, t4Cost.Length);
            while (true)
            {
                r.Add(t4[s4]);
                t4pool -= t4Cost[s4];
                s4 = Random.Range(0, t4Cost.Length);
                if (t4Cost[s4] >= t4pool) { break; }
            }
        }

        if (t > 8)
        {
            int s5 = Random.Range(0, t5Cost.Length);
            while (true)
            {
                r.Add(t5[s5]);
                t5pool -= t5Cost[s5];
                s5 = Random.Range(0, t5Cost.Length);
                if (t5Cost[s5] >= t5pool) { break; }
            }
        }
        // Returns the shared r instance, which the next call clears and refills.
        return r;
    }

    // Update is called once per frame
    void Update()
    {
        // Both timers advance only when their conditions hold. The checks below still run every
        // frame.
        if (initiated)
        {
            aITimer += Time.deltaTime;
        }

        if (agitated) { aITimer += Time.deltaTime; }

        if(aITimer > eventTime)
        {
            // Fires an event, then looks at idle units. If their total cost is more than
            // defenderPower × 100 (1000 at power 10), every idle unit is flagged and sent at the
            // commander unit and leaves the idle state.
            TrigEvents(BehaviorCheck());
            float f = 0f;
            idleUnit = RTS.AIDetection.FindIdleUnits(this);
            foreach (WorldObject a in idleUnit)
            {
                f += a.cost;
            }
            if (f > defenderPower*100f)
            {
                foreach (WorldObject a in idleUnit)
                {
                    a.baseBool[39] = true;
                    a.FocusTarget(MobileBase.current);
                    a.IdleSwitch(false);
                }
            }
            aITimer = 0f;
            // Example: power 20 at danger 10 gives 80 / (1 + 20 × 0.04) ≈ 44.4 seconds. At power 0
            // the interval is 80 seconds.
            eventTime = 80f / (1f + defenderPower*(0.02f + SPDatabase.current.dangerLevel*0.002f));
        }

        if (initiated)
        {
            smallSpawnTimer += Time.deltaTime;
        }

        // Each small spawn sends a base-strength group at the commander unit, then draws a new
        // delay between the two bounds.
        if (smallSpawnTimer > smallSpawnTime)
        {
            SmallSpawns(0);
            smallSpawnTimer = 0f;
            smallSpawnTime = Random.Range(smallSpawnTimerUp, smallSpawnTimerDown);
        }
    }

    /// <summary>
    /// Attack events deduct their cost from aIResource, show a 20-second timer and then call the
    /// spawn method by name. Invoke finds methods by string, so renaming a target fails only at run
    /// time.
    /// </summary>
    public void TrigEvents(AIEvents act)
    {
        switch (act)
        {
            case AIEvents.None:
                // A None event builds a reserve at storage and earns 2 resource instead of
                // attacking.
                StockUnits();
                aIResource += 2;
                break;
            case AIEvents.AttackWave_Normal:
                aIResource -= 1;
                ReferenceKeeper.current.timerManager.AddTimer(20f, faction, act);
                Invoke("SpawnWave", 20f);
                break;
            case AIEvents.AttackWave_Beacon:
                aIResource -= 1;
                ReferenceKeeper.current.timerManager.AddTimer(20f, faction, act);
                Invoke("SpawnBeaconWave", 20f);
                break;
            case AIEvents.AttackWave_Tide:
                aIResource -= 1;
                ReferenceKeeper.current.timerManager.AddTimer(20f, faction, act);
                StartCoroutine(TideWave(20f));
                break;
            case AIEvents.AttackWave_Intercept:
                aIResource -= 1;
                ReferenceKeeper.current.timerManager.AddTimer(20f, faction, act);
                Invoke("SpawnDirectWave", 20f);
                break;
            case AIEvents.AttackWave_Core:
                aIResource -= 2;
                ReferenceKeeper.current.timerManager.AddTimer(20f, faction, act);
                Invoke("SpawnHunterWave", 20f);
                break;
            case AIEvents.AttackWave_Base:
                aIResource -= 3;
                ReferenceKeeper.current.timerManager.AddTimer(20f, faction, act);
                Invoke("SpawnBaseDrop", 20f);
                break;
            case AIEvents.AttackWave_DefBaseForce:
                aIResource -= 4;
                // Four base assaults arrive two seconds apart after the warning timer.
                ReferenceKeeper.current.timerManager.AddTimer(20f, faction, act);
                Invoke("SpawnBaseAssault", 20f);
                Invoke("SpawnBaseAssault", 22f);
                Invoke("SpawnBaseAssault", 24f);
                Invoke("SpawnBaseAssault", 26f);
                break;
            case AIEvents.AttackWave_Fullforce:
                aIResource -= 5;
                // Alternating base assaults and beacon waves from 20 to 90 seconds. Extra waves
                // scale with power: at defenderPower 35, i < 3.5 gives 4 SpawnWave calls at 20,
                // 30, 40 and 50 seconds, and i < 1.75 gives 2 hunter waves.
                ReferenceKeeper.current.timerManager.AddTimer(20f, faction, act);
                Invoke("SpawnBaseDrop", 20f);
                Invoke("SpawnBaseAssault", 30f);
                Invoke("SpawnBeaconWave", 40f);
                Invoke("SpawnBaseAssault", 50f);
                Invoke("SpawnBeaconWave", 60f);
                Invoke("SpawnBaseAssault", 70f);
                Invoke("SpawnBeaconWave", 80f);
                Invoke("SpawnBaseAssault", 90f);

                for (int i = 0; i < defenderPower*0.1f; i++)
                {
                    Invoke("SpawnWave", 20f + i * 10);
                }

                for (int i = 0; i < defenderPower * 0.05f; i++)
                {
                    Invoke("SpawnHunterWave", 20f + i * 10);
                }
                break;
            case AIEvents.Escape_Response_Full:
                aIResource -= 5;
                // Uses the same schedule and cost as AttackWave_Fullforce.
                ReferenceKeeper.current.timerManager.AddTimer(20f, faction, act);
                Invoke("SpawnBaseDrop", 20f);
                Invoke("SpawnBaseAssault", 30f);
                Invoke("SpawnBeaconWave", 40f);
                Invoke("SpawnBaseAssault", 50f);
                Invoke("SpawnBeaconWave", 60f);
                Invoke("SpawnBaseAssault", 70f);
                Invoke("SpawnBeaconWave", 80f);
                Invoke("SpawnBaseAssault", 90f);

                for (int i = 0; i < defenderPower * 0.1f; i++)
                {
                    Invoke("SpawnWave", 20f + i * 10);
                }

                for (int i = 0; i < defenderPower * 0.05f; i++)
                {
                    Invoke("SpawnHunterWave", 20f + i * 10);
                }
                break;
            case AIEvents.Escape_Response_Low:
                aIResource -= 5;
                // Same cost as the full response, but only three fixed waves, and the extra waves
                // scale at half or less of the full rates.
                ReferenceKeeper.current.timerManager.AddTimer(20f, faction, act);
                Invoke("SpawnBaseDrop", 20f);
                Invoke("SpawnBaseAssault", 30f);
                Invoke("SpawnBeaconWave", 40f);

                for (int i = 0; i < defenderPower * 0.05f; i++)
                {
                    Invoke("SpawnWave", 20f + i * 10);
                }

                for (int i = 0; i < defenderPower * 0.02f; i++)
                {
                    Invoke("SpawnHunterWave", 20f + i * 10);
                }
                break;
            case AIEvents.Extraction_wave_Normal:
                // Costs no aIResource. The two coroutines share extractTime: ExtractionComplete
                // counts it down and ExtractSequence stops once it reaches zero.
                extractTime = GameManager.current.ComputeExtractionTime();
                ReferenceKeeper.current.timerManager.AddTimer(extractTime, Factions.Empire, act);
                StartCoroutine(ExtractSequence());
                StartCoroutine(ExtractionComplete());
                break;
            case AIEvents.Bomb_Wave_Random:
                aIResource -= 1;
                ReferenceKeeper.current.timerManager.AddTimer(20f, faction, act);
                // After the warning, a cluster of bombs lands around the commander unit.
                Invoke("BombWaveRandom", 20f);
                break;
            default:
                Debug.Log("error: no AI event detected");
                Debug.Log(act);
                break;
        }
    }

    IEnumerator ExtractSequence()
    {
        // The condition is checked only between full cycles, so a cycle that starts just before
        // extraction ends still spawns all seven of its waves. Reinforcements land at a random
        // point in a square of side twice activateRange centred on the forward base.
        while (extractTime > 0f)
        {
            yield return SPDatabase.current.waitCaches[800];
            StartCoroutine(current.Reinforce(ForwardBase.current.self.position + new Vector3(Random.Range(-1f,1f)* ForwardBase.current.activateRange, 0f, (Random.Range(-1f, 1f) * ForwardBase.current.activateRange)), unlockedTier+4));
            yield return SPDatabase.current.waitCaches[800];
            SpawnWave();
            yield return SPDatabase.current.waitCaches[800];
            SpawnBeaconWave();
            yield return SPDatabase.current.waitCaches[800];
            SpawnHunterWave();
            yield return SPDatabase.current.waitCaches[800];
            SpawnDirectWave();
            yield return SPDatabase.current.waitCaches[800];
            SpawnBaseDrop();
            yield return SPDatabase.current.waitCaches[800];
            SpawnBaseAssault();
            yield return SPDatabase.current.waitCaches[800];
        }
    }

    void BombWaveRandom()
    {
        // Bomb count is 3 plus unlockedTier, all of one type. Integer Random.Range excludes 5, and
        // any draw without its own case keeps Bomb_EnergyBurst.
        int a = 3 + unlockedTier;
        int rand = Random.Range(0, 5);
        ItemTypes itemType = ItemTypes.Bomb_EnergyBurst;
        switch (rand)
        {
            case 0:
                itemType = ItemTypes.Bomb_EnergyBurst;
                break;
            case 2:
                itemType = ItemTypes.Bomb_PowerZone;
                break;
            case 3:
                itemType = ItemTypes.Bomb_RailCross;
                break;
            case 4:
                itemType = ItemTypes.Bomb_RocketBarrage;
                break;
            default:
                break;
        }
        for (int i = 0; i < a; i++)
        {
            DropBomb(itemType, 5f);
        }
        ReferenceKeeper.current.notice.NoticeText("Bombs inbound!", Color.red);
    }

    IEnumerator ExtractionComplete()
    {
        // Counts down once per frame. With three seconds left it sends the extraction and plays
        // dialogue 45, then finishes the countdown and ends the extraction through GameManager.
        while (extractTime > 3f)
        {
            extractTime -= Time.deltaTime;
            yield return null;
        }
        MobileBase.current.SendExtraction();
        DialogueSystem.current.StartDialoge(45);
        while (extractTime > 0f)
        {
            extractTime -= Time.deltaTime;
            yield return null;
        }
        GameManager.current.ExtractionComplete();
    }

    AIEvents BehaviorCheck()
    {
        // special condition
        if (aIResource > 12 && SPDatabase.current.dangerLevel > 20)
        {
            // At danger above 20, a stockpile over 12 skips the weighted draw and always returns
            // the full-force attack.
            return AIEvents.AttackWave_Fullforce;
        }

        // initialize rating
        behaviorRating = new float[13] { 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f};
        // Two slots always carry 50, and the rest unlock as defenderPower, aIResource and danger
        // level pass their thresholds. Which AIEvents each index stands for follows the enum
        // order.
        behaviorRating[12] = 50f;

        if (aIResource > 1)
        {
            behaviorRating[7] = 50f;
        }

        behaviorRating[3] = 50f;

        if (defenderPower > 15f && aIResource > 3)
        {
            behaviorRating[2] = 80f + defenderPower;
            behaviorRating[9] = 80f + defenderPower;
        }

        if (defenderPower > 20f && aIResource > 5)
        {
            behaviorRating[0] = 60f + 2f*defenderPower;
            behaviorRating[4] = 60f + 2f * defenderPower;
            if (DialogueSystem.current.won)
            {
                // After the win flag is set, slot 4's weight is multiplied by four.
                behaviorRating[4] *= 4f;
            }
        }

        if (defenderPower > 25f && aIResource > 7 && SPDatabase.current.dangerLevel > 10)
        {
            behaviorRating[6] = 40f + 2.5f * defenderPower;
        }

        if (defenderPower > 30f && aIResource > 9 && SPDatabase.current.dangerLevel > 15)
        {
            behaviorRating[1] = 40f + 2.5f * defenderPower;
        }

        if (defenderPower > 35f && aIResource > 11 && SPDatabase.current.dangerLevel > 20)
        {
            behaviorRating[5] = 10f * defenderPower;
        }

        maxRating = 0f;
        for (int i = 0; i < 13; i++)
        {
            maxRating += behaviorRating[i];
        }
        // Roulette draw over the summed weights. Example: only slots 3, 7 and 12 at 50 give a max
        // of 150. A draw of 70 passes 50 at slot 3 and reaches 100 at slot 7, so it returns
        // (AIEvents)7. The strict > means slots with zero weight are never picked, and a draw
        // equal to the max falls through to None.
        randomDraw = Random.Range(0f, maxRating);
        currentRating = 0f;

        for (int i = 0; i < 13; i++)
        {
            currentRating += behaviorRating[i];
            if (currentRating > randomDraw)
            {
                return (AIEvents)i;
            }
        }
        return AIEvents.None;
    }

    public override void DefenderPowerUp(float amount)
    {
        base.DefenderPowerUp(amount);
        // Example: power 40 at danger 20 gives (int)(40 × 0.07 + 0.4) = (int)3.2 = 3. SpawnWave
        // then uses intensity 7 and draws tiers 1 to 4.
        unlockedTier = (int)(defenderPower * (0.05f + SPDatabase.current.dangerLevel * 0.001f) + SPDatabase.current.dangerLevel*0.02f);
        if (ReferenceKeeper.current.tensionBar.gameObject.activeInHierarchy)
        {
            ReferenceKeeper.current.tensionBar.animator.Play(0);
        }
    }

    public void SpawnWave()
    {
        Vector3 tar;
        // The group appears at a random AI building, or at DefBase if none remain, then
        // attack-moves to the forward base.
        if (RTS.AIDetection.buildings.Count > 0)
        {
            tar = RTS.AIDetection.buildings[Random.Range(0, RTS.AIDetection.buildings.Count)].self.position;
        }
        else
        {
            tar = DefBase.current.self.position;
        }
        List<WorldObject> s = AddUnitSimpleGroup(unlockedTier+4, tar, 20f, 5f, GameManager.current.mapValues, GameManager.current.mapBools);
        foreach (WorldObject a in s)
        {
            a.baseBool[38] = true;
            a.atkMoveTar = ForwardBase.current.self.position;
            a.atkMoving = true;
        }
        EventCam.current.FocusEvent(tar);
        ReferenceKeeper.current.notice.NoticeText("Enemies are targeting our forward base!", Color.red);
    }

    public void SpawnBeaconWave()
    {
        Vector3 tar;
        if (RTS.AIDetection.buildings.Count > 0)
        {
            tar = RTS.AIDetection.buildings[Random.Range(0, RTS.AIDetection.buildings.Count)].self.position;
        }
        else
        {
            tar = DefBase.current.self.position;
        }
        List<WorldObject> s = AddUnitSimpleGroup(unlockedTier + 4, tar, 20f, 5f, GameManager.current.mapValues, GameManager.current.mapBools);
        foreach (WorldObject a in s)
        {
            a.baseBool[38] = true;
            // Each unit picks its own random station, so one wave may split across several relays,
            // and a notice is posted for every unit.
            if (Human.current.stations.Count > 0)
            {
                a.atkMoveTar = Human.current.stations[Random.Range(0, Human.current.stations.Count)].self.position;
                a.atkMoving = true;
                ReferenceKeeper.current.notice.NoticeText("Enemies are targeting one of our command relays!", Color.red);
            }
            else
            {
                a.atkMoveTar = ForwardBase.current.self.position;
                a.atkMoving = true;
                ReferenceKeeper.current.notice.NoticeText("Enemies are targeting our forward base!", Color.red);
            }
        }
        EventCam.current.FocusEvent(tar);
    }

    /// <summary>
    /// targe becomes each unit's focusTar. st is the intensity offset, and the camera cuts to the
    /// group only when st is above 2.
    /// </summary>
    public void SpawnTargetWave(WorldObject targe, int st = 4)
    {
        Vector3 tar;
        if (RTS.AIDetection.buildings.Count > 0)
        {
            tar = RTS.AIDetection.buildings[Random.Range(0, RTS.AIDetection.buildings.Count)].self.position;
        }
        else
        {
            tar = DefBase.current.self.position;
        }
        List<WorldObject> s = AddUnitSimpleGroup(unlockedTier+st, tar, 20f, 5f, GameManager.current.mapValues, GameManager.current.mapBools);
        foreach (WorldObject a in s)
        {
            a.baseBool[39] = true;
            a.focusTar = targe;
        }
        if (st > 2)
        {
            EventCam.current.FocusEvent(tar);
        }
    }

    public void SmallSpawns(int str = 0)
    {
        if (RTS.AIDetection.buildings.Count > 0)
        {
            // The group spawns at the AI building nearest the commander unit and targets it. With
            // no AI buildings, nothing spawns and the AI gains 2 resource instead.
            Vector3 tar = RTS.WorkManager.FindNearestWorldObjectInListToPosition(RTS.AIDetection.buildings, MobileBase.current.self.position).self.position;
            List<WorldObject> s = AddUnitSimpleGroup(unlockedTier + str, tar, 20f, 5f, GameManager.current.mapValues, GameManager.current.mapBools);
            foreach (WorldObject a in s)
            {
                a.baseBool[39] = true;
                a.FocusTarget(MobileBase.current);
            }
        } else
        {
            aIResource += 2;
        }
    }

    public IEnumerator Reinforce(Vector3 spot, int count = 5)
    {
        // Spawns count low-intensity groups one after another with a yield between them, and posts
        // the notice only after the last one. The returned groups get no orders here.
        for (int i = 0; i < count; i++)
        {
            List<WorldObject> s = AddUnitSimpleGroup(unlockedTier + 1, spot, 20f, 5f, GameManager.current.mapValues, GameManager.current.mapBools);
            yield return GameObjectList.current.three;
        }
        ReferenceKeeper.current.notice.NoticeText("Enemies inbound!", Color.red);
    }

    public IEnumerator TideWave(float delay, int count = 5)
    {
        // Allocates a new wait for the delay, then sends count commander-targeting small spawns at
        // one level above base strength.
        yield return new WaitForSeconds(delay);
        ReferenceKeeper.current.notice.NoticeText("Enemies are targeting our commander unit!", Color.red);
        for (int i = 0; i < count; i++)
        {
            SmallSpawns(1);
            yield return GameObjectList.current.three;
        }
    }

    public void SpawnWave(Vector3 pos, int strength = 4)
    {
        List<WorldObject> s = AddUnitSimpleGroup(unlockedTier+strength, pos, 20f, 5f, GameManager.current.mapValues, GameManager.current.mapBools);
        foreach (WorldObject a in s)
        {
            a.baseBool[38] = true;
            a.atkMoveTar = ForwardBase.current.self.position;
            a.atkMoving = true;
        }
        // Weak groups, with strength 3 or less, arrive without a camera cut or notice.
        if (strength > 3)
        {
            EventCam.current.FocusEvent(pos, false);
            ReferenceKeeper.current.notice.NoticeText("Enemies are targeting our forward base!", Color.red);
        }
    }

    public void StockUnits()
    {
        if (!storage && RTS.AIDetection.buildings.Count > 0)
        {
            storage = RTS.AIDetection.buildings[Random.Range(0, RTS.AIDetection.buildings.Count)].self;
        }
        else if (!storage)
        {
            storage = DefBase.current.self;
        }
        // The reserve is placed with no orders given here.
        AddUnitSimpleGroup(unlockedTier+3, storage.position, 20f, 5f, GameManager.current.mapValues, GameManager.current.mapBools);
        ReferenceKeeper.current.notice.NoticeText("Enemies are gathering strength for a major attack!", Color.red);
    }

    public void SpawnHunterWave()
    {
        Vector3 tar;
        if (RTS.AIDetection.buildings.Count > 0)
        {
            tar = RTS.AIDetection.buildings[Random.Range(0, RTS.AIDetection.buildings.Count)].self.position;
        }
        else
        {
            tar = DefBase.current.self.position;
        }
        // Hunter waves spawn at an AI building or DefBase with offset 5 and go straight for the
        // commander unit.
        List<WorldObject> s = AddUnitSimpleGroup(unlockedTier + 5, tar, 20f, 5f, GameManager.current.mapValues, GameManager.current.mapBools);
        foreach (WorldObject a in s)
        {
            a.baseBool[39] = true;
            a.FocusTarget(MobileBase.current);
        }
        EventCam.current.FocusEvent(tar);
        ReferenceKeeper.current.notice.NoticeText("Enemies are targeting our commander unit!", Color.red);
    }

    public void SpawnDirectWave()
    {
        // Spawns directly around the commander unit's current position.
        List<WorldObject> s = AddUnitSimpleGroup(unlockedTier + 5, MobileBase.current.self.position, 20f, 5f, GameManager.current.mapValues, GameManager.current.mapBools);
        foreach (WorldObject a in s)
        {
            a.baseBool[39] = true;
            a.FocusTarget(MobileBase.current);
        }
        ReferenceKeeper.current.notice.NoticeText("Enemies are dropping units right on our commander unit!", Color.red);
    }

    public void SpawnBaseDrop()
    {
        // Offset 6, dropped on the forward base and attack-moving onto it.
        List<WorldObject> s = AddUnitSimpleGroup(unlockedTier + 6, ForwardBase.current.self.position, 20f, 5f, GameManager.current.mapValues, GameManager.current.mapBools);
        foreach (WorldObject a in s)
        {
            a.baseBool[38] = true;
            a.atkMoveTar = ForwardBase.current.self.position;
            a.atkMoving = true;
        }
        EventCam.current.FocusEvent(ForwardBase.current.self.position);
        ReferenceKeeper.current.notice.NoticeText("Enemies are dropping units right on our forward base!", Color.red);
    }

    public void SpawnBaseAssault()
    {
        // The strongest single wave, at offset 7, uses a wider spawn circle of 30 around DefBase.
        List<WorldObject> s = AddUnitSimpleGroup(unlockedTier + 7, DefBase.current.self.position, 30f, 5f, GameManager.current.mapValues, GameManager.current.mapBools);
        foreach (WorldObject a in s)
        {
            a.baseBool[39] = true;
            a.FocusTarget(MobileBase.current);
        }
        EventCam.current.FocusEvent(DefBase.current.self.position);
        ReferenceKeeper.current.notice.NoticeText("A sizable force are coming from enemy headquarter!", Color.red);
    }

    public void AttackWave(AIEvents t, ItemTypes s)
    {
        switch (t)
        {
            case AIEvents.AttackWave_Base:
                break;
            default:
                break;
        }
    }

    public List<WorldObject> AddUnitSimpleGroup(int intensity, Vector3 spawnPoint, float spawnCirecle, float delay, float[] values, bool[] bools)
    {
        // intensity is the t of GenerateSpawnList, so it sets both the budget split and which
        // tiers appear.
        spawns = GenerateSpawnList(intensity);
        spawned.Clear();
        foreach (ItemTypes a in spawns)
        {
            // Each unit gets its own point from GenerateSpawnPoint, written into the inherited
            // spPoint field.
            spPoint = RTS.ResourceManager.GenerateSpawnPoint(spawnPoint, spawnCirecle);
            WorldObject wO = GameObjectList.current.GetPooledUnit(a);
            wO.self.localPosition = spPoint;
            wO.self.localRotation = Quaternion.identity;
            wO.self.SetParent(units.self);
            wO.player = this;
            // baseMod shares the caller's values array, but baseBool is cloned per unit. That lets
            // callers set per-unit flags such as index 38 or 39 without touching the shared
            // mapBools.
            wO.baseMod = values;
            wO.baseBool = (bool[])bools.Clone();
            spawned.Add(wO);
            wO.DeployWithDelay(delay);
        }
        return spawned;
    }

    /// <summary>
    /// Parents the bomb under this AI, not under units. Its fuse is fixed at 5 seconds whatever
    /// delay is passed. Unlike AddUnitSimpleGroup, it assigns the shared mapBools array without
    /// cloning it.
    /// </summary>
    void DropBomb(ItemTypes bombType, float delay)
    {
        WorldObject wO = GameObjectList.current.GetPooledUnit(bombType);
        spPoint = RTS.ResourceManager.GenerateSpawnPoint(MobileBase.current.self.position, 10f);
        wO.self.localPosition = spPoint;
        wO.self.SetParent(self);
        wO.player = this;
        wO.baseMod = GameManager.current.mapValues;
        wO.baseBool = GameManager.current.mapBools;
        wO.fuseTimeRemain = 5f;
        wO.DeployWithDelay(delay);
    }
    IEnumerator UnitTest()
    {
        while (true)
        {
            DropBomb(ItemTypes.Bomb_PowerZone, 5f);
            yield return new WaitForSeconds(10f);
        }
    }
    void GenerateBlocks()
    {
        // Instantiated once. SpreadBlocks moves the blocks into place and activates them.
        invisBlocks = new GameObject[200];
        for (int i = 0; i < invisBlocks.Length; i++)
        {
            invisBlocks[i] = Instantiate(GameObjectList.current.specialProps.invisBlock);
        }
    }
    IEnumerator SpreadBlocks()
    {
        // Both values are squared distances: a block must be more than 50 units from the forward
        // base and at least 30 units from every AI building and player station.
        int range2 = 2500;
        int range1 = 900;
        int count = 0;
        while (count < invisBlocks.Length)
        {
            Vector3 posi = new Vector3(Random.Range(LevelInfoHolder.current.levelEdge.xMin, LevelInfoHolder.current.levelEdge.xMax), 0f,
                Random.Range(LevelInfoHolder.current.levelEdge.zMin, LevelInfoHolder.current.levelEdge.zMax));
            NavMeshHit hit;
            // Only one random point is tried per frame, so placing all blocks takes at least 200
            // frames. The raw point is used, not the NavMesh hit.
            if (Vector3.SqrMagnitude(ForwardBase.current.self.position - posi) > range2 && BuildingPositionCheck(posi, range1) && NavMesh.SamplePosition(posi, out hit, 4f, NavMesh.AllAreas))
            {
                invisBlocks[count].transform.position = posi;
                invisBlocks[count].gameObject.SetActive(true);
                count++;
            }
            yield return null;
        }
    }
    /// <summary>
    /// radius2 is compared with SqrMagnitude, so it must already be squared. Returns false at the
    /// first building or station that is too close.
    /// </summary>
    bool BuildingPositionCheck(Vector3 point, float radius2)
    {
        foreach (Building a in RTS.AIDetection.buildings)
        {
            if (Vector3.SqrMagnitude(a.self.localPosition - point) < radius2)
            {
                return false;
            }
        }
        foreach (PlayerStation a in Human.current.stations)
        {
            if (Vector3.SqrMagnitude(a.self.localPosition - point) < radius2)
            {
                return false;
            }
        }
        return true;
    }
    /// <summary>
    /// Returns a new two-line list on each call.
    /// </summary>
    public List<string> InvisBlockLines()
    {
        List<string> r = new List<string>();
        r.Add("Hidden Threat Unleashed");
        r.Add("Massive counter attack incoming");
        return r;
    }
    void SpreadTurrets()
    {
        float total = 0f;
        // Squared distance: turrets stay more than 50 units from the forward base, or 100 on the
        // intro mission.
        int protect = 2500;
        if (SPDatabase.current.currentMission == CampainMission.Intro_Mission)
        {
            protect = 10000;
        }
        // Runs backwards so each Remove does not shift entries still to be visited. Turrets above
        // the danger level are dropped from UnitTier's shared list for good. The remaining
        // rarities are summed to work out shares.
        for (int i = UnitTier.current.turrets.Count-1; i >=0; i--)
        {
            if (UnitTier.current.turrets[i].unitLv > SPDatabase.current.dangerLevel)
            {
                UnitTier.current.turrets.Remove(UnitTier.current.turrets[i]);
            }
            else
            {
                total += UnitTier.current.turrets[i].unitRarity;
            }
        }
        Vector3 testArea = Vector3.zero;
        NavMeshHit closePoint;
        foreach (WorldObject a in UnitTier.current.turrets)
        {
            // Each type's share of the turret count. For example, rarity 2 out of a total of 6
            // with 30 global turrets gives i < 10, so 10 are placed. A share of 7.5 places 8.
            float fraction = a.unitRarity / total;
            int i = 0;
            while (i < globalTurretCount*fraction)
            {
                testArea.Set(Random.Range(LevelInfoHolder.current.levelEdge.xMin, LevelInfoHolder.current.levelEdge.xMax), 0f,
                    Random.Range(LevelInfoHolder.current.levelEdge.zMin, LevelInfoHolder.current.levelEdge.zMax));
                // Keeps drawing random points until enough are accepted. Each turret is snapped to
                // the nearest NavMesh point within 4 units and marked taken.
                if (Vector3.SqrMagnitude(ForwardBase.current.self.position - testArea) > protect && NavMesh.SamplePosition(testArea, out closePoint, 4f, NavMesh.AllAreas))
                {
                    WorldObject wO = GameObjectList.current.GetPooledUnit(a.unitType);
                    wO.self.localPosition = closePoint.position;
                    wO.self.SetParent(self);
                    wO.player = this;
                    wO.baseMod = GameManager.current.mapValues;
                    wO.baseBool = GameManager.current.mapBools;
                    wO.taken = true;
                    wO.gameObject.SetActive(true);
                    i++;
                }
            }
            int k = 0;
            while (k < closeTurretCount * fraction)
            {
                // Close turrets land within 50 units of a random AI building and pass the same
                // forward-base and NavMesh checks.
                Vector2 ran = Random.insideUnitCircle * 50f;
                int c = Random.Range(0, RTS.AIDetection.buildings.Count);
                testArea.Set(ran.x+RTS.AIDetection.buildings[c].self.position.x, 0f, ran.y + RTS.AIDetection.buildings[c].self.position.z);
                if (Vector3.SqrMagnitude(ForwardBase.current.self.position - testArea) > protect && NavMesh.SamplePosition(testArea, out closePoint, 4f, NavMesh.AllAreas))
                {
                    WorldObject wO = GameObjectList.current.GetPooledUnit(a.unitType);
                    wO.self.localPosition = closePoint.position;
                    wO.self.SetParent(self);
                    wO.player = this;
                    wO.baseMod = GameManager.current.mapValues;
                    wO.baseBool = GameManager.current.mapBools;
                    wO.taken = true;
                    wO.gameObject.SetActive(true);
                    k++;
                }
            }
        }
    }
}
