using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static World;

/// <summary>Each mission type won by its own objective, the campaign's advance, a pool map, the intro's tutorial and the Union.</summary>
public class MissionTypeTests
{
    static DialogueSystem Dialogue { get { return DialogueSystem.current; } }

    /// <summary>The hub with the campaign at progress, then the two clicks on the slot picked (its map changed first, as a decree would).</summary>
    static void FromHub(CampainMission progress, Func<MapSlot, bool> pick, Action<BaseMap> change = null)
    {
        Hub(db => db.campainProgress = progress);
        // Takes the first MapSlot, in Engine.Objects order, that the predicate accepts. First
        // throws if there is none, so a hub without such a slot fails the test here.
        var slot = Engine.Objects.Select(g => g.GetComponent<MapSlot>()).First(s => s != null && pick(s));
        // The map is changed before the clicks, so the mission that launches is built from the
        // changed map.
        change?.Invoke(slot.thisMap);
        Commands.Run("click " + slot.name);
        Commands.Run("click " + slot.name);
        Leave(1);
        // Six seconds of game time give the launched mission time to load before the caller
        // asserts on it.
        Engine.Run(6f);
    }

    static void Campaign(CampainMission mission)
    {
        FromHub(mission, s => s.campain);
        // currentMission names the campaign entry that actually loaded, so picking the wrong slot
        // fails here.
        Assert.Equal(mission, SPDatabase.current.currentMission);
    }

    static T[] All<T>() where T : Component
    {
        // Objects switched off in the hierarchy are left out, so hidden UI and inactive units are
        // not counted.
        return Engine.Objects.Where(g => g.activeInHierarchy).Select(g => g.GetComponent<T>()).Where(c => c != null).ToArray();
    }

    static void Kill(WorldObject target)
    {
        // The Step after the hit lets the death take effect for one frame before the caller reads
        // the world.
        Hit(target, 1e6f);
        Engine.Step();
    }

    static void Zones(int n)
    {
        // Only the first n active zones, in object order, are visited.
        foreach (var zone in All<CollectZone>().Take(n))
            DriveTo(zone.transform.position, 2f);
    }

    /// <summary>Holding out while the scene lasts: each second, the enemy units that come within 40 u of the commander,
    /// the forward base or a relay fall, as to the fire of a player and the units deployed.</summary>
    static void HoldOut(float seconds)
    {
        int level = Application.loadedLevel;
        // The loop also stops once another level loads, so a hold that ends in extraction stops
        // hitting units. t counts whole seconds, so HoldOut(6.5f) runs seven rounds (t = 0 to 6).
        for (float t = 0f; t < seconds && Application.loadedLevel == level; t += 1f)
        {
            // Gathered again each round, because the commander, the forward base and the station
            // list can move or change during the hold.
            var guarded = Human.current.stations.Select(r => r.transform.position).Concat(new[] { MobileBase.current.transform.position, ForwardBase.current.transform.position }).ToArray();
            // ToArray takes a snapshot before the hits, because killing units may change
            // objectList while it is being walked.
            foreach (var foe in AI.current.objectList.Where(u => u is Unit && u.gameObject.activeInHierarchy && guarded.Any(p => (u.transform.position - p).magnitude < 40f)).ToArray())
                Hit(foe, 1e6f);
            Engine.Run(1f);
        }
    }

    /// <summary>Near the forward base, the retreat button, then holding out until the hub loads.</summary>
    static void Extract(WinCondition met)
    {
        DriveTo(ForwardBase.current.transform.position, 10f);
        Engine.Run(1f);
        // The retreat button must answer "ok". The hold then runs until the level changes, and
        // loaded level 1 is taken as the hub.
        Assert.Equal("ok", Commands.Run("click RetreatButton"));
        HoldOut(300f);
        Assert.Equal(1, Application.loadedLevel);
        // Read after the hub has loaded, so the met objective must survive the scene change.
        Assert.True(GameManager.current.winConditionCompleted[(int)met]);
    }

    [Theory]
    [InlineData(CampainMission.Space_Mission, "zones", WinCondition.Collect_Zone)]
    [InlineData(CampainMission.Sand_CAH_Mission, "relay", WinCondition.Capture_and_hold)]
    [InlineData(CampainMission.Space_AssaultMission, "stations", WinCondition.Kill_X_Stations)]
    [InlineData(CampainMission.Sand_Oblisk_Mission, "stations", WinCondition.Obelisk)]
    [InlineData(CampainMission.Space_Escort_Mission, "escort", WinCondition.Escort)]
    [InlineData(CampainMission.Sand_SupplyTruck, "trucks", WinCondition.Kill_SupplyTruck)]
    [InlineData(CampainMission.Sand_Survial, "survive", WinCondition.Survival)]
    [InlineData(CampainMission.Super_Unit, "stations", WinCondition.Kill_X_Stations)]
    [InlineData(CampainMission.Kill_Base, "base", WinCondition.Kill_Base)]
    [InlineData(CampainMission.Kill_Boss, "boss", WinCondition.Kill_Boss)]
    [InlineData(CampainMission.Trap, "stations", WinCondition.Kill_X_Stations)]
    public void EachMissionTypeIsWonByItsOwnObjective(CampainMission mission, string objective, WinCondition met)
    {
        Campaign(mission);
        Assert.False(Dialogue.won);
        switch (objective)
        {
            case "zones":
                Zones(3);
                break;
            case "stations":
                for (int i = 0; i < 5; i++)
                    Kill(Station(i));
                break;
            case "relay":
                var target = All<ProductionBase>().Single(s => s.captureHoldTarget);
                Kill(target);
                DriveTo(target.transform.position, 1.5f);
                Assert.Equal("ok", Commands.Run("click DeployStation"));
                // 6 + 300 + 10 per danger level seconds: at danger 3 that is 336 s. HoldOut ends
                // early if the level changes.
                HoldOut(6f + 300 + SPDatabase.current.dangerLevel * 10);
                break;
            case "escort":
                // The escort takes no action from the test; 40 s of game time must be enough for
                // it to finish.
                Engine.Run(40f);
                break;
            case "trucks":
                var trucks = All<SupplyTruck>();
                // Two trucks plus one per five danger levels, rounded down: danger 7 gives
                // (int)1.4 + 2 = 3.
                Assert.Equal((int)(SPDatabase.current.dangerLevel * 0.2f) + 2, trucks.Length);
                foreach (var t in trucks)
                    Kill(t);
                break;
            case "survive":
                DriveTo(new Vector3(0f, 0f, 30f), 2f);
                // The timer counts down in 20 s steps from 600 + danger * 15.
                HoldOut(620f + SPDatabase.current.dangerLevel * 15);
                break;
            case "base":
                Kill(DefBase.current);
                break;
            case "boss":
                Kill(DefBase.current);
                // Six seconds after the base falls let the boss appear; Single then requires
                // exactly one active Boss.
                Engine.Run(6f);
                Kill(All<Boss>().Single());
                break;
        }
        // All three read DialogueSystem: the objective flag, the won state and the objective text,
        // which turns into the retreat order.
        Assert.True(Dialogue.currentWinCondition[(int)met]);
        Assert.True(Dialogue.won);
        Assert.Contains("Retreat to the Forward Base", Dialogue.objText);
    }

    [Fact]
    public void ExtractionAfterAWonCampaignMissionHasTheHubOfferTheNextCampaignMap()
    {
        Campaign(CampainMission.Space_Mission);
        Zones(3);
        Assert.True(Dialogue.won);
        Extract(WinCondition.Collect_Zone);
        // Three more seconds in the hub before the offered campaign slot is read.
        Engine.Run(3f);
        Assert.Equal(CampainMission.Sand_CAH_Mission, SPDatabase.current.campainProgress);
        var offered = All<MapSlot>().Single(s => s.campain);
        Assert.Equal(CampainMission.Sand_CAH_Mission, offered.thisMap.campain);
        // The icon must be the very sprite instance held by SPDatabase.star.
        Assert.Same(SPDatabase.current.star, offered.mapIc.sprite);
    }

    [Fact]
    public void APoolMapWhoseUniquePerkAddsTheObeliskIsWonByItAndExtracted()
    {
        // A pool map is a non-campaign slot whose map has no campaign entry. Perk 48 is added to
        // its positive perks before launch, and the next asserts show that it turns on the Obelisk
        // preset.
        FromHub(CampainMission.Space_Mission, s => !s.campain && s.thisMap.campain == CampainMission.None, m => m.posiSlots.Add(new MapPerks(48)));
        Assert.Equal(CampainMission.None, SPDatabase.current.currentMission);
        Assert.True(GameManager.current.missionPresets[(int)MapUniquePerks.Obelisk]);
        // Five deaths wake the obelisk (threshold 4): turrets, so that no stations objective is met.
        foreach (var turret in AI.current.objectList.Where(u => u is Building && !(u is ProductionBase) && !(u is DefBase)).Take(5).ToArray())
            Kill(turret);
        Engine.Run(1f);
        Assert.True(Dialogue.currentWinCondition[(int)WinCondition.Obelisk]);
        Assert.False(Dialogue.currentWinCondition[(int)WinCondition.Kill_X_Stations]);
        Assert.True(Dialogue.won);
        Extract(WinCondition.Obelisk);
        // Progress stays put after a pool map, unlike the advance to Sand_CAH_Mission after the
        // campaign win in the test above.
        Assert.Equal(CampainMission.Space_Mission, SPDatabase.current.campainProgress);
    }

    [Fact]
    public void TheIntroTutorialsHintsAndTriggersRunInOrderOnAFreshGame()
    {
        // Intro starts a fresh game, in which the first ability and deployment buttons stay hidden
        // until their tutorial steps.
        Intro();
        Assert.False(ReferenceKeeper.current.abilities[0].gameObject.activeSelf);
        Assert.False(ReferenceKeeper.current.deploymentButtons[0].gameObject.activeSelf);
        Engine.Run(6f);
        Assert.Contains("WASD To move", Commands.Screen());
        Assert.True(Engine.Objects.Single(g => g.name == "HintMove").activeSelf);

        // The drive points along z (10, 22, 34, 46, 60) each bring up the next step, and the check
        // after each one fixes their order.
        DriveTo(new Vector3(0f, 0f, 10f), 2f);
        Assert.Contains("Left mouse button to shoot", Commands.Screen());
        DriveTo(new Vector3(0f, 0f, 22f), 2f);
        Assert.Contains("Q to use ability", Commands.Screen());
        Assert.True(ReferenceKeeper.current.abilities[0].gameObject.activeSelf);
        Assert.True(StartUpHelp.abilityHelp);
        DriveTo(new Vector3(0f, 0f, 34f), 2f);
        Assert.Contains("E to deploy units", Commands.Screen());
        Assert.True(ReferenceKeeper.current.deploymentButtons[0].gameObject.activeSelf);
        DriveTo(new Vector3(0f, 0f, 46f), 2f);
        Assert.Contains("M for tactical view", Commands.Screen());
        Assert.DoesNotContain("Towers", Dialogue.objText);
        DriveTo(new Vector3(0f, 0f, 60f), 2f);
        Assert.Contains("Destroy 5 more Towers.", Dialogue.objText);
        DriveTo(new Vector3(-25f, 0f, 65f), 2f);
        // Reaching x = -25 turns the Union core onto Station(1) before CampainDialogue has set any
        // line.
        Assert.Same(Station(1), UnionCore.current.focusTar);
        Assert.Null(CampainDialogue.current.string1);
        Engine.Run(8f);
        // Eight seconds later every hint except the HintMap ones is gone, and the enemy holds at
        // least seven energy-gun units.
        Assert.Empty(Engine.Objects.Where(g => g.name.StartsWith("Hint") && !g.name.StartsWith("HintMap")));
        Assert.True(AI.current.objectList.Count(u => u.unitType == ItemTypes.Unit_I_EnergyGun) >= 7);

        Commands.Run("key Ability 1");
        // Using ability 1 clears the ability hint.
        Assert.True(StartUpHelp.abilityHelp == null);
        // x = -197 reaches the invisible wall at the map's edge.
        DriveTo(new Vector3(-197f, 0f, 65f), 1f);
        // The wall at the edge: its line (kept in the dialogue log) and the ascii effect.
        Assert.Contains(Engine.Objects, g => g.GetComponent<UnityEngine.UI.Text>()?.text == "[hitInvisWall]");
        Assert.True(MainCam.current.GetComponent<AsciiImageEffect.Ascii>().enabled);
    }

    [Fact]
    public void TheUnionAssaultsAStationRetreatsStrikesAndFallsBackWhenTheMissionIsWon()
    {
        Campaign(CampainMission.Kill_Base);
        var core = UnionCore.current;
        Assert.False(OtherPlay.current.initiated);
        DriveTo(new Vector3(0f, 0f, 30f), 2f);
        Assert.True(OtherPlay.current.initiated);
        // After a minute at full shield it sends its core and five fresh units at the nearest station.
        Engine.Run(70f);
        Assert.IsType<ProductionBase>(core.focusTar);
        // Five units besides the core itself.
        Assert.Equal(5, OtherPlay.current.objectList.Count(u => u != core));

        // Hits of 200 until the shield drops below 1200, then one Step for the core to react by
        // retreating. The same below 1500 hit points brings the orbital strike.
        while (core.energyShield >= 1200f)
            Hit(core, 200f);
        Engine.Step();
        Assert.True(core.retreating);
        while (core.hitPoints >= 1500f)
            Hit(core, 200f);
        Engine.Step();
        Assert.Contains(Engine.Objects, g => g.name == "OrbitalStrike(Clone)" && g.activeInHierarchy);

        // Winning stands the Union down: OtherPlay is no longer initiated and the core
        // attack-moves to the forward base.
        Kill(DefBase.current);
        Assert.True(Dialogue.won);
        Engine.Step();
        Assert.False(OtherPlay.current.initiated);
        Assert.True(core.atkMoving);
        Assert.Equal(ForwardBase.current.transform.position, core.atkMoveTar);
    }
}
