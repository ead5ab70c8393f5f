using System;
using System.IO;
using UnityEngine;

/// <summary>Starts the game as the host does, with a fresh PlayerPrefs folder and a seeded Random.</summary>
public static class World
{
    public static string NewSaveFolder()
    {
        string dir = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        return dir;
    }

    /// <summary>A start of the program on the given save folder (a new one when null).</summary>
    public static void Start(string saveFolder = null)
    {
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
