/*
 * Runs a computer-controlled player built around UnionCore. Awake may remove it under certain
 * mission settings, and marks it initiated for CampainMission.None or the space escort mission.
 * Update counts time while it is initiated and UnionCore's shield is full. Past 60 s it sends
 * every owned object against the nearest building in RTS.AIDetection.buildings that lies outside
 * DefBase's range, and spawns more units if it owns fewer than six objects. It also watches
 * UnionCore: a one-time orbital strike under 1500 HP, an emergency warp to ForwardBase under 500
 * HP, and a retreat when the shield drops below 1200.
 */
using UnityEngine;
using System.Collections.Generic;

public class OtherPlay : Player
{
    public static OtherPlay current;
    public int strikeForce;
    WorldObject assaultTarget;
    List<WorldObject> availibleTargets = new List<WorldObject>();
    float sRange = 10;
    private bool deadly;
    private bool canRetreat;
    float timer;
    bool canWarp = true;

    //--------------------------------------------------------------------
    public override void Awake()
    {
        base.Awake();

        if (SPDatabase.current.currentMission == CampainMission.None && !GameManager.current.missionPresets[7] && SPDatabase.current.dangerLevel > 10)
        {
            Destroy(gameObject);
        }
        current = this;

        if (SPDatabase.current.currentMission == CampainMission.Space_Escort_Mission || SPDatabase.current.currentMission == CampainMission.None)
        {
            initiated = true;
        }
    }

    //--------------------------------------------------------------------
    void Update()
    {
        //press down attack check
        if (initiated && UnionCore.current.fullShield)
        {
            // Time only builds up while UnionCore's shield is full, so damage to the shield pauses
            // the countdown to the next assault.
            timer += Time.deltaTime;
        }

        // The timer restarts whether or not a target was found. Each trigger also re-arms the
        // retreat and, if UnionCore is at full life, the warp.
        if (timer > 60 && !DialogueSystem.current.dialoging && !DialogueSystem.current.won)
        {
            if (SPDatabase.current.currentMission == CampainMission.Intro_Mission)
            {
                DialogueSystem.current.StartDialoge(7);
            }
            assaultTarget = GetTarget();
            if (assaultTarget)
            {
                CoreStartAssault();
                // Reinforcements of four infantry and one rail tank near UnionCore come only when
                // this player owns fewer than six objects.
                if (objectList.Count < 6)
                {
                    StartAssaultClosetBuilding(ItemTypes.Unit_I_Infant, 4);
                    StartAssaultClosetBuilding(ItemTypes.Unit_V_BasicRailTank, 1);
                }
            }
            timer = 0;
            UnionCore.current.shouldCompile = true;
            UnionCore.current.retreating = false;
            canRetreat = true;
            if (UnionCore.current.fullLife) canWarp = true;
        }

        // After a win, UnionCore attack-moves to ForwardBase; flag 38 is the one DecideWhatToDo
        // requires for attack-moves.
        if (initiated && DialogueSystem.current.won)
        {
            initiated = false;
            UnionCore.current.baseBool[38] = true;
            UnionCore.current.atkMoveTar = ForwardBase.current.self.position;
            UnionCore.current.atkMoving = true;
        }

        //critical when health is low
        if (initiated && !deadly)
        {
            //promt player before using
            if (UnionCore.current.hitPoints < 1500)
            {
                // deadly makes this a one-time response. Dialogue 18 is skipped while another
                // dialogue runs, but the strike and modifier changes happen either way.
                if (!DialogueSystem.current.dialoging)
                {
                    DialogueSystem.current.StartDialoge(18);
                }
                UnionCore.current.OrbialStrike();
                UnionCore.current.baseBool[22] = true;
                UnionCore.current.baseMod[96] = 1;
                UnionCore.current.baseMod[60] = 0.2f;
                UnionCore.current.shouldCompile = true;
                // Delays the next assault by 20 s of full-shield time.
                timer -= 20f;
                deadly = true;
            }
        }

        
        // This check does not depend on initiated; canWarp blocks repeats until an assault trigger
        // finds UnionCore at full life.
        if (UnionCore.current.hitPoints < 500 && canWarp)
        {
            GameObjectList.current.emergencyRecallFX.transform.position = UnionCore.current.self.position;
            UnionCore.current.nav.Warp(ForwardBase.current.self.position);
            DialogueSystem.current.StartDialoge(43);
            GameObjectList.current.audioP.PlayOneShot(GameObjectList.current.alarmSound);
            GameObjectList.current.emergencyRecallFX.Play();
            canWarp = false;
        }

        // canRetreat starts false and only the assault trigger sets it, so no retreat happens
        // before the first assault.
        if (initiated && UnionCore.current.energyShield < 1200 && !UnionCore.current.retreating && canRetreat)
        {
            UnionCore.current.Retreat();
            DialogueSystem.current.SmallDialoge(28);
        }
    }

    //--------------------------------------------------------------------
    public void StartAssaultClosetBuilding(ItemTypes t, int d)
    {
        // Each unit spawns at a random point within sRange of UnionCore, snapped to navmesh within
        // 4 units or else placed on UnionCore itself. It is focused on assaultTarget and deployed
        // with a delay of 5.
        for (int i = 0; i < d; i++)
        {
            Vector2 sr = Random.insideUnitCircle * sRange;
            spPoint = UnionCore.current.self.position + new Vector3(sr.x, 0, sr.y);
            if (NavMesh.SamplePosition(spPoint, out hit, 4.0F, NavMesh.AllAreas))
                spPoint = hit.position;
            else
                spPoint = UnionCore.current.self.position;

            WorldObject unit = GameObjectList.current.GetPooledUnit(t);
            unit.self.SetParent(units.self);
            unit.self.position = spPoint;
            unit.FocusTarget(assaultTarget);
            // A fresh 65-entry array holds only flag 39, which DecideWhatToDo needs before it
            // chases focusTar.
            unit.baseBool = new bool[65];
            unit.baseBool[39] = true;
            unit.player = this;
            unit.DeployWithDelay(5);
        }
    }

    //--------------------------------------------------------------------
    public void CoreStartAssault()
    {
        // The flag is set in baseBool, so it reaches currentBool on each object's next compile,
        // and after that the object chases assaultTarget.
        foreach (WorldObject worldObject in objectList)
        {
            worldObject.FocusTarget(assaultTarget);
            worldObject.baseBool[39] = true;
        }
    }

    //--------------------------------------------------------------------
    WorldObject GetTarget()
    {
        // Keeps the buildings outside DefBase's activateRange, tested by squared distance, and
        // returns the one nearest UnionCore, or null when none qualify.
        availibleTargets.Clear();
        foreach (WorldObject worldObject in RTS.AIDetection.buildings)
        {
            if (Vector3.SqrMagnitude(worldObject.self.position - DefBase.current.self.position) > DefBase.current.activateRange * DefBase.current.activateRange)
                availibleTargets.Add(worldObject);
        }
        if (availibleTargets.Count > 0)
            return RTS.WorkManager.FindNearestWorldObjectInListToPosition(availibleTargets, UnionCore.current.self.position);
        else
            return null;
    }
}
