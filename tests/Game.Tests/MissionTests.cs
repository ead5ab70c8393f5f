/*
 * Plays missions end to end by feeding key, mouse and click commands into the engine loop, then
 * reading the scene's singletons, screen text and object list. Launch enters a mission as a hub
 * map click would: it compiles a fresh BaseMap into GameManager, sets the danger level, loads the
 * map's scene and runs six seconds. Tests that need the campaign's intro mission call Intro
 * directly instead. Taken, MouseOn and Item supply the pooled units, screen positions and compiled
 * items the assertions work with. CombatRulesTests then checks damage mitigation, shields,
 * suppression and the AI's spawn budget, using a station with fixed defences or the AI directly.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static World;

/// <summary>The mission jobs, run from the player's input through the host's mission builders and loop.</summary>
public class MissionTests
{
    /// <summary>A mission launched from the hub (what MapSlot.Clicked leaves), with both bases dropped.</summary>
    static void Launch(MapTypes map, int danger = 1, Action equip = null)
    {
        // Intro and one step reach a running game before the equip callback edits the database, so
        // the loadout is in place before the mission scene loads and builds the commander.
        Intro();
        Engine.Step();
        if (equip != null)
            equip();
        // A new BaseMap is compiled, and its values, flags and presets are copied into GameManager
        // as a hub map click leaves them.
        var compiled = new BaseMap();
        compiled.MapCompile();
        GameManager.current.mapValues = compiled.mapValues;
        GameManager.current.mapBools = compiled.mapBools;
        GameManager.current.missionPresets = compiled.missionPresets;
        SPDatabase.current.dangerLevel = danger;
        SPDatabase.current.currentMission = CampainMission.None;
        // The map type's integer is its scene index. Six seconds cover the forward base's drop at
        // about 3.5 s and the commander's about 2 s after that.
        Engine.LoadScene((int)map);
        Engine.Run(6f);
    }

    static void MouseOn(Camera cam, Vector3 world)
    {
        // Converts a world point to screen coordinates through the given camera and moves the
        // simulated mouse there.
        Vector3 s = cam.WorldToScreenPoint(world);
        Commands.Run("mouse " + s.x + " " + s.y);
    }

    /// <summary>The pooled units of a type that a side has taken out of the pool (dropping or alive).</summary>
    static System.Collections.Generic.IEnumerable<WorldObject> Taken(Player side, ItemTypes type)
    {
        // Scans every engine object, so a unit counts whether active or not, as long as it is
        // taken and owned by the given side.
        return Engine.Objects.Select(g => g.GetComponent<WorldObject>()).Where(u => u != null && u.unitType == type && u.taken && u.player == side);
    }

    /// <summary>
    /// The shared label where the game writes its refusals.
    /// </summary>
    static string Error { get { return ErrorText.current.GetComponent<UnityEngine.UI.Text>().text; } }

    /// <summary>An item of the given type as a decree-free drop would have it.</summary>
    static BaseItem Item(ItemTypes type)
    {
        // The private AllocateTags runs through reflection before ItemCompile, so the item has its
        // tags before its stats are compiled.
        var item = new BaseItem(2) { itemType = type };
        typeof(BaseItem).GetMethod("AllocateTags", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(item, null);
        item.ItemCompile();
        return item;
    }

    /// <summary>
    /// Ability slot 0 is the one the "Ability 1" key fires.
    /// </summary>
    static void EquipAbility(ItemTypes type) { SPDatabase.current.ability[0] = Item(type); }

    [Fact]
    public void MissionStartDropsTheForwardBaseThenTheCommander()
    {
        Intro();
        // The forward base stays hidden until its drop lands at about 3.5 s, and the commander
        // follows about 2 s later.
        Assert.False(ForwardBase.current.gameObject.activeSelf);
        Engine.Run(3.5f);
        Assert.True(ForwardBase.current.gameObject.activeSelf);
        Assert.False(MobileBase.current.gameObject.activeSelf);
        Engine.Run(2f);
        Assert.True(MobileBase.current.gameObject.activeSelf);
        Engine.Run(3f);
        // Three more seconds let the screen show the commander's hit points. Power starts full at
        // the Max_Mana value.
        Assert.Contains("Hp: " + (int)MobileBase.current.hitPoints, Commands.Screen());
        Assert.Equal(MobileBase.current.currentDef[(int)Def_Values.Max_Mana], Human.current.currentMana, 1);
    }

    [Fact]
    public void CommanderMovesWithTheKeysAimsAndFiresAtTheMouseSelectsAndMarks()
    {
        Intro();
        Engine.Run(6f);
        var mb = MobileBase.current;
        float z = mb.transform.position.z;
        // Holding W for one second moves the commander one second of Movement_Speed along z,
        // checked to whole units.
        Commands.Run("keydown W");
        Engine.Run(1f);
        Commands.Run("keyup W");
        Assert.Equal(z + mb.currentDef[(int)Def_Values.Movement_Speed], mb.transform.position.z, 0);

        // After closing to 25 units and aiming at the station, two seconds of left-button fire
        // lower its shield plus hit points and bring up its status text.
        var station = Station(0);
        DriveTo(station.transform.position, 25f);
        MouseOn(MainCam.current.selfCam, station.transform.position);
        float before = station.hitPoints + station.energyShield;
        Commands.Run("mousedown 0");
        Engine.Run(2f);
        Commands.Run("mouseup 0");
        Assert.True(station.hitPoints + station.energyShield < before);
        Assert.Contains("UnitStatus: ", Commands.Screen());

        // A right click makes the aimed station the commander's focus target and shows the marker.
        Commands.Run("mousedown 1");
        Commands.Run("mouseup 1");
        Assert.Same(station, mb.focusTar);
        Assert.True(ReferenceKeeper.current.marker00.gameObject.activeSelf);
    }

    [Fact]
    public void DeployingAUnitChecksConstructionPowerAndRangeThenDropsIt()
    {
        Launch(MapTypes.G_Basekill);
        var item = SPDatabase.current.deploy[0];
        // Straight after launch the unit's cooldown is still running, so the first deploy is
        // refused.
        Commands.Run("key Deployment 1");
        Assert.Equal("Unit under construction", Error);

        Engine.Run(item.coolDown);
        // With power one short of the cost, the error names the cost to one decimal place; power
        // is restored afterwards.
        float power = Human.current.currentMana;
        Human.current.currentMana = item.cost - 1f;
        Commands.Run("key Deployment 1");
        Assert.StartsWith("Insufficient Power " + item.cost.ToString("F1") + " is required", Error);
        Human.current.currentMana = power;

        // A successful deploy takes exactly the cost and draws one unit from the pool, which turns
        // active under the player after its drop delay.
        Commands.Run("key Deployment 1");
        Assert.Equal(power - item.cost, Human.current.currentMana, 0);
        var unit = Taken(Human.current, item.itemType).Single();
        Engine.Run(item.delay + 0.5f);
        Assert.True(unit.gameObject.activeSelf);
        Assert.Same(Human.current, unit.player);

        // On the tactical map a unit is placed by a click, only near the forward base or a relay.
        Engine.Run(item.coolDown);
        Commands.Run("key Map");
        Commands.Run("key Deployment 1");
        // An offset of 60 by 60, about 85 units, is too far to deploy. An offset of 10 by 10,
        // about 14 units, is accepted: deploy mode ends (-1) and a second unit is drawn.
        MouseOn(FullmapCam.current.cam, ForwardBase.current.transform.position + new Vector3(60f, 0f, 60f));
        Commands.Run("leftclick");
        Assert.Equal("Must Deploy near Forward Base or Command Relay", Error);
        MouseOn(FullmapCam.current.cam, ForwardBase.current.transform.position + new Vector3(10f, 0f, 10f));
        Commands.Run("leftclick");
        Assert.Equal(-1, Human.current.deploying);
        Assert.Equal(2, Taken(Human.current, item.itemType).Count());
    }

    [Theory]
    [InlineData(ItemTypes.Rocket_Assault, "homing_missle(Clone)")]
    [InlineData(ItemTypes.Oribital_Strike, "OrbitalStrike(Clone)")]
    [InlineData(ItemTypes.Ability_Teleport, "Teleport(Clone)")]
    [InlineData(ItemTypes.Ability_GiantLaser, "GiantLaser(Clone)")]
    [InlineData(ItemTypes.Crush_Atk, "CrushAttack(Clone)")]
    public void AnAbilityWaitsForItsChargeThenSpendsItAndPowerOnItsEffect(ItemTypes type, string effect)
    {
        Launch(MapTypes.G_Basekill, 1, () => EquipAbility(type));
        var button = ReferenceKeeper.current.abilities[0];
        // The ability starts uncharged, so the first use is refused.
        Commands.Run("key Ability 1");
        Assert.Equal("ability currently on cooldown", Error);

        // One cast is stored once the cooldown passes.
        Engine.Run(SPDatabase.current.ability[0].coolDown + 0.1f);
        Assert.Equal(1, button.storedCast);
        float power = Human.current.currentMana;
        Commands.Run("key Ability 1");
        // For abilities that enter target choice, a point 10 units along z from the commander is
        // clicked.
        if (AbilityButton.choosingTarget)
        {
            MouseOn(MainCam.current.selfCam, MobileBase.current.transform.position + new Vector3(0f, 0f, 10f));
            Commands.Run("leftclick");
        }
        Assert.Equal(0, button.storedCast);
        // Power must drop by at least the cost less one; the extra 1 tolerates power gained while
        // the cast completes.
        Assert.True(Human.current.currentMana <= power - SPDatabase.current.ability[0].cost + 1f);
        // The effect is found by its clone name among active objects.
        Assert.Contains(Engine.Objects, g => g.name == effect && g.activeInHierarchy);
    }

    /// <summary>damage: 0 ballistic, 1 energy, 2 rail, read from the status pool each type feeds.</summary>
    [Theory]
    [InlineData(ItemTypes.Weapon, typeof(Cannon), 0)]
    [InlineData(ItemTypes.Weapon_Railgun, typeof(RailGun), 2)]
    [InlineData(ItemTypes.Weapon_TurretGun, typeof(Turret), 1)]
    [InlineData(ItemTypes.Weapon_MissleGun, typeof(Misslecannon), 0)]
    [InlineData(ItemTypes.Weapon_OrbGun, typeof(OrbGun), 1)]
    [InlineData(ItemTypes.Weapon_GroundBeam, typeof(GroundBeamGun), 1)]
    [InlineData(ItemTypes.Weapon_CutBeamGun, typeof(CutBeam), 2)]
    [InlineData(ItemTypes.Weapon_FanGun, typeof(FanGun), 2)]
    [InlineData(ItemTypes.Weapon_SpikeGun, typeof(SpikeGun), 1)]
    [InlineData(ItemTypes.Weapon_BeamGun, typeof(BeamGun), 1)]
    [InlineData(ItemTypes.Weapon_Drone_MiniGun, typeof(DroneHub), 0)]
    public void EachCommanderWeaponFiresAtTheAimedStationThroughItsOwnClassAndDamageType(ItemTypes type, Type cls, int damage)
    {
        Launch(MapTypes.G_Basekill, 1, () => SPDatabase.current.weapon[0] = Item(type));
        // The commander's weapon component class follows the equipped item type.
        Assert.Equal(cls, MobileBase.current.GetComponentInChildren<Weapons>().GetType());
        var station = Station(0);
        DriveTo(station.transform.position, 15f);
        float before = station.hitPoints + station.energyShield;
        Commands.Run("mousedown 0");
        // Fire is held and re-aimed every 0.25 s for up to 10 s, stopping as soon as the station
        // loses any shield or hit points.
        for (int i = 0; i < 40 && station.hitPoints + station.energyShield == before; i++)
        {
            MouseOn(MainCam.current.selfCam, station.transform.position);
            Engine.Run(0.25f);
        }
        Commands.Run("mouseup 0");
        // Listed in damage-index order, so index 0 feeds suppression, 1 immobilization and 2
        // piercing. Only the pool matching the weapon's damage kind may be positive.
        var pools = new[] { station.supressionPool, station.immobilizationPool, station.piercingPool };
        Assert.True(station.hitPoints + station.energyShield < before);
        Assert.All(pools.Select((v, i) => (v, i)), p => Assert.Equal(p.i == damage, p.v > 0f));
    }

    [Theory]
    [InlineData(ItemTypes.Weapon_TurretGun, 10f)]
    [InlineData(ItemTypes.Weapon_OrbGun, 10f)]
    [InlineData(ItemTypes.Weapon_MissleGun, 0f)]    // a missile turns to its target at once
    public void ASpreadLevelAddsAPairOfShotsTurnedEachWay(ItemTypes type, float turn)
    {
        // One level of Additional_Projectiles is set on the equipped weapon before the mission
        // loads.
        Launch(MapTypes.G_Basekill, 1, () => (SPDatabase.current.weapon[0] = Item(type)).itemValues[(int)Mod_Subclass_Value.Additional_Projectiles] = 1f);
        MouseOn(MainCam.current.selfCam, Station(0).transform.position);
        Commands.Run("mousedown 0");
        Projectile[] shots = { };
        // Steps frame by frame, up to 200 times, until the commander has active projectiles, and
        // reads them as soon as they appear.
        for (int i = 0; i < 200 && shots.Length == 0; i++)
        {
            Engine.Step();
            shots = Engine.Objects.Select(g => g.GetComponent<Projectile>()).Where(p => p != null && p.gameObject.activeSelf && p.bulletShooter == MobileBase.current).ToArray();
        }
        Commands.Run("mouseup 0");
        // Sorted angles between every pair of shots, rounded to whole degrees. With a centre shot
        // and one turned 10 degrees each way, the pairs give 10, 10 and 20; missiles give 0, 0 and
        // 0.
        var turns = shots.SelectMany((p, i) => shots.Skip(i + 1).Select(q => MathF.Round(Quaternion.Angle(p.transform.rotation, q.transform.rotation)))).OrderBy(a => a);
        Assert.Equal(new[] { turn, turn, 2f * turn }, turns);
    }

    [Fact]
    public void UnitsFindAndFightEachOtherAndTheDeadGoBackToTheirPools()
    {
        Launch(MapTypes.G_Basekill);
        // Deploys every two seconds, for up to 60 s, until the AI loses a unit.
        for (int i = 0; i < 30 && AI.current.deathCount == 0; i++)
        {
            Commands.Run("key Deployment 1");
            Engine.Run(2f);
        }
        Assert.True(AI.current.deathCount > 0);
        // The dead AI unit is inactive and no longer taken from its pool, and it is gone from the
        // AI's list and the detection collection.
        var dead = Engine.Objects.Select(g => g.GetComponent<Unit>()).First(u => u != null && u.player == AI.current && u.dead);
        Assert.False(dead.gameObject.activeSelf);
        Assert.False(dead.taken);
        Assert.DoesNotContain(dead, AI.current.objectList);
        Assert.DoesNotContain(dead, RTS.AIDetection.fullCollection);
    }

    [Fact]
    public void TheAIWarnsOfItsWavesAndDropsThemAndAStationsDeathRaisesTension()
    {
        Launch(MapTypes.G_Basekill);
        int before = AI.current.objectList.Count;
        string seen = "";
        // Waits up to 100 s for the wave warning on screen; by then the AI's object list has grown
        // with the dropped wave.
        for (int i = 0; i < 100 && !seen.Contains("Enemies are"); i++)
        {
            Engine.Run(1f);
            seen = Commands.Screen();
        }
        Assert.Contains("Enemies are", seen);
        Assert.True(AI.current.objectList.Count > before);
        Assert.False(GameManager.current.mapBools[38] || GameManager.current.mapBools[39]);    // a wave's orders stay on its own units

        float tension = AI.current.defenderPower;
        var station = Station(0);
        // Killing a station raises defenderPower by its dPModifier times 1.03. The tension bar
        // fills at 0.02 per point, so 50 tension fills it completely.
        Hit(station, 1e6f);
        Assert.True(station.dead);
        Assert.Equal(tension + station.dPModifier * (1f + 0.03f), AI.current.defenderPower, 3);
        Assert.Equal(AI.current.defenderPower * 0.02f, ReferenceKeeper.current.tensionBar.fill.fillAmount, 3);
        Assert.Contains("Critical Hostile structure eliminated!", Commands.Screen());
    }

    [Fact]
    public void ADeadStationLeavesADecreeToPickUpAndABeaconForACommandRelay()
    {
        Intro();
        Engine.Run(6f);
        var station = Station(0);
        // The commander closes in, kills the station, then drives onto its spot to collect the
        // single decree it leaves.
        DriveTo(station.transform.position, 20f);
        Hit(station, 1e6f);
        DriveTo(station.transform.position, 1.5f);
        Assert.Equal(1, SPDatabase.current.decreesPickUp.Sum());
        Assert.Contains("PickUpTitle: Resource Collected", Commands.Screen());

        // The beacon's button drops a command relay. After 6 s exactly one relay is active and the
        // recall charges read 2.
        Assert.Equal("ok", Commands.Run("click DeployStation"));
        Engine.Run(6f);
        var relay = Assert.Single(Human.current.stations);
        Assert.True(relay.gameObject.activeSelf);
        Assert.Equal(2, DialogueSystem.current.recallCharges);
        // Firing the beacon attack event brings its warning on screen within 21 s.
        AI.current.TrigEvents(AIEvents.AttackWave_Beacon);
        Engine.Run(21f);
        Assert.Contains("Enemies are targeting one of our command relays!", Commands.Screen());
    }

    [Fact]
    public void AStationWithTheGuardianPerkDropsAGuardianOfItsOwnSide()
    {
        Launch(MapTypes.G_Basekill);
        var station = Station(0);
        station.currentBPerks[13] = true;
        // With perk flag 13 set, SummonGardian is called through Invoke with no delay.
        station.Invoke("SummonGardian", 0f);
        Engine.Run(6f);
        // After 6 s there is exactly one guardian of the station's own side, taken and active.
        Assert.True(Taken(station.player, ItemTypes.Ballistic_Guaridan).Single().gameObject.activeSelf);
        Assert.False(GameManager.current.mapBools[39]);
    }

    [Fact]
    public void TheTacticalMapPausesSelectsAndRecallsAndALowHullEscapesToTheForwardBase()
    {
        Intro();
        Engine.Run(6f);
        var mb = MobileBase.current;
        // The map key opens the tactical view and pauses, with timeScale at 0; the next press
        // resumes.
        Commands.Run("key Map");
        Assert.True(GameManager.paused);
        Assert.Equal(0f, Time.timeScale);
        // A second of engine time passes while paused. Then station 1 is selected and recall is
        // pressed twice, which uses both charges.
        Engine.Run(1f);
        Commands.Run("click SelectStation1");
        Commands.Run("click RecallButton");
        Commands.Run("click RecallButton");
        Assert.Equal(0, DialogueSystem.current.recallCharges);
        // Two more map toggles check that pause and resume pair up.
        Commands.Run("key Map");
        Assert.False(GameManager.paused);
        Commands.Run("key Map");
        Assert.True(GameManager.paused);
        Commands.Run("key Map");
        Assert.False(GameManager.paused);
        // Sixteen seconds after resuming, the commander stands within 9 units of Station(1).
        Engine.Run(16f);
        Assert.InRange((mb.transform.position - Station(1).transform.position).magnitude, 0f, 9f);

        // The hit clears the shield and takes more than 70% of the hull. Within a second the
        // commander is at the forward base's exact position, can no longer escape, and the
        // emergency recall line is shown.
        Hit(mb, mb.energyShield + mb.hitPoints * 0.7f + 100f);
        Engine.Run(1f);
        Assert.Equal(ForwardBase.current.transform.position, mb.transform.position);
        Assert.False(mb.canEscape);
        Assert.Contains("[emergencyRecall]", Commands.Screen());
    }

    [Fact]
    public void APowerZoneBombDropsItsUnitsWhileWavesAreGeneratedThenDies()
    {
        Intro();
        Engine.Run(6f);
        // The private DropBomb is called through reflection with the power-zone bomb and 5f, and
        // the single bomb taken from the pool is tracked.
        typeof(AI).GetMethod("DropBomb", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
            .Invoke(AI.current, new object[] { ItemTypes.Bomb_PowerZone, 5f });
        var bomb = Engine.Objects.Select(g => g.GetComponent<PowerZoneBomb>()).Single(b => b != null && b.taken);
        Engine.Run(6f);
        bomb.hitPoints = 1e9f;    // the commander's guns would kill it before its drops end
        // Forty wave generations at intensity 0, one per second, keep its drops going until both
        // the bomb and its zone are inactive.
        for (int i = 0; i < 40; i++)
        {
            AI.current.GenerateSpawnList(0);
            Engine.Run(1f);
        }
        Assert.False(bomb.gameObject.activeInHierarchy);
        Assert.False(bomb.powerZone.gameObject.activeInHierarchy);
        Assert.False(GameManager.current.mapBools[39]);
    }

    [Fact]
    public void WithTheObjectiveMetExtractionNearTheForwardBaseReturnsToTheHubWithLoot()
    {
        Intro();
        Engine.Run(6f);
        // Killing five stations wins the mission and sets the retreat objective text.
        for (int i = 0; i < 5; i++)
            Hit(Station(i), 1e6f);
        Assert.True(DialogueSystem.current.won);
        Assert.Contains("Retreat to the Forward Base", DialogueSystem.current.objText);
        // Within 10 units of the forward base, the retreat button starts extraction.
        DriveTo(ForwardBase.current.transform.position, 10f);
        Engine.Run(1f);
        Assert.Equal("ok", Commands.Run("click RetreatButton"));
        // Holding out by the forward base: deploying, and firing at the nearest enemy.
        Commands.Run("mousedown 0");
        for (int i = 0; i < 200 && Application.loadedLevel == 2; i++)
        {
            Commands.Run("key Deployment 1");
            Vector3 at = MobileBase.current.transform.position;
            var foe = AI.current.objectList.Where(u => u.gameObject.activeInHierarchy).OrderBy(u => (u.transform.position - at).sqrMagnitude).FirstOrDefault();
            if (foe != null)
                MouseOn(MainCam.current.selfCam, foe.transform.position);
            Engine.Run(1f);
        }
        // Back in the hub, the station objective is recorded, the campaign has moved to
        // Space_Mission, and the loot item makes five.
        Assert.Equal(1, Application.loadedLevel);
        Assert.True(GameManager.current.winConditionCompleted[(int)WinCondition.Kill_X_Stations]);
        Assert.Equal(CampainMission.Space_Mission, SPDatabase.current.campainProgress);
        Assert.Equal(5, SPDatabase.current.items.Count);
    }

    [Theory]
    [InlineData("MobileBase")]
    [InlineData("ForwardBase")]
    public void LosingTheCommanderOrTheForwardBaseReturnsToTheHubWithoutLoot(string lost)
    {
        Launch(MapTypes.G_Basekill);
        // After a 1e6 hit on the named object, the hub is loaded 3.5 s later with no loot pending.
        Hit(Engine.Objects.First(g => g.name == lost).GetComponent<WorldObject>(), 1e6f);
        Engine.Run(3.5f);
        Assert.Equal(1, Application.loadedLevel);
        Assert.False(SPDatabase.current.generateLoot);
    }

    [Fact]
    public void AbortingFromTheSettingsMenuReturnsToTheHubWithoutLoot()
    {
        Launch(MapTypes.G_Basekill);
        // The map key pauses the game, so settings and abort are reached while paused. After
        // aborting, timeScale must be back at 1.
        Commands.Run("key Map");
        Assert.Equal("ok", Commands.Run("click Settings"));
        Engine.Run(1f);
        Assert.Equal("ok", Commands.Run("click AbortMission"));
        Engine.Step();
        Assert.Equal(1, Application.loadedLevel);
        Assert.False(SPDatabase.current.generateLoot);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void DialogueNoticesTheObjectiveNoticeAndTheExtractionTimerShowAsTheIntroDrivesThem()
    {
        Intro();
        Engine.Run(5.5f);
        // The commander's drop opens the campaign's first line: in the window, portrait left, and kept in the log in its colour.
        Assert.Contains("DialogueText: [Intro]", Commands.Screen());
        Assert.True(DialogueWindow.current.leftIcon.activeSelf);
        // Single also fails if the log holds more than one record, so the intro line must be the
        // only one logged so far.
        var record = Engine.Objects.Select(g => g.GetComponent<DialogueRecord>()).Single(r => r != null && r.transform.parent == ReferenceKeeper.current.dialogueLogs.transform);
        Assert.Equal(("[Intro]", true, Color.green), (record.text.text, record.imageLeft.enabled, record.text.color));
        // Three seconds later the dialogue window has closed.
        Engine.Run(3f);
        Assert.Null(Find("DialogueWindow"));
        // A station woken by the commander's approach: a notice, also logged, and its own line.
        DriveTo(Station(0).transform.position, 28f);
        Engine.Run(2f);
        // The pattern expects the notice first and the station's dialogue line later on screen,
        // with any text, newlines included, in between.
        Assert.Matches("Notice\\d: Enemy station has activated defense protocol!(.|\n)*DialogueText: \\[towerRangeActivation]", Commands.Screen());
        // The notice log keeps a text child carrying the same message.
        Assert.Contains(Engine.Objects, g => g.transform.parent == ReferenceKeeper.current.noticeLogs.transform && g.GetComponent<UnityEngine.UI.Text>().text == "Enemy station has activated defense protocol!");
        // The objective met: the completion line interrupts the station's, and the pick-up panel tells it.
        for (int i = 0; i < 5; i++)
            Hit(Station(i), 1e6f);
        Assert.Contains("PickUpTitle: Main Objective Completed\nPickUpBody: Necessary amount of structures were neutralized", Commands.Screen());
        Assert.Contains("DialogueText: [campain0Complete]", Commands.Screen());
        // Extraction begun: its line, and a green timer counting down from the extraction time.
        DriveTo(ForwardBase.current.transform.position, 10f);
        Click("RetreatButton");
        Engine.Run(1f);
        // One second in, the timer reads the extraction time less that second.
        Assert.Matches("DialogueText: \\[beginExtraction]\n(.|\n)*Symbol: E\nTime: " + (GameManager.current.ComputeExtractionTime() - 1f), Commands.Screen());
        var slot = Find("GreenTimer(Clone)").GetComponent<TimerSlot>();
        float left = slot.remainingTime;
        Engine.Run(10f);
        // Parsed with the invariant culture so that a "." decimal reads the same under any locale.
        // Ten seconds later it reads ten less, to one decimal place.
        Assert.Equal(left - 10f, float.Parse(slot.timeText.text, System.Globalization.CultureInfo.InvariantCulture), 1);
    }
}

/// <summary>The rules that combat rests on, on a station of the intro mission.</summary>
public class CombatRulesTests
{
    /// <summary>A dormant station with plain defences: armour 50, deflector 20 over 50, ballistic resist 100.</summary>
    static ProductionBase Target(float shield, float hp)
    {
        // Start and PassTitle reach the intro mission, whose Station0 becomes the target. Its
        // defences are overwritten so the sums in the tests come out exact.
        World.Start();
        World.PassTitle();
        var station = Engine.Objects.First(g => g.name == "Station0").GetComponent<ProductionBase>();
        station.armorRating = 50f;
        station.currentDef[(int)Def_Values.Deflector_Rating] = 20f;
        station.currentDef[(int)Def_Values.Deflector_Theshold] = 50f;
        station.currentDef[(int)Def_Values.Ballistic_Resist_Rating] = 100f;
        station.currentDef[(int)Def_Values.Energy_Resist_Rating] = 0f;
        station.currentDef[(int)Def_Values.DMG_Resist] = 0f;
        station.currentDef[(int)Def_Values.Supression_Resist] = 0f;
        station.energyShield = shield;
        station.hitPoints = hp;
        return station;
    }

    static float[] Damage(float ballistic, float energy = 0f, float ballisticPenetration = 0f)
    {
        // The array has 18 damage entries; only ballistic (0), ballistic penetration (2) and
        // energy (4) are filled, and the rest stay zero.
        var d = new float[18];
        d[0] = ballistic;
        d[4] = energy;
        d[2] = ballisticPenetration;
        return d;
    }

    [Fact]
    public void ArmourDeflectorAndResistsTakeTheirShareBeforeTheShield()
    {
        var s = Target(1000f, 1000f);
        // 150 ballistic: armour 50 * 0.2 = 10, deflection min((150 - 50) * 0.5, 20) = 20, resist 150 * 100 / 200 = 75.
        s.TakeDamage(Damage(150f), new bool[7], null);
        // 10 + 20 + 75 = 105 is absorbed, so 45 of the 150 reaches the shield: 1000 - 45 = 955,
        // with hit points untouched.
        Assert.Equal(955f, s.energyShield, 3);
        Assert.Equal(1000f, s.hitPoints, 3);
        // Flat penetration 50 leaves resist 50: 150 * 50 / 150 = 50, so 70 gets through.
        s.TakeDamage(Damage(150f, 0f, 50f), new bool[7], null);
        Assert.Equal(885f, s.energyShield, 3);
        // Energy meets no resist: 40 - 10 armour = 30; a hit under the threshold is not deflected.
        s.TakeDamage(Damage(0f, 40f), new bool[7], null);
        Assert.Equal(855f, s.energyShield, 3);
        // A hit all armour takes does nothing.
        s.TakeDamage(Damage(0f, 10f), new bool[7], null);
        Assert.Equal(855f, s.energyShield, 3);
    }

    [Fact]
    public void TheShieldTakesHitsFirstAndABrokenShieldPassesTheRestToHitPoints()
    {
        var s = Target(20f, 1000f);
        // The same 150 ballistic hit passes 45 through. The 20 left in the shield absorb 20, and
        // the other 25 reach hit points, leaving 975.
        s.TakeDamage(Damage(150f), new bool[7], null);
        Assert.Equal(0f, s.energyShield);
        Assert.Equal(975f, s.hitPoints, 3);
        Assert.False(s.shielded);
        // With the shield at 0, the next 45 goes straight to hit points: 975 - 45 = 930.
        s.TakeDamage(Damage(150f), new bool[7], null);
        Assert.Equal(930f, s.hitPoints, 3);
    }

    [Fact]
    public void StatusPoolsSuppressAUnitWhileRecentDamagePassesAThirdOfItsHitPoints()
    {
        var s = Target(100000f, 1000f);
        // The pool records the full 300 before mitigation. That is below a third of 1000 hit
        // points (333.3), so there is no suppression yet.
        s.TakeDamage(Damage(300f), new bool[7], null);
        Assert.DoesNotContain(s.supressionMod, s.debuffs);
        Assert.Equal(300f, s.supressionPool, 3);
        // 100 more makes 400, which passes the third and adds the suppression debuff, halving
        // DMG_Scale.
        s.TakeDamage(Damage(100f), new bool[7], null);
        Assert.Contains(s.supressionMod, s.debuffs);
        Assert.Equal(0.5f, s.currentMod[(int)Mod_Subclass_Value.DMG_Scale], 3);
        // After 5.5 s the pool has drained to 0 and the debuff is gone.
        Engine.Run(5.5f);
        Assert.Equal(0f, s.supressionPool, 3);
        Assert.DoesNotContain(s.supressionMod, s.debuffs);
    }

    [Fact]
    public void TheAISpendsABudgetThatGrowsWithTensionAndDangerOnTheTiersItsIntensityOpens()
    {
        World.Start();
        World.PassTitle();
        var ai = AI.current;
        // Tension 20 and danger 10 give a resource pool of 352.
        ai.defenderPower = 20f;
        SPDatabase.current.dangerLevel = 10;
        float CostOf(ItemTypes t) { return GameObjectList.current.GetUnit(t).cost; }

        var low = ai.GenerateSpawnList(0).ToList();
        Assert.Equal(352f, ai.resourcePool, 3);
        Assert.All(low, t => Assert.Contains(t, ai.t1));
        // The list spends 60% of the pool, 211.2, on tier-1 units only. What is left over lies
        // between 0.01 and the cost of the costliest tier-1 unit.
        float left = 0.6f * 352f - low.Sum(CostOf);
        Assert.InRange(left, 0.01f, ai.t1Cost.Max());

        // Intensity 3 opens tier-2 units but not tier-3 ones.
        var higher = ai.GenerateSpawnList(3);
        Assert.Contains(higher, t => ai.t2.Contains(t));
        Assert.DoesNotContain(higher, t => ai.t3.Contains(t));
    }
}
