/*
 * Drives the settings menu and the in-mission key hints through the World helpers. Each test boots
 * the game with Hub or Mission, clicks objects by name, and advances game time with Engine.Run so
 * that fades and slides can finish. It then checks component state or the host's screen text,
 * where each line reads "name: text".
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static World;

/// <summary>The settings menu in the hub and the missions, and the key hints, through the host's builders and clicks.</summary>
public class SettingsTests
{
    /// <summary>
    /// A getter rather than a cached field, so it returns the new database after Hub restarts the
    /// program.
    /// </summary>
    static SPDatabase Db { get { return SPDatabase.current; } }

    /// <summary>The campaign's Space_Mission launched from the hub map, with both bases dropped and the HUD up.</summary>
    static void Mission()
    {
        // Setting campainProgress before the hub loads unlocks the map entry. Leave(1) then steps
        // frames until the hub scene has given way to the mission.
        Hub(db => db.campainProgress = CampainMission.Space_Mission);
        Click("Map Space_Mission");
        Click("Map Space_Mission");
        Leave(1);
        Engine.Run(8f);
    }

    /// <summary>
    /// Opens the menu and slides to the options panel. Each one-second run lets a transition
    /// finish; the fade test below shows this is enough for full alpha.
    /// </summary>
    static void Open()
    {
        Click("Settings");
        Engine.Run(1f);
        Click("Options");
        Engine.Run(1f);
    }

    [Fact]
    public void TheMenuFadesInSlidesToItsPanelsSwitchesThemAndClosesAgain()
    {
        Hub();
        var menu = SettingMenu.current;
        Assert.False(menu.gameObject.activeSelf);
        Click("Settings");
        Engine.Run(1f);
        Assert.True(menu.menuGroup.alpha >= 1f && menu.menuGroup.interactable);
        var list = (RectTransform)Find("MenuList").transform;
        var pages = (RectTransform)Find("MenuPanels").transform;
        Click("Options");
        Engine.Run(1f);
        // After the slide, the list has moved right by at least its own width and the panels sit
        // at or left of zero.
        Assert.True(list.anchoredPosition.x >= list.sizeDelta.x && pages.anchoredPosition.x <= 0f);
        Assert.True(pages.GetComponent<CanvasGroup>().interactable && !list.GetComponent<CanvasGroup>().interactable);
        Assert.Contains("FogToggle: [x] Fog", Commands.Screen());
        // Switching tabs takes effect at once, with no time step, and hides the previous tab's
        // controls.
        Click("AudioTab");
        Assert.Contains("MasterVolume: Master volume: 1", Commands.Screen());
        Assert.DoesNotContain("FogToggle", Commands.Screen());
        Click("Back");
        Engine.Run(1f);
        Assert.True(list.anchoredPosition.x <= 0f && list.GetComponent<CanvasGroup>().interactable);
        Click("CloseSettings");
        Engine.Run(1f);
        Assert.False(menu.gameObject.activeSelf);
        Assert.False(menu.menuGroup.interactable);
    }

    [Fact]
    public void ControlsChangeAndApplyTheirSettingsAndTheNextSaveKeepsThemAcrossARestart()
    {
        string folder = World.NewSaveFolder();
        Hub(null, folder);
        Open();
        // Clicking Texture 0 and then Texture 2 leaves textureLimit at 2, the last choice.
        Click("Texture 0");
        Click("Texture 2");
        Click("ContrastToggle");
        Click("AudioTab");
        Click("SoundToggle");
        // Turning sound off zeroes both the stored volume and the live listener volume. The later
        // MasterVolume click sets both to 0.5.
        Assert.Equal((0f, 0f), (Db.playerSetting.soundV, AudioListener.volume));
        Click("MasterVolume 0.5");
        Click("BGM 0.25");
        Click("GameplayTab");
        Click("FPSToggle");
        var s = Db.playerSetting;
        Assert.Equal((2, true, 0.5f, 0.25f, true), (s.textureLimit, s.contrastEnhance, s.soundV, s.musicV, s.fPS));
        Assert.Equal((2, 0.5f, true), (QualitySettings.masterTextureLimit, AudioListener.volume, Db.GetComponent<HUDFPS>().enabled));
        Click("Back");
        Engine.Run(1f);
        Click("CloseSettings");
        // Whatever is saved after the settings changes must hold them, because the restart below
        // expects them back.
        Click("SkillTreeButton");
        Click("ExitSkillTree");

        // A new process: the engine's settings start over.
        QualitySettings.masterTextureLimit = 0;
        AudioListener.volume = 1f;
        // The same folder means PlayerPrefs are read back from the earlier run. The texture limit
        // is already applied at start, before the menu opens.
        Hub(null, folder);
        Assert.Equal(2, QualitySettings.masterTextureLimit);
        Open();
        Assert.Equal(0.5f, AudioListener.volume);
        Assert.True(Find("ContrastToggle").GetComponent<Toggle>().isOn);
        Click("GameplayTab");
        Assert.True(Db.GetComponent<HUDFPS>().enabled);
        Click("Back");
        Engine.Run(1f);
        Click("CloseSettings");
        Click("Map Intro_Mission");
        Click("Map Intro_Mission");
        Leave(1);
        Engine.Run(1f);
        // The saved music volume of 0.25 reaches the mission's music source.
        Assert.Equal(0.25f, Music.current.bGM.volume);
        Assert.True(MainCam.current.contrast.enabled);
    }

    [Fact]
    public void QuittingAMissionFromTheMenuAsksForConfirmationThenGoesToTheHubWithoutLoot()
    {
        Mission();
        int items = Db.items.Count;
        Commands.Run("key Map");
        Click("Settings");
        Engine.Run(1f);
        // The first click only swaps the button icon to the confirm image, and the mission scene
        // stays loaded. The second click actually leaves.
        Click("QuitToMenu");
        Assert.Same(Db.confirmImage, Find("QuitToMenu").GetComponent<QuitToMenu>().icon.sprite);
        Assert.Equal((int)MapTypes.S_Scout, Application.loadedLevel);
        Click("QuitToMenu");
        Engine.Run(3f);
        // Back in the hub (level 1), time scale is 1 again and the game is unpaused.
        Assert.Equal((1, 1f, false), (Application.loadedLevel, Time.timeScale, GameManager.paused));
        Assert.Equal(items, Db.items.Count);
        Assert.Null(Find("LootItemSlot"));
    }

    [Fact]
    public void TheKeyHintsShowTheDefaultKeysAndTheKeyDoesWhatTheHintSays()
    {
        Mission();
        Assert.Contains("Deploy1 Key: E", Commands.Screen());
        Assert.Contains("Ability1 Key: Q", Commands.Screen());
        Assert.Contains("TacticalMap Key: M", Commands.Screen());
        var deploy = ReferenceKeeper.current.deploymentButtons[0];
        deploy.MouseOverDescriptions();
        Assert.EndsWith("Hotkey: E", ReferenceKeeper.current.objPanel.objText.text);
        // Waits up to 60 seconds of game time for the first deploy button to hold a charge, so
        // that key E has something to spend.
        for (int i = 0; i < 60 && deploy.storedCast == 0; i++)
            Engine.Run(1f);
        int charges = deploy.storedCast, units = Human.current.GetComponentInChildren<Units>().transform.childCount;
        Commands.Run("key E");
        Assert.Equal(charges - 1, deploy.storedCast);
        Assert.Equal(units + 1, Human.current.GetComponentInChildren<Units>().transform.childCount);
        Commands.Run("key M");
        Assert.True(GameManager.paused && ReferenceKeeper.current.fullMap.gameObject.activeSelf);
    }
}
