/*
 * Checks a first start and a restart on saved data through World.Start, which points PlayerPrefs
 * at a chosen folder. A new player lands in the intro mission (level 2), while a restart with
 * saved progress lands in the hub (level 1).
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class StartTests
{
    [Fact]
    public void FirstStartGivesTheStarterItemsAndLoadsTheIntroMissionWithProgressShown()
    {
        World.Start();
        Commands.Run("leftclick");
        Engine.Run(30f);
        Assert.Contains("Title: TITLE", Commands.Screen());
        Commands.Run("leftclick");
        string seen = "";
        // Screen text from every frame is collected, because the loading message and percentage
        // only show while the level loads. The 2000-frame cap stops the loop if loading never
        // finishes.
        for (int i = 0; i < 2000 && Application.loadedLevel == 0; i++)
        {
            Engine.Step();
            seen += Commands.Screen();
        }
        Assert.Equal(2, Application.loadedLevel);
        Assert.Contains("...Deploying Forward Base", seen);
        Assert.Contains("%", seen);
        var db = SPDatabase.current;
        Assert.Equal(4, db.items.Count);
        Assert.Equal(ItemTypes.Unit_V_BasicBallisticTank, db.deploy[0].itemType);
        Assert.True(db.ability[0].item && db.weapon[0].item && db.armor[0].item);
        Assert.Equal(CampainMission.Intro_Mission, db.currentMission);
        // On a first start no save has been written yet.
        Assert.Equal("", PlayerPrefs.GetString("save"));
    }

    [Fact]
    public void SavedProgressSurvivesARestartAndLoadsTheHub()
    {
        string folder = World.NewSaveFolder();
        World.Start(folder);
        World.PassTitle();
        var db = SPDatabase.current;
        db.decreeChaos = 7;
        db.playerExp = 250f;
        db.campainProgress = CampainMission.Sand_CAH_Mission;
        db.playerSetting.musicV = 0.25f;
        db.currentSkills.Add(new BaseSkillPoint(5));
        db.playerBadges[(int)Badge.Killed_Boss] = 3;
        // Save writes everything to the "save" PlayerPrefs string, which the restart must read
        // back unchanged.
        db.Save();
        string save = PlayerPrefs.GetString("save");
        Assert.NotEqual("", save);

        World.Start(folder);
        Assert.Equal(save, PlayerPrefs.GetString("save"));
        World.PassTitle();
        db = SPDatabase.current;
        Assert.Equal(1, Application.loadedLevel);
        Assert.Equal(4, db.items.Count);
        Assert.Equal(7, db.decreeChaos);
        // The level is derived on reload: 250 experience gives level 2.
        Assert.Equal(2, db.playerLevel);
        Assert.Equal(CampainMission.Sand_CAH_Mission, db.campainProgress);
        Assert.Equal(0.25f, db.playerSetting.musicV);
        Assert.Equal(5, db.currentSkills.Single().skillPointID);
        Assert.Equal(3, db.playerBadges[(int)Badge.Killed_Boss]);
    }
}
