/*
 * Base player component. Awake caches the Units and Buildings children, claims each active child
 * WorldObject, and registers with PlayerBuffManagerment at the end of the first frame. Units are
 * spawned from the pool under the Units transform through several variants that set the owner and
 * modifier arrays, and most of them deploy after a delay. Deployment has two paths: when unpaused,
 * the unit drops near MobileBase at once; when paused, the index is stored so Human can place it
 * by click while ForwardBase's zone flashes. Global buffs live in globalBuffPool, and each change
 * marks every owned object for recompiling.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Player : MonoBehaviour
{
    public string username;
    public float defenderPower;

    public Color teamColor;

    public Transform self;
    public Units units;
    public Buildings buildings;

    /// <summary>
    /// WorldObject.OnEnable adds to this list and OnDisable removes from it; global buff changes
    /// and defender power are pushed to every entry.
    /// </summary>
    public List<WorldObject> objectList = new List<WorldObject>();
    public float powerReciprocal;
    public float currentMana;

    public Transform psp; //player station placement

    public int sides = 0;
    /// <summary>
    /// Index into SPDatabase.current.deploy that is waiting for placement, or -1 when none;
    /// ZoneFlashing runs while it is above -1.
    /// </summary>
    public int deploying = -1;
    public Factions faction = Factions.Empire;
    public int playerNumber = 0;
    public Vector3 abilitTarget;

    public int materialIndex;

    public bool initiated;

    public Modifier[] powerZoneMods;

    /// <summary>
    /// Scratch values for navmesh sampling, shared with subclasses.
    /// </summary>
    protected NavMeshHit hit;
    protected Vector3 spPoint;

    /// <summary>
    /// Player-wide modifiers that each owned object folds into its stats during CompileModifiers.
    /// </summary>
    public List<Modifier> globalBuffPool = new List<Modifier>();

    public int bombCount;

    public int deathCount;
    
    
    
    //--------------------------------------------------------------------
    public virtual void Awake()
    {
        self = transform;
        defenderPower = 0;
        units = GetComponentInChildren<Units>();
        buildings = GetComponentInChildren<Buildings>();

        // Claims each active WorldObject already under this player's hierarchy.
        WorldObject[] objects = GetComponentsInChildren<WorldObject>();
        for (int i = 0; i < objects.Length; i++)
        {
            objects[i].player = this;
        }
        StartCoroutine(Conectt());
    }

    IEnumerator Conectt()
    {
        yield return new WaitForEndOfFrame();
        PlayerBuffManagerment.current.players.Add(this);
    }

    //--------------------------------------------------------------------
    public void SetDeployment(int n)
    {
        // When unpaused, spawns at once at a random point within 8 units of MobileBase, snapped to
        // navmesh within 4 units or else on MobileBase itself, and pays. When paused, enters
        // placement mode, which Human.DeployCheck handles.
        if (!GameManager.paused)
        {
            Vector2 sr = Random.insideUnitCircle * 8;
            spPoint = MobileBase.current.self.position + new Vector3(sr.x, 0, sr.y);
            if (NavMesh.SamplePosition(spPoint, out hit, 4.0F, NavMesh.AllAreas))
                spPoint = hit.position;
            else
                spPoint = MobileBase.current.self.position;
            AddUnitWithDelay(SPDatabase.current.deploy[n].itemType, spPoint, Quaternion.identity,
                        SPDatabase.current.deploy[n].delay, SPDatabase.current.deploy[n].itemValues, SPDatabase.current.deploy[n].itemBools);
            
            ReferenceKeeper.current.deploymentButtons[n].PayUp();
        }
        else
        {
            deploying = n;
            UICursor.current.SetCursorState(CursorTypes.Deploy00);
            // The zone flashes only for deployments bound by range (itemBools[43] clear), and
            // flashing stops a second loop from starting.
            if (!SPDatabase.current.deploy[n].itemBools[43] && !flashing)
            {
                StartCoroutine(ZoneFlashing());
            }
        }
    }

    public void AddGlobalBuff(Modifier buff)
    {
        // Objects are only marked; each one's repeating CompileModifiers applies the change within
        // one compile period.
        globalBuffPool.Add(buff);
        if (!string.IsNullOrEmpty(buff.buffDescription)) ReferenceKeeper.current.notice.NoticeText(buff.buffDescription, teamColor);

        foreach (WorldObject worldObject in objectList)
        {
            worldObject.shouldCompile = true;
        }
    }
    public void RemoveGlobalBuff(Modifier buff)
    {
        // The ended notice and the recompile marks happen even when the buff was not in the pool.
        if (globalBuffPool.Contains(buff))
        {
            globalBuffPool.Remove(buff);
        }

        if (!string.IsNullOrEmpty(buff.buffDescription)) ReferenceKeeper.current.notice.NoticeText(buff.buffDescription + " ended", teamColor);

        foreach (WorldObject worldObject in objectList)
        {
            worldObject.shouldCompile = true;
        }
    }

    //--------------------------------------------------------------------
    bool flashing;
    IEnumerator ZoneFlashing()
    {
        yield return null;
        flashing = true;
        while (deploying > -1)
        {
            // Green ping-pongs between 0 and 0.5 on a 2 s cycle of real time, so it keeps
            // animating whatever Time.timeScale is.
            float ping = Mathf.PingPong(Time.realtimeSinceStartup * 0.5f, 0.5f);
            // Writes to sharedMaterial, so every renderer using that material changes with it.
            ForwardBase.current.zoneRenderer.sharedMaterial.color = new Color(ForwardBase.current.zoneRenderer.sharedMaterial.color.r,
                                                                                ping,
                                                                                ForwardBase.current.zoneRenderer.sharedMaterial.color.b);
            yield return null;
        }
        // Once placement ends, green is set back to 0.14.
        ForwardBase.current.zoneRenderer.sharedMaterial.color = new Color(ForwardBase.current.zoneRenderer.sharedMaterial.color.r, 0.14f, ForwardBase.current.zoneRenderer.sharedMaterial.color.b);
        flashing = false;
    }

    //--------------------------------------------------------------------
    public void RemoveDeployment()
    {
        deploying = -1;
        UICursor.current.SetCursorState(CursorTypes.Default);
    }

    //--------------------------------------------------------------------
    public virtual Vector3 RetreatLocation(Vector3 currentLoc)
    {
        Vector3 rePos = Vector3.zero;
        float nearest = float.MaxValue;
        bool found = false;

        // Players on Human's side retreat to the nearest Human station by squared distance; other
        // sides, or a side with no stations, fall back to ForwardBase.
        if (sides == Human.current.sides && Human.current.stations.Count > 0)
        foreach (PlayerStation station in Human.current.stations)
        {
            float dist = Vector3.SqrMagnitude(station.self.position - currentLoc);
            if (dist < nearest)
            {
                nearest = dist;
                rePos = station.self.position;
                found = true;
            }
        }

        if (found)
            return rePos;
        else
        return ForwardBase.current.self.position;
    }

    //--------------------------------------------------------------------
    public virtual void DefenderPowerUp(float amount)
    {
        // Danger level adds 3% per level, so 20 at danger 10 adds 26. The tension bar fills at
        // 0.02 per point, full at 50, and each owned object receives the new total.
        defenderPower += (amount * (1 + (SPDatabase.current.dangerLevel * 0.03f)));
        ReferenceKeeper.current.tensionBar.fill.fillAmount = defenderPower * 0.02f;
        foreach (WorldObject worldObject in objectList)
        {
            worldObject.updateDPPower(defenderPower);
        }
    }

    //--------------------------------------------------------------------
    public void AddStation()
    {
        // Dialogue 8 plays once, remembered in record[5], unless a dialogue is running or the
        // mission is the one excluded here; otherwise a short line plays.
        if (!DialogueSystem.current.dialoging && !SPDatabase.current.record[5] && SPDatabase.current.currentMission != CampainMission.Sand_CAH_Mission)
        {
            DialogueSystem.current.StartDialoge(8);
            SPDatabase.current.record[5] = true;
        }
        else DialogueSystem.current.SmallDialoge(35);
        // psp holds the pending beacon. The station is instantiated, not taken from the pool, at
        // the beacon's position and inherits captureHold, and then the beacon is destroyed.
        if (psp != null)
        {
            WorldObject gos = ((GameObject)Instantiate(GameObjectList.current.GetBuilding(ItemTypes.Player_Basic_Station).gameObject, psp.position, Quaternion.identity)).GetComponent<WorldObject>();
            gos.self = gos.transform;
            gos.self.SetParent(units.self);
            gos.player = this;
            if (psp.GetComponent<PlayerBeacon>().captureHold)
            {
                gos.GetComponent<PlayerStation>().captureHold = true;
            }
            gos.DeployWithDelay(5);
            Destroy(psp.gameObject);
        }
    }

    //--------------------------------------------------------------------
    public WorldObject AddUnitWithDelay(ItemTypes unitName, Vector3 spawnPoint,
                                          Quaternion rotation, float delay, float[] values, bool[] bools)
    {
        WorldObject obj = GameObjectList.current.GetPooledUnit(unitName);
        
        // Pose is written before SetParent, which keeps world pose by default, so spawnPoint is
        // read in the frame of the pooled object's previous parent. values and bools are assigned
        // by reference, so the unit shares them with the caller.
        obj.self.localPosition = spawnPoint;
        obj.self.localRotation = rotation;
        obj.self.SetParent(units.self);
        obj.baseMod = values;
        obj.baseBool = bools;
        obj.player = this;
        // Activation is left to DeployWithDelay, unlike SpawnUnit, which activates the object
        // directly and marks it taken.
        obj.DeployWithDelay(delay);

        return obj;
    }

    public void SpawnUnit(ItemTypes unitName, Vector3 spawnPoint,
                                   Quaternion rotation, float[] values, bool[] bools)
    {
        WorldObject obj = GameObjectList.current.GetPooledUnit(unitName);

        obj.self.localPosition = spawnPoint;
        obj.self.localRotation = rotation;
        obj.self.SetParent(units.self);
        obj.baseMod = values;
        obj.baseBool = bools;
        obj.player = this;
        obj.taken = true;
        obj.gameObject.SetActive(true);
    }

    //--------------------------------------------------------------------
    public WorldObject AddUnitWithDelay(ItemTypes unitName, Vector3 spawnPoint, float delay)
    {
        WorldObject obj = GameObjectList.current.GetPooledUnit(unitName);

        obj.self.localPosition = spawnPoint;
        obj.self.SetParent(units.self);
        // Uses the database's void arrays as base values.
        obj.baseMod = SPDatabase.current.voidBaseMod;
        obj.baseBool = SPDatabase.current.voidBaseBool;
        obj.player = this;
        obj.DeployWithDelay(delay);

        return obj;
    }

    public void AddUnit(ItemTypes unitName, Vector3 spawnPoint, float delay, Def_Bools behav, Vector3 tar)
    {
        WorldObject obj = GameObjectList.current.GetPooledUnit(unitName);

        obj.self.localPosition = spawnPoint;
        obj.self.SetParent(units.self);
        obj.baseMod = SPDatabase.current.voidBaseMod;
        obj.baseBool = SPDatabase.current.voidBaseBool;
        obj.player = this;
        obj.DeployWithDelay(delay);

        // Orders are given only when behav equals Def_Bools' default (zero) value: an attack-move
        // to tar, with a fresh baseBool holding only flag 38, which DecideWhatToDo requires for
        // attack-moves.
        switch (behav)
        {
            case default(Def_Bools):
                obj.atkMoveTar = tar;
                obj.atkMoving = true;
                obj.baseBool = new bool[65];
                obj.baseBool[38] = true;
                break;
        }
    }

    //--------------------------------------------------------------------
    void OnDisable()
    {
        // Disabling before the end of the first frame also stops Conectt, so in that case the
        // player is not added to PlayerBuffManagerment.
        StopAllCoroutines();
        CancelInvoke();
    }
}
