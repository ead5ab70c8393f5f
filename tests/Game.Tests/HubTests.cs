/*
 * Drives the hub scene through simulated clicks, hovers and commands, then checks what the game's
 * databases, saved string and UI texts hold afterwards. Each test opens the hub through the shared
 * Hub helper. Most pass a callback that edits the database before the scene reads it, and every
 * test reads results back from the static SPDatabase, GameManager and ItemDatabase instances. Won
 * sets up GameManager as a won mission's extraction does and reloads scene 1, so loot, experience
 * and decree rewards can be checked without playing a mission. The asserted numbers assume each
 * decree starts at 20 and the bag starts with four items.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static World;

public class HubTests
{
    /// <summary>
    /// Read again on every use, so a test sees the instance current after a scene load rather than
    /// one captured earlier.
    /// </summary>
    static SPDatabase Db { get { return SPDatabase.current; } }

    /// <summary>What GameManager.ExtractionComplete leaves after a won mission with its first objective met, then the hub.</summary>
    static void Won(int danger, float killExp, params Badge[] badges)
    {
        var gm = GameManager.current;
        // A fresh array clears badges left by an earlier Won call in the same test; only the
        // listed badges are set.
        gm.badges = new bool[508];
        foreach (Badge b in badges)
            gm.badges[(int)b] = true;
        // Only the first win condition is met and one objective is counted, which the loot summary
        // later reports as "Objective Completed: 1".
        gm.winConditionCompleted = new bool[9];
        gm.winConditionCompleted[0] = true;
        gm.objCompleted = 1;
        // Danger level and kill experience are the inputs the reward tests vary. generateLoot asks
        // the hub to roll loot on load, and the hub clears it afterwards, as one test asserts.
        Db.dangerLevel = danger;
        Db.killExp = killExp;
        Db.generateLoot = true;
        // Scene 1 is the hub; 20 simulated seconds let its load-time reward handling and panels
        // run.
        Application.LoadLevel(1);
        Engine.Run(20f);
    }

    static string Text(string name) { return Find(name).GetComponent<Text>().text; }
    /// <summary>
    /// Buttons in these tests are pressed with two clicks; a single click on a bag slot or a map
    /// only selects it or shows its tooltip.
    /// </summary>
    static void Twice(string name) { Click(name); Click(name); }
    /// <summary>
    /// Returns the BaseMap behind a map slot, so a test can read or edit its threat and perks
    /// directly.
    /// </summary>
    static BaseMap Map(string name) { return Find(name).GetComponent<MapSlot>().thisMap; }
    /// <summary>
    /// Fixed order of Insight, Obedience, Betrayal, Chaos, which every Decrees assertion follows.
    /// </summary>
    static int[] Decrees() { return new[] { Db.decreeInsight, Db.decreeObedience, Db.decreeBetrayal, Db.decreeChaos }; }

    [Fact]
    public void InventoryShowsTooltipsAndEquipsRoundRobinPerRow()
    {
        Hub(db =>
        {
            db.campainProgress = CampainMission.Space_Mission;
            // Two extra items, linked to slots 4 and 5, give the test its own items to equip.
            db.items.Add(new BaseItem(4) { slotLinked = true, linkedSlot = 4 });
            db.items.Add(new BaseItem(4) { slotLinked = true, linkedSlot = 5 });
        });
        // Kept so the test can confirm that equipping the new items left the starter item
        // unlinked.
        var starter = Db.items[0];
        Assert.Equal("ok", Commands.Run("hover Bag 4"));
        Assert.Equal(Db.items[4].itemName, Text("ToolTip Title"));
        Assert.StartsWith("Power Cost: ", Text("ToolTip Stats"));

        // Bag 4 is equipped first and Bag 5 second, yet Bag 5's item lands in deploy[0] and Bag
        // 4's in deploy[1].
        Twice("Bag 4");
        Twice("Bag 5");
        Assert.Equal("Successfully equiped", Text("ErrorText"));
        Assert.Same(Db.items[5], Db.deploy[0]);
        Assert.Same(Db.items[4], Db.deploy[1]);
        Assert.False(starter.equipLinked);

        // Unequipping deploy slot 0 empties it (its item field reads false) and moves the current
        // deploy slot back to 0.
        Twice("Deploy 0");
        Assert.Equal("item unequiped", Text("ErrorText"));
        Assert.False(Db.deploy[0].item);
        Assert.Equal(0, ItemDatabase.current.curDeploySlot);
    }

    [Fact]
    public void ItemDecreesSpendTheirTierPricedCostAndSaveTheItem()
    {
        Hub(db =>
        {
            db.campainProgress = CampainMission.Space_Mission;
            // The rocket gets five interventions so it can take five decrees; item 2 sits at tier
            // 2 with a single intervention left.
            db.items[1].intervenetionRemain = 5;
            db.items[2].currentTier = 2;
            db.items[2].intervenetionRemain = 1;
        });
        var rocket = Db.items[1];
        string save = PlayerPrefs.GetString("save");
        Click("Bag 2");
        // Raising the rocket from tier 0 costs one Insight (20 to 19) and adds one positive and
        // one negative perk slot.
        Twice("Insight");
        Assert.Equal((1, 1, 1, 19), (rocket.currentTier, rocket.posiSlots.Count, rocket.negaSlots.Count, Db.decreeInsight));
        // The refused Chaos costs nothing. Five successful decrees follow on the rocket, and they
        // use up exactly its five interventions.
        Twice("Chaos");
        Assert.Equal("Error: Nothing to modify", Text("ErrorText"));
        // Insight from tier 1 costs 4 (19 to 15) and lifts the rocket to tier 2. Chaos, Obedience
        // and Betrayal on a tier-2 item then cost 4 each, taking each from 20 to 16.
        Twice("Insight");
        Twice("Chaos");
        Twice("Obedience");
        Twice("Betrayal");
        Assert.Equal(new[] { 15, 16, 16, 16 }, Decrees());
        Assert.Equal((2, 2, 0), (rocket.currentTier, rocket.posiSlots.Count, rocket.intervenetionRemain));
        var perkless = Db.items[2];    // tier 2, but its rolls added no perk
        Click("Bag 3");
        // Chaos on the tier-2 item costs 4 (16 to 12), adds one perk to each list and uses its
        // only intervention.
        Twice("Chaos");
        Assert.Equal((12, 1, 1), (Db.decreeChaos, perkless.posiSlots.Count, perkless.negaSlots.Count));
        Assert.Equal("15", Text("Decrees Insight"));
        // The stored save string differs from the one read before the decrees, so the decree
        // results were written to the save.
        Assert.NotEqual(save, PlayerPrefs.GetString("save"));
        // With no intervention left, Insight is refused and its count stays at 15.
        Twice("Insight");
        Assert.Equal("Intervention exhausted", Text("ErrorText"));
        Assert.Equal(15, Db.decreeInsight);
    }

    [Fact]
    public void DecreesRefuseAnItemAtMaxTierACostAboveTheDecreesLeftAndATierZeroItem()
    {
        Hub(db =>
        {
            db.campainProgress = CampainMission.Space_Mission;
            // Item 1 is at the cap of tier 3. Item 2, at tier 2, needs 9 Insight to rise, one more
            // than the 8 given, and 4 Obedience, one more than the 3 given.
            db.items[1].currentTier = 3;
            db.items[2].currentTier = 2;
            db.items[1].intervenetionRemain = db.items[2].intervenetionRemain = 5;
            db.decreeInsight = 8;
            db.decreeObedience = 3;
        });
        Click("Bag 2");
        Twice("Insight");
        Assert.Equal("this item reached its max tier of 3", Text("ErrorText"));
        Click("Bag 3");
        Twice("Insight");
        Assert.Equal("Insufficient decree, 9 is required", Text("ErrorText"));
        Twice("Obedience");
        Assert.Equal("Insufficient decree, 4 is required", Text("ErrorText"));
        // Bag 1 holds the tier-0 starter item, on which Betrayal has nothing to modify.
        Click("Bag 1");
        Twice("Betrayal");
        Assert.Equal("Error: Nothing to modify", Text("ErrorText"));
        // None of the refusals spends a decree or changes a tier.
        Assert.Equal(new[] { 8, 3, 20, 20 }, Decrees());
        Assert.Equal((3, 2, 0), (Db.items[1].currentTier, Db.items[2].currentTier, Db.items[0].currentTier));
    }

    [Fact]
    public void RecyclingAnItemTradesItForOneOfEachDecree()
    {
        Hub(db => { db.campainProgress = CampainMission.Space_Mission; db.unlocked = true; });
        Click("Bag 3");
        // Recycling the machine gun leaves three of the four items and raises every decree from 20
        // to 21. Both the select panel and the bag slot disappear.
        Twice("Recycle");
        Assert.Equal(3, Db.items.Count);
        Assert.DoesNotContain(Db.items, i => i.itemType == ItemTypes.Weapon_MachineGun);
        Assert.Equal(new[] { 21, 21, 21, 21 }, Decrees());
        Assert.Equal("21", Text("Decrees Chaos"));
        Assert.Null(Find("SelectPanel"));
        Assert.Null(Find("Bag 3"));
    }

    [Fact]
    public void SkillPointsAreLearnedFromTheOriginOutwardAndSavedOnLeavingTheTree()
    {
        // 150 experience compiles to two free skill points, which RemainSkillPoint shows before
        // any is spent.
        Hub(db => { db.playerExp = 150f; db.CompilePlayerLevel(); });
        Click("SkillTreeButton");
        Assert.Equal("2", Text("RemainSkillPoint"));
        // Skill 5 is refused before anything is learned. Skill 0, the origin, and then Skill 1 use
        // both points. The second try at Skill 5 fails for lack of points, so only ids 0 and 1 end
        // up learned.
        Twice("Skill 5");
        Twice("Skill 0");
        Twice("Skill 1");
        Assert.Equal("Remaining Point:0", Text("RemainSkillPoint"));
        Twice("Skill 5");
        Assert.Equal(new[] { 0, 1 }, Db.currentSkills.Select(s => s.skillPointID));
        // Hovering a node fills the small tooltip's title and description.
        Assert.Equal("ok", Commands.Run("hover Skill 605"));
        Assert.Equal("Infantry Ballistic Resist+", Text("SmallToolTip Title"));
        Assert.EndsWith("Infantry Ballistic Resistence by 3 points", Text("SmallToolTip Text"));
        string save = PlayerPrefs.GetString("save");
        // Leaving the tree writes the save and swaps the tree for the button that opens it.
        Click("ExitSkillTree");
        Assert.NotEqual(save, PlayerPrefs.GetString("save"));
        Assert.Null(Find("SkillTree"));
        Assert.NotNull(Find("SkillTreeButton"));
    }

    [Fact]
    public void SkillCheckWantsAFreePointAndTheOriginOrALinkToALearnedPointEitherWay()
    {
        // With skill 2 already learned, node checks can be tested against links in both
        // directions.
        Hub(db => { db.playerExp = 350f; db.CompilePlayerLevel(); db.currentSkills.Add(new BaseSkillPoint(2)); });
        Click("SkillTreeButton");
        Func<int, SkillButton> node = i => Find("Skill " + i).GetComponent<SkillButton>();
        Assert.True(node(2).learned);
        Assert.True(node(0).SkillCheck());    // the origin
        Assert.True(node(1).SkillCheck());    // 2 lists 1, 1 lists only 5
        Assert.True(node(3).SkillCheck());    // 3 lists 2
        Assert.False(node(5).SkillCheck());
        // With no free point, even a node linked to a learned one fails the check.
        PlayerSkills.current.freeSkillPoints = 0;
        Assert.False(node(1).SkillCheck());
    }

    [Fact]
    public void TwoClicksOnTheCampaignMapCompileItAndLoadItsMission()
    {
        Hub(db => db.campainProgress = CampainMission.Space_Mission);
        // During the campaign, three map slots are active.
        Assert.Equal(3, Engine.Objects.Count(g => g.activeInHierarchy && g.GetComponent<MapSlot>() != null));
        Click("Map Space_Mission");
        // The first click shows the map's tooltip with threat 1 and the campaign tag. The second
        // click compiles the map and starts loading its mission.
        Assert.Equal("ThreatLv: 1\n<color=red>Campain Mission</color>", Text("MapToolTip Stats"));
        Click("Map Space_Mission");
        Assert.Equal((1, CampainMission.Space_Mission), (Db.dangerLevel, Db.currentMission));
        // The compiled map's value array holds 129 entries.
        Assert.Equal(129, GameManager.current.mapValues.Length);
        Assert.NotNull(Find("LoadingImage"));
        // After the load, the scene index equals the map type cast to int, the same mapping Launch
        // in the mission tests uses.
        Leave(1);
        Assert.Equal((int)MapTypes.S_Scout, Application.loadedLevel);
    }

    [Fact]
    public void AfterTheCampaignTwoPoolMapsAreOfferedAndNoneIsTheCampaignMission()
    {
        Hub(db => db.campainProgress = CampainMission.None);
        var shown = Engine.Objects.Where(g => g.activeInHierarchy && g.GetComponent<MapSlot>() != null).ToList();
        // Once the campaign is over (None), only two slots show and neither carries the campaign
        // flag.
        Assert.Equal(2, shown.Count);
        Assert.All(shown, g => Assert.False(g.GetComponent<MapSlot>().campain));
    }

    [Fact]
    public void MapDecreesRaiseTheThreatAndTheCampaignMapTellsItsLore()
    {
        Hub();
        var map = Map("Map Intro_Mission");
        // Selecting a map offers no Chaos or Recycle button, unlike selecting an item.
        Click("Map Intro_Mission");
        Assert.Null(Find("Chaos"));
        Assert.Null(Find("Recycle"));
        // Insight on the map costs one Insight and raises threat from 1 to 2, adding one positive
        // and one negative perk. Obedience and Betrayal then cost one each, which leaves Chaos at
        // 20.
        Twice("Insight");
        Assert.Equal((2, 1, 1), (map.threatLevel, map.posiSlots.Count, map.negaSlots.Count));
        Assert.StartsWith("Imperial Restriction Order #3477", Text("MissionInfo Text"));
        Twice("Obedience");
        Twice("Betrayal");
        Assert.Equal(new[] { 19, 19, 19, 20 }, Decrees());
        // Clearing the negative perks leaves Betrayal nothing to modify, so it is refused and
        // Betrayal stays at 19.
        map.negaSlots.Clear();
        Twice("Betrayal");
        Assert.Equal("Error: Nothing to modify", Text("ErrorText"));
        Assert.Equal(19, Db.decreeBetrayal);
        // The hover tooltip reflects the threat after the three decrees.
        Assert.Equal("ok", Commands.Run("hover Map Intro_Mission"));
        Assert.StartsWith("ThreatLv: 6", Text("MapToolTip Stats"));
    }

    [Fact]
    public void AWonMissionGrantsBadgesExpAnItemAndDecreesShowsTheLootAndSaves()
    {
        Hub();
        string save = PlayerPrefs.GetString("save");
        Won(3, 40f, Badge.Level_Complete, Badge.ForwardBase_Shield);
        // The win adds one generated item as the fifth, and the loot panel holds that same item.
        Assert.Equal(5, Db.items.Count);
        Assert.Same(Db.items[4], LootInfoPanel.current.generatedItem);
        Assert.Equal(new[] { 22, 20, 20, 20 }, Decrees());    // a decree of insight per badge; 3 x 0.3 rounds to 0
        Assert.Equal((1, 1), (Db.playerBadges[0], Db.playerBadges[501]));
        // The objective gives 450 and kill exp adds 40, for 490. Levels cost 100 and then 200, so
        // 490 - 300 = 190 is left at level 3.
        Assert.Equal((490f, 3, 190f), (Db.playerExp, Db.playerLevel, Db.currentLevelExp));
        Assert.Equal("Objective Completed: 1\nKill Exp Bonus: 40\nTotal Exp Gained: 490", Text("Loot Summary"));
        Assert.Equal("2", Text("Loot Insight Count"));
        Assert.Equal("22", Text("Decrees Insight"));
        Assert.Equal("LV 3", Text("Exp Level"));
        // The loot panel shows one badge icon per earned badge.
        Assert.Equal(2, Find("Loot Badges").transform.childCount);
        Assert.False(Db.generateLoot);
        Assert.NotEqual(save, PlayerPrefs.GetString("save"));
        // A left click followed by two seconds closes the loot panel.
        Commands.Run("leftclick");
        Engine.Run(2f);
        Assert.Null(Find("LootInfoPanel"));
    }

    [Fact]
    public void ExpCostsTheLevelTimesAHundredAndOverLevelledPlayersGetItDividedBySquaredExcess()
    {
        Hub(db => { db.playerExp = 7850f; db.CompilePlayerLevel(); });
        Assert.Equal((13, 50f), (Db.playerLevel, Db.currentLevelExp));    // 100 + 200 + ... + 1200 = 7800
        // Danger 0 and 90 kill experience, at a level three above 10.
        Won(0, 90f, Badge.Level_Complete);
        Assert.Equal(7860f, Db.playerExp);    // 90 / (13 - 10)²
        Assert.True(ItemDatabase.current.overLevelPenalty);
        Assert.Contains("<color=red>Over Level Penalty Applied</color>\nTotal Exp Gained: 10", Text("Loot Summary"));
    }

    [Fact]
    public void TheChosenMapsRewardBoostsReachTheLoot()
    {
        Hub(db => db.campainProgress = CampainMission.Space_Mission);
        var map = Map("Map Space_Mission");
        map.threatLevel = 10;
        // Two clicks then launch the map, copying its three reward modifiers into GameManager.
        map.posiSlots.Add(new MapPerks(42));    // quantity 0.35
        map.posiSlots.Add(new MapPerks(43));    // command 0.25
        map.negaSlots.Add(new MapPerks(36));    // rarity 0.4
        Twice("Map Space_Mission");
        Assert.Equal((0.4f, 0.35f, 0.25f), (GameManager.current.totalRarityMod, GameManager.current.totalQuantityMod, GameManager.current.totalCommandMod));
        // Three seconds let the launch go ahead before Won reloads the hub.
        Engine.Run(3f);
        Won(10, 0f);
        Assert.Equal(new[] { 24, 24, 24, 24 }, Decrees());    // 10 x 0.3 x 1.35 = 4.05
        Assert.Equal(13, LootInfoPanel.current.generatedItem.intervenetionRemain);    // 1 + 10 x 1.25
        Assert.Contains("Rarity modifier: 40.00%\nQuantity modifier: 35.00%\nCommand modifier: 25.00%", Text("Loot Summary"));
    }

    [Fact]
    public void BadgeCollectionShowsEachEarnedBadgeWithItsCountAndReward()
    {
        // Three kills of the boss badge should show as a count of 3 on its slot.
        Hub(db => db.playerBadges[(int)Badge.Killed_Boss] = 3);
        Click("BadgeButton");
        // 1.5 seconds let the collection panel open before its slot is read.
        Engine.Run(1.5f);
        Assert.Equal("3", Text("Badge Count"));
        Assert.Equal("ok", Commands.Run("hover BadgeSlot(Clone)"));
        Assert.Equal("Killed_Boss", Text("SmallToolTip Title"));
        Assert.StartsWith("Killed Boss\n\nDecree of Insight + ", Text("SmallToolTip Text"));
        // A left click closes the collection.
        Commands.Run("leftclick");
        Assert.Null(Find("BadgeCollection"));
    }

    [Fact]
    public void CreditsShowInTheMissionInfoAndTheLinksAskThePageToOpen()
    {
        Hub(db => db.unlocked = true);
        Click("CreditButton");
        Assert.Contains("Everything else", Text("MissionInfo Text"));
        // The link buttons' page-open requests appear on the console as script text, so stdout is
        // captured. It is restored in finally so that a failing click cannot leave later tests
        // writing into this buffer.
        var log = new StringWriter();
        var stdout = Console.Out;
        Console.SetOut(log);
        try
        {
            Click("KickstarterButton");
            Click("GreenLight");
        }
        finally
        {
            Console.SetOut(stdout);
        }
        Assert.Contains("window.open('https://crowdfunding.example/projects/studio/game','_blank')", log.ToString());
        Assert.Contains("window.open('http://steamcommunity.com/sharedfiles/filedetails/?id=522166414','_blank')", log.ToString());
    }

    [Fact]
    public void ResetProgressKeepsTheItemsUnequippedAndGoesBackToTheTitle()
    {
        // This test hands Hub its own save folder, since the reset rewrites the save.
        string folder = World.NewSaveFolder();
        Hub(db =>
        {
            db.playerExp = 2200f;    // level 7: the reset button shows
            db.CompilePlayerLevel();
            db.currentSkills.Add(new BaseSkillPoint(0));
            db.campainProgress = CampainMission.Sand_CAH_Mission;
        }, folder);
        // Confirming the reset needs one engine step to reach the title scene, index 0.
        Twice("ResetButton");
        Engine.Step();
        Assert.Equal(0, Application.loadedLevel);
        // Passing the title reloads the hub from the reset save. Experience, skills and campaign
        // are back at their start, unlocked stays true, and all four items remain with none
        // equipped.
        World.PassTitle();
        Assert.Equal(1, Application.loadedLevel);
        Assert.Equal((0f, 0, CampainMission.Intro_Mission, true), (Db.playerExp, Db.currentSkills.Count, Db.campainProgress, Db.unlocked));
        Assert.Equal(4, Db.items.Count);
        Assert.DoesNotContain(Db.items, i => i.equipLinked);
    }

    [Fact]
    public void FullWipeDeletesTheSaveAndGoesBackToTheTitle()
    {
        Hub();
        // A save exists before the wipe. After FullWipe and one step, the title scene is loaded
        // and the save string is empty.
        Assert.NotEqual("", PlayerPrefs.GetString("save"));
        Twice("FullWipe");
        Engine.Step();
        Assert.Equal(0, Application.loadedLevel);
        Assert.Equal("", PlayerPrefs.GetString("save"));
    }
}
