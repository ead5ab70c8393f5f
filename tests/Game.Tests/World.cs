using System;
using System.IO;
using System.Linq;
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
        Program.Start();
    }

    /// <summary>The two left clicks of the title screen, with the sequence played between them.</summary>
    public static void PassTitle()
    {
        Commands.Run("leftclick");
        Engine.Run(30f);
        Commands.Run("leftclick");
        Engine.Run(25f);
    }

    /// <summary>The intro mission as a new player reaches it: the title's two clicks, then the load.</summary>
    public static void Intro()
    {
        Start();
        Commands.Run("leftclick");
        Engine.Run(30f);
        Commands.Run("leftclick");
        Leave(0);
    }

    /// <summary>A start on the folder, the title passed, what earlier play left (before), then the hub loaded.</summary>
    public static void Hub(Action<SPDatabase> before = null, string folder = null)
    {
        Start(folder);
        PassTitle();
        before?.Invoke(SPDatabase.current);
        Application.LoadLevel(1);
        Engine.Run(3f);
    }

    /// <summary>Frames until the scene that is loaded now has given way to the next.</summary>
    public static void Leave(int level)
    {
        for (int i = 0; i < 2000 && Application.loadedLevel == level; i++)
            Engine.Step();
    }

    /// <summary>Holds the movement keys toward a point until the commander is within reach of it.</summary>
    public static void DriveTo(Vector3 p, float within)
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

    /// <summary>A hit of the given ballistic damage from nowhere, the way every weapon delivers it.</summary>
    public static void Hit(WorldObject target, float ballistic)
    {
        var dmg = new float[18];
        dmg[0] = ballistic;
        target.TakeDamage(dmg, new bool[7], null);
    }

    public static ProductionBase Station(int i) { return Engine.Objects.First(g => g.name == "Station" + i).GetComponent<ProductionBase>(); }

    public static GameObject Find(string name) { return Engine.Objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy); }

    public static void Click(string name) { Xunit.Assert.Equal("ok", Commands.Run("click " + name)); }
}
