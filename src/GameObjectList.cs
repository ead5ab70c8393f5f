/*
 * Central scene registry and object pool store, reachable through the static current and handed to
 * RTS.ResourceManager in Awake. Awake filters tower weapons and perks by
 * SPDatabase.current.dangerLevel, sizes the pool tables, and pre-creates targeting lines, debris,
 * drop markers and floating texts. Start then pre-creates drop pods and fills the default value
 * tables. Most Get methods scan a list for an instance that is inactive or not taken, and create a
 * new one when none is free; some do so only when willGrow is set. Explosion effects instead cycle
 * through fixed rings of nine, and prefab lookups such as GetUnit search the inspector arrays by
 * type, returning null with a log message when nothing matches.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GameObjectList : MonoBehaviour
{

    /// <summary>
    /// Singleton reference assigned in Awake; if several instances exist, the last Awake to run
    /// holds it.
    /// </summary>
    public static GameObjectList current;
    public WorldObject[] buildings;
    public WorldObject[] units;
    public GameObject[] dropPods;
    public GameObject[] abilities;
    public AbilityEffects[] abEffects;
    public GameObject[] drones;
    public GameObject[] bosses;
    public GameObject[] coreWeapons;
    public GameObject[] debrieModel;
    public Rigidbody[] debri;
    /// <summary>
    /// When true, the projectile and drop pod pools create a new instance if none is free; when
    /// false they return null instead.
    /// </summary>
    public bool willGrow;
    /// <summary>
    /// Replaced in Start by 129 entries, where indexes 100 to 128 are 1 and the rest are 0.
    /// </summary>
    public float[] default_Values;
    /// <summary>
    /// Replaced in Start by 65 entries, all false.
    /// </summary>
    public bool[] default_Bools;

    public Material[] feightMaterial;
    public Material[] tankBaseMaterial;
    public Material[] tankTurretMaterial;
    public Material[] turretMaterial;
    public Material[] boxMaterial;

    public Material[] flatUnlit;
    public Material[] zone;
    public Material[] dropZone;
    public Material[] freeDroid;
    public Material[] ball;

    public Material[] modelTurret;

    public GameObject ballisticGardian, energyGardian,railGardian;
    /// <summary>
    /// Drop pod pools per faction, filled in Start and grown by GetPooledObject.
    /// </summary>
    public List<GameObject> greenDroppod = new List<GameObject>(), redDroppod = new List<GameObject>(), purpleDroppod = new List<GameObject>();
    /// <summary>
    /// Impulse strength passed to AddExplosionForce in ExplodingDebrie.
    /// </summary>
    public float debriForce = 10f;
    /// <summary>
    /// Number of green drop pods created in Start; the red and purple counts are fixed at 50 and 7.
    /// </summary>
    public int pooledAmt = 5;
    public List<BuildingPerks> allBuildingPerks = new List<BuildingPerks>();
    public List<BuildingPerks> buildingDefensePerks = new List<BuildingPerks>();
    /// <summary>
    /// Filled in Awake with the entries of allBuildingPerks and buildingDefensePerks whose
    /// dangerLevel is at most the current one.
    /// </summary>
    public List<BuildingPerks> currentBuildingPerks = new List<BuildingPerks>();
    public List<BuildingPerks> currentDefensePerks = new List<BuildingPerks>();

    /// <summary>
    /// User totals per projectile type, indexed by the Projectiles value. Awake replaces this with
    /// five zeros, so only values 0 to 4 fit.
    /// </summary>
    public int[] projectileUsers;
    /// <summary>
    /// Prefabs indexed by the Projectiles value, copied whenever a projectile pool grows.
    /// </summary>
    public  GameObject[] projectiles;
    public List<Projectile> energyBullet = new List<Projectile>();
    public List<Projectile> sustainOrb = new List<Projectile>();
    public List<Projectile> groundBeam = new List<Projectile>();
    public List<Projectile> missle = new List<Projectile>();
    public List<Projectile> spikes = new List<Projectile>();

    public SmallExplosion[] fxList;

    public GameObject bigMarker;
    /// <summary>
    /// Filled in Awake with 40 instances of line.
    /// </summary>
    public TargetingIndicator[] lines = new TargetingIndicator[40];
    public int atkWaveOnKillCount = 0;
    public TargetingIndicator line;

    public List<DropCountDown> dropMarkers = new List<DropCountDown>();
    public List<Weapons> towerWeapons = new List<Weapons>();
    /// <summary>
    /// Fixed set of 40 floating texts created in Awake; it is never grown.
    /// </summary>
    private FloatingText[] floatTextGroup = new FloatingText[40];

    /// <summary>
    /// Shared WaitForSeconds objects; one instance can be yielded any number of times, so every
    /// coroutine waiting that long can use it.
    /// </summary>
    public WaitForSeconds point03 = new WaitForSeconds(0.03f);
    public WaitForSeconds one_twelty = new WaitForSeconds(0.05f);
    public WaitForSeconds one_tenth = new WaitForSeconds(0.1f);
    public WaitForSeconds one_fourth = new WaitForSeconds(0.25f);
    public WaitForSeconds one_half = new WaitForSeconds(0.5f);
    public WaitForSeconds one = new WaitForSeconds(1);
    public WaitForSeconds three = new WaitForSeconds(3);
    public WaitForSeconds fxExpiray = new WaitForSeconds(6);
    public WaitForSeconds five = new WaitForSeconds(5);
    public WaitForSeconds ten = new WaitForSeconds(10);
    public WaitForSeconds fifteen = new WaitForSeconds(15);
    /// <summary>
    /// Filled in Awake with 40 waits, each a random length between 1.1 and 2.2 seconds, chosen
    /// once.
    /// </summary>
    public WaitForSeconds[] oneToTwoSec = new WaitForSeconds[40];

    public Recall recall;
    public GameObject shieldFX;
    public GameObject dropFX;
    public UnitAugmentations unitAugmentations;

    public GameObject pickUp;
    public GameObject floatingText;
    public AudioSource audioP;
    public AudioClip pickUpSound;
    public AudioClip alarmSound;

    /// <summary>
    /// Queue of texts shown one at a time by TextList.
    /// </summary>
    public List<FloatTextValue> floatTexts = new List<FloatTextValue>();

    #region Experimental functions

    #region Reusable WorldObject pooling
    // ObjPooling: connected to the GetPooledUnit func
    //             purpose is to reuse already constructed
    //             worldobjects, preventing lag. Do not 
    //             remove.
    //              : added initial pooling for enemy waves
    private List<WorldObject>[] pooledUnits;
    /// <summary>
    /// Per ItemTypes value, whether pooledUnits holds a list yet. Both arrays get 71 slots in
    /// Awake, so the value must be below 71.
    /// </summary>
    private bool[] poolInitialization;
    /// <summary>
    /// Needs to be called once before trying to get a pooled obj,
    /// specifically for enemy ai
    /// </summary>
    /// <param name="unit"></param>
    public void InitializeUnitPooling(ItemTypes unit, int amount)
    {
        // Creates the list on first use. Later calls keep the existing list and add to it, so each
        // call adds amount more instances.
        if (!poolInitialization[(int)unit])
        {
            poolInitialization[(int)unit] = true;
            pooledUnits[(int)unit] = new List<WorldObject>();
        }
        // The prefab found by GetUnit is copied amount times, and self caches each copy's
        // transform.
        WorldObject aUnit = GetUnit(unit);
        for (int i = 0; i < amount; i++)
        {
            WorldObject aPool = Instantiate(aUnit.gameObject).GetComponent<WorldObject>();
            aPool.self = aPool.transform;
            pooledUnits[(int)unit].Add(aPool);
        }
    }
    /// <summary>
    /// Returns the first pooled unit whose taken flag is false, or else creates and stores a new
    /// copy of the GetUnit prefab. taken is not set here, so the caller must mark the unit before
    /// the next call, or the same one is returned again.
    /// </summary>
    public WorldObject GetPooledUnit(ItemTypes unit)
    {
        // Creates the list here too if InitializeUnitPooling has not run for this type.
        if (!poolInitialization[(int)unit])
        {
            poolInitialization[(int)unit] = true;
            pooledUnits[(int)unit] = new List<WorldObject>();
        }
        for (int i = 0; i < pooledUnits[(int)unit].Count; i++)
        {
            if (!pooledUnits[(int)unit][i].taken)
            {
                return pooledUnits[(int)unit][i];
            }
        }
        WorldObject aPooled = Instantiate(GetUnit(unit).gameObject).GetComponent<WorldObject>();
        aPooled.self = aPooled.transform;
        pooledUnits[(int)unit].Add(aPooled);
        return aPooled;
    }
    #endregion

    #region Expirmental DropCountDown pooling
    /// <summary>
    /// Returns the first drop marker whose GameObject is inactive in the hierarchy, or else
    /// instantiates dropFX and adds it. This pool grows whatever willGrow says, and Awake starts it
    /// with 50.
    /// </summary>
    public DropCountDown GetPooledDropMarker()
    {
        for (int i = 0; i < dropMarkers.Count; i++)
        {
            if (!dropMarkers[i].gameObject.activeInHierarchy)
            {
                return dropMarkers[i];
            }
        }
        DropCountDown pooled = Instantiate(dropFX).GetComponent<DropCountDown>();
        dropMarkers.Add(pooled);
        return pooled;
    }
    #endregion

    #region Small EXplosions
    /// <summary>
    /// One ring of nine effects per Explosions value, plus an init flag and the next slot index for
    /// each; Awake sizes all three arrays to 21.
    /// </summary>
    private SmallExplosion[][] pooledFx;
    private bool[] fxInitialization;
    private int[] fxCount;
    /// <summary>
    /// Builds the ring for a type once; repeat calls do nothing. Each of the nine slots copies an
    /// fxList entry of that type chosen at random, so one ring can mix variants. This must run for
    /// a type before Explosion uses it, because the ring stays null until then.
    /// </summary>
    public void InitializeFXPooling(Explosions fxType)
    {
        if (!fxInitialization[(int)fxType])
        {
            fxInitialization[(int)fxType] = true;
            pooledFx[(int)fxType] = new SmallExplosion[9];
            // Fills fxCycle with this type's entries for the random picks below.
            GetFx(fxType);
            for (int i = 0; i < 9; i++)
            {
                SmallExplosion aPool = Instantiate(fxCycle[Random.Range(0, fxCycle.Count)].gameObject).GetComponent<SmallExplosion>();
                aPool.self = aPool.transform;
                pooledFx[(int)fxType][i] = aPool;
            }
        }
    }
    /// <summary>
    /// Moves the next slot of the type's ring to position, plays it, then advances the slot. With
    /// nine slots, a tenth call made while the first effect still plays takes that first slot over.
    /// </summary>
    public void Explosion(Explosions explosiontype, Vector3 position, Quaternion rotation = new Quaternion(), bool altColor = false, Color fxColor = new Color())
    {

        pooledFx[(int)explosiontype][fxCount[(int)explosiontype]].self.position = position;
        pooledFx[(int)explosiontype][fxCount[(int)explosiontype]].self.rotation = rotation;
        // A slot that is still active gets restarted: its running coroutines are stopped before
        // Explode runs again. An inactive slot is switched on instead.
        if (pooledFx[(int)explosiontype][fxCount[(int)explosiontype]].gameObject.activeInHierarchy)
        {
            pooledFx[(int)explosiontype][fxCount[(int)explosiontype]].StopAllCoroutines();
        }
        else
        {
            pooledFx[(int)explosiontype][fxCount[(int)explosiontype]].gameObject.SetActive(true);
        }

        // fxColor is used only when altColor is true.
        if (!altColor)
        {
            pooledFx[(int)explosiontype][fxCount[(int)explosiontype]].Explode();
        }
        else
        {
            pooledFx[(int)explosiontype][fxCount[(int)explosiontype]].Explode(fxColor);
        }
        // Advances and wraps the index, so slots run from 0 to 8. For example, 8 becomes 9, which
        // is above 8, so it resets to 0.
        fxCount[(int)explosiontype]++;
        fxCount[(int)explosiontype] = (fxCount[(int)explosiontype] > 8) ? 0 : fxCount[(int)explosiontype];
    }

    /// <summary>
    /// Scratch list shared by GetFx and InitializeFXPooling; each GetFx call clears and refills it.
    /// </summary>
    private List<SmallExplosion> fxCycle = new List<SmallExplosion>();
    /// <summary>
    /// collects the fx of an fx type
    /// </summary>
    /// <param name="fxType"></param>
    private void GetFx(Explosions fxType)
    {
        fxCycle.Clear();
        for (int i = 0; i < fxList.Length; i++)
        {
            if (fxList[i].fxType == fxType)
            {
                fxCycle.Add(fxList[i]);
            }
        }
    }
    #endregion

    #region Projectile pooling
    /// <summary>
    /// Each case scans its own list and returns the first instance that is inactive in the
    /// hierarchy. If none is free and willGrow is true, a new copy of projectiles[(int)proj] is
    /// made and kept. Otherwise the type is logged and null returned, so callers must handle null.
    /// Values with no case also log and return null.
    /// </summary>
    public Projectile GetPooledProjectiles(Projectiles proj)
    {
        switch (proj)
        {
            case Projectiles.basic_projectile:
                for (int i = 0; i < energyBullet.Count; i++)
                {
                    if (!energyBullet[i].gameObject.activeInHierarchy)
                    {
                        return energyBullet[i];
                    }
                }
                if (willGrow)
                {
                    Projectile pro = Instantiate(projectiles[(int)proj]).GetComponent<Projectile>();
                    pro.self = pro.transform;
                    energyBullet.Add(pro);
                    return pro;
                }
                else
                {
                    Debug.Log(proj);
                    return null;
                }

            case Projectiles.Ground_Beam:
                for (int i = 0; i < groundBeam.Count; i++)
                {
                    if (!groundBeam[i].gameObject.activeInHierarchy)
                    {
                        return groundBeam[i];
                    }
                }
                if (willGrow)
                {
                    Projectile pro = Instantiate(projectiles[(int)proj]).GetComponent<Projectile>();
                    pro.self = pro.transform;
                    groundBeam.Add(pro);
                    return pro;
                }
                else
                {
                    Debug.Log(proj);
                    return null;
                }

            case Projectiles.Sustained_Orb:
                for (int i = 0; i < sustainOrb.Count; i++)
                {
                    if (!sustainOrb[i].gameObject.activeInHierarchy)
                    {
                        return sustainOrb[i];
                    }
                }
                if (willGrow)
                {
                    Projectile pro = Instantiate(projectiles[(int)proj]).GetComponent<Projectile>();
                    pro.self = pro.transform;
                    sustainOrb.Add(pro);
                    return pro;
                }
                else
                {
                    Debug.Log(proj);
                    return null;
                }

            case Projectiles.homing_missle:
                for (int i = 0; i < missle.Count; i++)
                {
                    if (!missle[i].gameObject.activeInHierarchy)
                    {
                        return missle[i];
                    }
                }
                if (willGrow)
                {
                    Projectile pro = Instantiate(projectiles[(int)proj]).GetComponent<Projectile>();
                    pro.self = pro.transform;
                    missle.Add(pro);
                    return pro;
                }
                else
                {
                    Debug.Log(proj);
                    return null;
                }

            case Projectiles.Spike_Projectile:
                for (int i = 0; i < spikes.Count; i++)
                {
                    if (!spikes[i].gameObject.activeInHierarchy)
                    {
                        return spikes[i];
                    }
                }
                if (willGrow)
                {
                    Projectile pro = Instantiate(projectiles[(int)proj]).GetComponent<Projectile>();
                    pro.self = pro.transform;
                    spikes.Add(pro);
                    return pro;
                }
                else
                {
                    Debug.Log(proj);
                    return null;
                }

            default:
                Debug.Log(proj);
                Debug.Log("unknown proj");
                return null;
        }
    }
    /// <summary>
    /// Adds number, which may be negative, to the type's user count, then grows that type's list
    /// until it holds at least that many instances. Lists never shrink, so lowering the count
    /// leaves the extra instances pooled.
    /// </summary>
    public void UpdateProjectileUsers(Projectiles proj, int number)
    {
        projectileUsers[(int)proj] += number;
        switch (proj)
        {
            case Projectiles.basic_projectile:
                if (energyBullet.Count < projectileUsers[(int)proj])
                {
                    // The bound is read again on every pass while Count grows, so this loop adds
                    // the whole gap. For example, 0 pooled and 4 users adds 4.
                    while (energyBullet.Count < projectileUsers[(int)proj])
                    {
                        Projectile pro = Instantiate(projectiles[(int)proj]).GetComponent<Projectile>();
                        pro.self = pro.transform;
                        energyBullet.Add(pro);
                    }
                }
                break;

            case Projectiles.Ground_Beam:
                if (groundBeam.Count < projectileUsers[(int)proj])
                {
                    while (groundBeam.Count < projectileUsers[(int)proj])
                    {
                        Projectile pro = Instantiate(projectiles[(int)proj]).GetComponent<Projectile>();
                        pro.self = pro.transform;
                        groundBeam.Add(pro);
                    }
                }
                break;

            case Projectiles.Sustained_Orb:
                if (sustainOrb.Count < projectileUsers[(int)proj])
                {
                    while (sustainOrb.Count < projectileUsers[(int)proj])
                    {
                        Projectile pro = Instantiate(projectiles[(int)proj]).GetComponent<Projectile>();
                        pro.self = pro.transform;
                        sustainOrb.Add(pro);
                    }
                }
                break;

            case Projectiles.homing_missle:
                if (missle.Count < projectileUsers[(int)proj])
                {
                    while (missle.Count < projectileUsers[(int)proj])
                    {
                        Projectile pro = Instantiate(projectiles[(int)proj]).GetComponent<Projectile>();
                        pro.self = pro.transform;
                        missle.Add(pro);
                    }
                }
                break;

            case Projectiles.Spike_Projectile:
                if (spikes.Count < projectileUsers[(int)proj])
                {
                    while (spikes.Count < projectileUsers[(int)proj])
                    {
                        Projectile pro = Instantiate(projectiles[(int)proj]).GetComponent<Projectile>();
                        pro.self = pro.transform;
                        spikes.Add(pro);
                    }
                }
                break;
            // Types with no case are logged, and their counter still keeps the added number.
            default:
                Debug.Log(proj);
                Debug.Log("unknown proj");
                break;
        }
    }
    #endregion

    #endregion
    /// <summary>
    /// Shows tex at position on the first inactive text in floatTextGroup. If all 40 are active,
    /// the text is dropped without queueing, unlike the FloatTextValue overload.
    /// </summary>
    public void SetFloatingText(string tex, Vector3 position)
    {
        #region test

        for (int i = 0; i < floatTextGroup.Length; i++)
        {
            if (!floatTextGroup[i].gameObject.activeInHierarchy)
            {
                floatTextGroup[i].SetText(tex, position);
                break;
            }
        }

        #endregion

    }
    /// <summary>
    /// Queues textV and starts TextList only when it is not already running, so a single coroutine
    /// drains the queue.
    /// </summary>
    public void SetFloatingText(FloatTextValue textV)
    {
        floatTexts.Add(textV);
        if (!ongoingText)
        {
            StartCoroutine(TextList());
        }
    }
    /// <summary>
    /// True while TextList runs; it stops a second drain coroutine from starting.
    /// </summary>
    private bool ongoingText = false;
    /// <summary>
    /// Shows the head of floatTexts, waits three seconds, then removes it, so queued texts appear
    /// three seconds apart. For three entries, they show at 0, 3 and 6 seconds, and the flag clears
    /// at 9. If no text object is free, the entry is still removed after the wait without being
    /// shown.
    /// </summary>
    IEnumerator TextList()
    {
        ongoingText = true;
        while (floatTexts.Count > 0)
        {
            for (int i = 0; i < floatTextGroup.Length; i++)
            {
                if (!floatTextGroup[i].gameObject.activeInHierarchy)
                {
                    floatTextGroup[i].SetText(floatTexts[0]);
                    break;
                }
            }
            yield return three;
            floatTexts.RemoveAt(0);
        }
        ongoingText = false;
    }
    /// <summary>
    /// Reads SPDatabase.current, so that object must already be assigned when this Awake runs.
    /// </summary>
    void Awake()
    {
        //remove tower weapons from no match levels
        for (int i = towerWeapons.Count - 1; i >= 0; i--)
        {
            // The loop runs backwards so that RemoveAt never shifts an unchecked entry into the
            // current index. Weapons whose tower level is above the danger level are removed.
            if (towerWeapons[i].structuralWeapon.towerLevel > SPDatabase.current.dangerLevel)
            {
                towerWeapons.RemoveAt(i);
            }
        }

        // Five counters; any Projectiles value of 5 or more would index past the end.
        projectileUsers = new int[5];

        // Registers this instance with RTS.ResourceManager and publishes it as current.
        RTS.ResourceManager.SetGameObjectList(this);
        current = this;

        //remove items not on the current map
        foreach (BuildingPerks item in allBuildingPerks)
        {
            // Appends to the current lists without clearing them first.
            if (item.dangerLevel <= SPDatabase.current.dangerLevel)
            {
                currentBuildingPerks.Add(item);
            }
        }
        foreach (BuildingPerks item in buildingDefensePerks)
        {
            if (item.dangerLevel <= SPDatabase.current.dangerLevel)
            {
                currentDefensePerks.Add(item);
            }
        }

        //experimental pooling
        pooledUnits = new List<WorldObject>[71];
        // Pool tables sized for 71 ItemTypes values and 21 Explosions values; larger enum values
        // would index out of range.
        poolInitialization = new bool[71];
        pooledFx = new SmallExplosion[21][];
        fxInitialization = new bool[21];
        fxCount = new int[21];
        for (int j = 0; j < oneToTwoSec.Length; j++)
        {
            // Each entry gets its own random length once here, and that length stays fixed for
            // every later use.
            oneToTwoSec[j] = new WaitForSeconds(Random.Range(1.1f, 2.2f));
        }
        for (int m = 0; m < lines.Length; m++)
        {
            lines[m] = Instantiate(line.gameObject).GetComponent<TargetingIndicator>();
        }
        // Three copies of every debris model are stored in three blocks, so model i sits at i, i +
        // n and i + 2n. For n = 4, model 1 fills indexes 1, 5 and 9.
        debri = new Rigidbody[debrieModel.Length * 3];
        for (int i = 0; i < debrieModel.Length; i++)
        {
            GameObject aPart = Instantiate(debrieModel[i]);
            debri[i] = aPart.GetComponent<Rigidbody>();
            GameObject aPart1 = Instantiate(debrieModel[i]);
            debri[i + debrieModel.Length] = aPart1.GetComponent<Rigidbody>();
            GameObject aPart2 = Instantiate(debrieModel[i]);
            debri[i + debrieModel.Length * 2] = aPart2.GetComponent<Rigidbody>();
        }
        // Starts the drop marker pool with 50 copies of dropFX.
        for (int i = 0; i < 50; i++)
        {
            GameObject dropPin = Instantiate(dropFX);
            dropMarkers.Add(dropPin.GetComponent<DropCountDown>());
        }

        // Fills all 40 floating text slots, which both SetFloatingText paths read.
        for (int i = 0; i < floatTextGroup.Length; i++)
        {
            floatTextGroup[i] = Instantiate(floatingText).GetComponent<FloatingText>();
        }
    }
    /// <summary>
    /// Pre-creates drop pods to match the lists GetPooledObject searches: pooledAmt from
    /// dropPods[0] for Empire, 50 from dropPods[1] for Federation and 7 from dropPods[2] for Union.
    /// </summary>
    void Start()
    {
        for (int i = 0; i < pooledAmt; i++)
        {
            GameObject obj = Instantiate(dropPods[0]) as GameObject;
            greenDroppod.Add(obj);
        }
        for (int i = 0; i < 50; i++)
        {
            GameObject obj = Instantiate(dropPods[1]) as GameObject;
            redDroppod.Add(obj);
        }
        for (int i = 0; i < 7; i++)
        {
            GameObject obj = Instantiate(dropPods[2]) as GameObject;
            purpleDroppod.Add(obj);
        }
        default_Values = new float[129];

        // Counts down from 128 to 100 inclusive, setting 29 entries to 1; indexes 0 to 99 stay 0.
        for (int i = default_Values.Length - 1; i > 99; i--)
        {
            default_Values[i] = 1;
        }
        default_Bools = new bool[65];
    }
    /// <summary>
    /// Returns the first inactive pod in the faction's list, or, when willGrow is true, a new one
    /// added to it. Returns null when none is inactive and willGrow is false, and also for any
    /// faction with no case, after logging it.
    /// </summary>
    public GameObject GetPooledObject(Factions s)
    {
        switch (s)
        {
            case Factions.Empire:
                for (int i = 0; i < greenDroppod.Count; i++)
                {
                    if (!greenDroppod[i].activeInHierarchy)
                    {
                        return greenDroppod[i];
                    }
                }
                if (willGrow)
                {
                    GameObject obj = Instantiate(dropPods[0]) as GameObject;
                    greenDroppod.Add(obj);
                    return obj;
                }
                break;
            case Factions.Federation:
                for (int i = 0; i < redDroppod.Count; i++)
                {
                    if (!redDroppod[i].activeInHierarchy)
                    {
                        return redDroppod[i];
                    }
                }
                if (willGrow)
                {
                    GameObject obj = Instantiate(dropPods[1]) as GameObject;
                    redDroppod.Add(obj);
                    return obj;
                }
                break;
            case Factions.Union:
                for (int i = 0; i < purpleDroppod.Count; i++)
                {
                    if (!purpleDroppod[i].activeInHierarchy)
                    {
                        return purpleDroppod[i];
                    }
                }
                if (willGrow)
                {
                    GameObject obj = Instantiate(dropPods[2]) as GameObject;
                    purpleDroppod.Add(obj);
                    return obj;
                }
                break;
            default:
                Debug.Log("unknwon droppod error");
                Debug.Log(s);
                break;
        }
        return null;
    }
    /// <summary>
    /// Grid trail pools for Empire and Federation, grown on demand by GridTrailFX.
    /// </summary>
    private List<GridTrails> greenTrails = new List<GridTrails>(), redTrails = new List<GridTrails>();

    /// <summary>
    /// Handles only Federation; other factions do nothing. The first call creates one StatusUpFX
    /// from the fancyEffects prefab and stores it in singleEffects, and every later call reuses it.
    /// Unity's bool check treats a destroyed instance as missing, so one would be created again.
    /// </summary>
    public void StatusUp(Factions fac, List<string> lines, Vector3 posi)
    {
        switch (fac)
        {
            case Factions.Federation:
                if (!singleEffects.fedStatusUp)
                {
                    singleEffects.fedStatusUp = Instantiate(fancyEffects.fedStatusUp.gameObject).GetComponent<StatusUpFX>();
                }
                singleEffects.fedStatusUp.SetFx(lines, posi);
                break;
        }
    }
    /// <summary>
    /// Does nothing unless the player's particlesFX setting is on. Runs (int)(radius * 5) + 5
    /// passes, so radius 1.5 gives 7 + 5 = 12. Each pass reuses the first inactive trail in the
    /// faction's pool or creates one from the matching prefab. Union and unknown factions spawn
    /// none, and unknown ones are logged.
    /// </summary>
    public void GridTrailFX(Factions faction, Vector3 loc, float radius)
    {
        if (SPDatabase.current.playerSetting.particlesFX)
        {
            int size = (int)(radius * 5) + 5;
            switch (faction)
            {
                case Factions.Empire:
                    for (int i = 0; i < size; i++)
                    {
                        bool noComp = false;
                        foreach (GridTrails item in greenTrails)
                        {
                            if (!item.gameObject.activeInHierarchy)
                            {
                                item.SetFX(loc, radius);
                                noComp = true;
                                break;
                            }
                        }
                        if (!noComp)
                        {
                            GridTrails agt = Instantiate(fancyEffects.gridTrailsGreen).GetComponent<GridTrails>();
                            greenTrails.Add(agt);
                            agt.SetFX(loc, radius);
                        }
                    }
                    break;
                case Factions.Federation:
                    for (int i = 0; i < size; i++)
                    {
                        bool noComp = false;
                        foreach (GridTrails item in redTrails)
                        {
                            if (!item.gameObject.activeInHierarchy)
                            {
                                item.SetFX(loc, radius);
                                noComp = true;
                                break;
                            }
                        }
                        if (!noComp)
                        {
                            GridTrails agt = Instantiate(fancyEffects.gridTrailsRed).GetComponent<GridTrails>();
                            redTrails.Add(agt);
                            agt.SetFX(loc, radius);
                        }
                    }
                    break;
                case Factions.Union:
                    break;
                default:
                    Debug.Log(faction.ToString() + " unknown faction");
                    break;
            }
        }

    }
    #region Explode
    /// <summary>
    /// Creates a fresh pick-up on each call, with no pooling. Its type is a random PickUpTypes
    /// value from 0 to 3, since integer Random.Range excludes the upper bound 4, and its amount is
    /// 1.
    /// </summary>
    public void AssignPickUp(Vector3 posit)
    {
        PickUps aPickUp = Instantiate(pickUp).GetComponent<PickUps>();
        aPickUp.transform.position = posit;
        aPickUp.SetPickUp((PickUpTypes)Random.Range(0, 4), 1);
    }
    #endregion
    /// <summary>
    /// Large throws 3 pieces at double scale, Small throws 1 at half scale, and any other DebriType
    /// throws 2 at normal scale. Pieces come from the inactive entries of debri, so fewer are
    /// thrown when not enough are free.
    /// </summary>
    public void ExplodingDebrie(Vector3 origin, DebriType size = DebriType.Small)
    {
        Vector3 theSize = Vector3.one;
        int amt = 2;
        switch (size)
        {
            case DebriType.Large:
                amt = 3;
                theSize = Vector3.one * 2;
                break;

            case DebriType.Small:
                amt = 1;
                theSize = Vector3.one * 0.5f;
                break;
        }
        for (int i = 0; i < debri.Length; i++)
        {
            if (!debri[i].gameObject.activeInHierarchy)
            {
                Vector2 spawn = Random.insideUnitCircle;
                // Places the piece at height 1, within a unit circle around origin on the XZ
                // plane, so the explosion force centred on origin pushes it away.
                debri[i].transform.position = new Vector3(spawn.x + origin.x, 1, spawn.y + origin.z);
                debri[i].transform.localScale = theSize;
                debri[i].gameObject.SetActive(true);
                debri[i].AddExplosionForce(debriForce, origin, 2.0f, 0, ForceMode.Impulse);
                amt--;
                // Each thrown piece switches itself off after five seconds, which makes it
                // available to this method again.
                StartCoroutine(SelfDeactivate5s(debri[i].gameObject));
                if (amt <= 0)
                {
                    break;
                }
            }
        }
    }
    IEnumerator SelfDeactivate5s(GameObject thing)
    {
        yield return five;
        thing.SetActive(false);
    }
    /// <summary>
    /// Linear search that returns the first prefab whose unitType matches; it logs and returns null
    /// when none does.
    /// </summary>
    public WorldObject GetBuilding(ItemTypes name)
    {
        for (int i = 0; i < buildings.Length; i++)
        {
            if (buildings[i].unitType == name)
            {
                return buildings[i];
            }
        }
        Debug.Log("error: unknown building");
        return null;
    }
    /// <summary>
    /// Same search over units; the unit pool methods copy the prefab it returns.
    /// </summary>
    public WorldObject GetUnit(ItemTypes type)
    {
        for (int i = 0; i < units.Length; i++)
        {
            if (units[i].unitType == type)
            {
                return units[i];
            }
        }
        Debug.Log(type);
        Debug.Log("error: unknown unit");
        return null;
    }
    /// <summary>
    /// Entries without a Unit component are skipped instead of causing a failure.
    /// </summary>
    public GameObject GetBoss(ItemTypes type)
    {
        for (int i = 0; i < bosses.Length; i++)
        {
            Unit un = bosses[i].GetComponent<Unit>();
            if (un)
            {
                if (un.unitType == type)
                {
                    return bosses[i];
                }
            }
        }
        Debug.Log(type);
        Debug.Log("error: unknown boss");
        return null;
    }
    /// <summary>
    /// Matches on the Weapons component's weaponType; entries without that component are skipped.
    /// </summary>
    public GameObject GetWeapon(ItemTypes type)
    {
        for (int i = 0; i < coreWeapons.Length; i++)
        {
            Weapons we = coreWeapons[i].GetComponent<Weapons>();
            if (we)
            {
                if (we.weaponType == type)
                {
                    return coreWeapons[i];
                }
            }
        }
        Debug.Log(type);
        Debug.Log("error: unknown weapon");
        return null;
    }
    public ParticleSystem emergencyRecallFX;
    public FancyEffects fancyEffects;
    public SpecialProps specialProps;
    /// <summary>
    /// Holds instances created at run time, such as the Federation status effect, separately from
    /// the prefab references in fancyEffects.
    /// </summary>
    FancyEffects singleEffects = new FancyEffects();
}
/// <summary>
/// Text, color and size for one queued floating text, handed to FloatingText.SetText by TextList.
/// </summary>
[System.Serializable]
public class FloatTextValue
{
    public string text;
    public Color color;
    public float size = 1;
    public FloatTextValue(string info, Color tColor, float siz)
    {
        text = info;
        color = tColor;
        size = siz;
    }
}
/// <summary>
/// Bundle of effect references. GameObjectList keeps one instance for inspector prefabs and a
/// private one for the instances it creates.
/// </summary>
[System.Serializable]
public class FancyEffects
{
    public GlowRimAnimations glowRim;
    public StatusUpFX statusUp;
    public PinText pinText;
    public GridTrails gridTrailsGreen;
    public GridTrails gridTrailsRed;
    public GridTrails gridTrailsBlue;
    public DetectTrail detectTrail;

    /// <summary>
    /// In fancyEffects this is the prefab that StatusUp copies; in singleEffects it holds that
    /// copy.
    /// </summary>
    public StatusUpFX fedStatusUp;
}
[System.Serializable]
public class SpecialProps
{
    public GameObject invisBlock;
    public GameObject detector;
}
