using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The mission jobs, run from the player's input through the host's mission builders and loop.</summary>
public class MissionTests
{
    /// <summary>The intro mission as a new player reaches it: the title's two clicks, then the load.</summary>
    static void Intro()
    {
        World.Start();
        Commands.Run("leftclick");
        Engine.Run(30f);
        Commands.Run("leftclick");
        for (int i = 0; i < 2000 && Application.loadedLevel != 2; i++)
            Engine.Step();
    }

    /// <summary>A mission launched from the hub (what MapSlot.Clicked leaves), with both bases dropped.</summary>
    static void Launch(MapTypes map, int danger = 1, Action equip = null)
    {
        Intro();
        Engine.Step();
        if (equip != null)
            equip();
        var compiled = new BaseMap();
        compiled.MapCompile();
        GameManager.current.mapValues = compiled.mapValues;
        GameManager.current.mapBools = compiled.mapBools;
        GameManager.current.missionPresets = compiled.missionPresets;
        SPDatabase.current.dangerLevel = danger;
        SPDatabase.current.currentMission = CampainMission.None;
        Engine.LoadScene((int)map);
        Engine.Run(6f);
    }

    /// <summary>Holds the movement keys toward a point until the commander is within reach of it.</summary>
    static void DriveTo(Vector3 p, float within)
    {
        for (int i = 0; i < 500; i++)
        {
            Vector3 d = p - MobileBase.current.transform.position;
            d.y = 0f;
            foreach (string k in new[] { "W", "A", "S", "D" })
                Commands.Run("keyup " + k);
            if (d.magnitude < within)
                return;
            if (Math.Abs(d.z) > 1f)
                Commands.Run(d.z > 0 ? "keydown W" : "keydown S");
            if (Math.Abs(d.x) > 1f)
                Commands.Run(d.x > 0 ? "keydown D" : "keydown A");
            Engine.Run(0.2f);
        }
    }

    static void MouseOn(Camera cam, Vector3 world)
    {
        Vector3 s = cam.WorldToScreenPoint(world);
        Commands.Run("mouse " + s.x + " " + s.y);
    }

    /// <summary>The pooled units of a type that a side has taken out of the pool (dropping or alive).</summary>
    static System.Collections.Generic.IEnumerable<WorldObject> Taken(Player side, ItemTypes type)
    {
        return Engine.Objects.Select(g => g.GetComponent<WorldObject>()).Where(u => u != null && u.unitType == type && u.taken && u.player == side);
    }

    static string Error { get { return ErrorText.current.GetComponent<UnityEngine.UI.Text>().text; } }

    static ProductionBase Station(int i) { return Engine.Objects.First(g => g.name == "Station" + i).GetComponent<ProductionBase>(); }

    /// <summary>A hit of the given ballistic damage from nowhere, the way every weapon delivers it.</summary>
    static void Hit(WorldObject target, float ballistic)
    {
        var dmg = new float[18];
        dmg[0] = ballistic;
        target.TakeDamage(dmg, new bool[7], null);
    }

    /// <summary>An item of the given type as a decree-free drop would have it, equipped in ability slot 0.</summary>
    static void EquipAbility(ItemTypes type)
    {
        var item = new BaseItem(2) { itemType = type };
        typeof(BaseItem).GetMethod("AllocateTags", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(item, null);
        item.ItemCompile();
        SPDatabase.current.ability[0] = item;
    }

    [Fact]
    public void MissionStartDropsTheForwardBaseThenTheCommander()
    {
        Intro();
        Assert.False(ForwardBase.current.gameObject.activeSelf);
        Engine.Run(3.5f);
        Assert.True(ForwardBase.current.gameObject.activeSelf);
        Assert.False(MobileBase.current.gameObject.activeSelf);
        Engine.Run(2f);
        Assert.True(MobileBase.current.gameObject.activeSelf);
        Engine.Run(3f);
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
        Commands.Run("keydown W");
        Engine.Run(1f);
        Commands.Run("keyup W");
        Assert.Equal(z + mb.currentDef[(int)Def_Values.Movement_Speed], mb.transform.position.z, 0);

        var station = Station(0);
        DriveTo(station.transform.position, 25f);
        MouseOn(MainCam.current.selfCam, station.transform.position);
        float before = station.hitPoints + station.energyShield;
        Commands.Run("mousedown 0");
        Engine.Run(2f);
        Commands.Run("mouseup 0");
        Assert.True(station.hitPoints + station.energyShield < before);
        Assert.Contains("UnitStatus: ", Commands.Screen());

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
        Commands.Run("key Deployment 1");
        Assert.Equal("Unit under construction", Error);

        Engine.Run(item.coolDown);
        float power = Human.current.currentMana;
        Human.current.currentMana = item.cost - 1f;
        Commands.Run("key Deployment 1");
        Assert.StartsWith("Insufficient Power " + item.cost.ToString("F1") + " is required", Error);
        Human.current.currentMana = power;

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
        Commands.Run("key Ability 1");
        Assert.Equal("ability currently on cooldown", Error);

        Engine.Run(SPDatabase.current.ability[0].coolDown);
        Assert.Equal(1, button.storedCast);
        float power = Human.current.currentMana;
        Commands.Run("key Ability 1");
        if (AbilityButton.choosingTarget)
        {
            MouseOn(MainCam.current.selfCam, MobileBase.current.transform.position + new Vector3(0f, 0f, 10f));
            Commands.Run("leftclick");
        }
        Assert.Equal(0, button.storedCast);
        Assert.True(Human.current.currentMana <= power - SPDatabase.current.ability[0].cost + 1f);
        Engine.Run(0.5f);
        Assert.Contains(Engine.Objects, g => g.name == effect && g.activeInHierarchy);
    }
}
