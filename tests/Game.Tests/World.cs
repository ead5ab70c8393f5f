using System;
using System.IO;
using UnityEngine;

/// <summary>Starts the game as the host does, with a fresh PlayerPrefs folder and a seeded Random.</summary>
public static class World
{
    static readonly string Root = Path.Combine(Path.GetTempPath(), "game-tests-" + Environment.ProcessId);

    static World()
    {
        AppDomain.CurrentDomain.ProcessExit += (s, e) => Directory.Delete(Root, true);
    }

    public static string NewSaveFolder()
    {
        string dir = Path.Combine(Root, Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        return dir;
    }

    /// <summary>A start of the program on the given save folder (a new one when null), with the game's statics as a new process has them.</summary>
    public static void Start(string saveFolder = null)
    {
        GameManager.paused = false;
        AbilityButton.choosingTarget = false;
        InvisibleWall.said = false;
        Weapons.guidedWeapon = Weapons.coolDownWeapon = 0;
        RTS.AIDetection.fullCollection.Clear();
        RTS.AIDetection.buildings.Clear();
        Environment.SetEnvironmentVariable("GAME_DATA_PATH", saveFolder ?? NewSaveFolder());
        Engine.Reset();
        UnityEngine.Random.InitState(7);
        Scenes.Register();
        Engine.LoadScene(0);
        Engine.Step();
    }

    /// <summary>The two left clicks of the title screen, with the sequence played between them.</summary>
    public static void PassTitle()
    {
        Commands.Run("leftclick");
        Engine.Run(30f);
        Commands.Run("leftclick");
        Engine.Run(25f);
    }
}
