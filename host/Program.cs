using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// The start: registers the scene builders, loads scene 0 and runs frames, taking the player's input
/// from standard input, one command a line (see README).
/// </summary>
public static class Program
{
    public static int Main(string[] args)
    {
        Start();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            line = line.Trim();
            if (line.Length == 0 || line.StartsWith("#"))
                continue;
            if (line == "quit")
                break;
            try
            {
                Console.WriteLine(Commands.Run(line));
            }
            catch (Exception e)
            {
                Console.WriteLine("error: " + e.Message);
            }
        }
        return 0;
    }

    /// <summary>What the program does first: the scene builders registered, then scene 0.</summary>
    public static void Start()
    {
        Scenes.Register();
        Engine.LoadScene(0);
        Engine.Step();
    }
}

/// <summary>The player's commands: each does what the host's input would do, then runs frames.</summary>
public static class Commands
{
    public static string Run(string line)
    {
        string[] w = line.Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
        string arg = w.Length > 1 ? w[1].Trim() : "";
        switch (w[0])
        {
            case "wait":
                Engine.Run(float.Parse(arg, CultureInfo.InvariantCulture));
                return "ok";
            case "step":
                for (int i = 0, n = arg == "" ? 1 : int.Parse(arg); i < n; i++)
                    Engine.Step();
                return "ok";
            case "click":
                return Click(arg);
            case "leftclick":
                Engine.MouseButton(0, true);
                Engine.Step();
                Engine.MouseButton(0, false);
                Engine.Step();
                return "ok";
            case "mousedown":
            case "mouseup":
                Engine.MouseButton(arg == "" ? 0 : int.Parse(arg), w[0] == "mousedown");
                Engine.Step();
                return "ok";
            case "mouse":
                float[] xy = arg.Split(' ').Select(s => float.Parse(s, CultureInfo.InvariantCulture)).ToArray();
                Engine.SetMouse(xy[0], xy[1]);
                Engine.Step();
                return "ok";
            case "key":
                Engine.PressKey(KeyOf(arg));
                Engine.Step();
                return "ok";
            case "keydown":
            case "keyup":
                Engine.HoldKey(KeyOf(arg), w[0] == "keydown");
                Engine.Step();
                return "ok";
            case "hover":
                var go = Engine.Objects.FirstOrDefault(g => g.name == arg && g.activeInHierarchy);
                if (go == null)
                    return "no active object named " + arg;
                HubScene.Pointer(go);
                Engine.Step();
                return "ok";
            case "screen":
                return Screen();
            case "buttons":
                return string.Join("\n", Buttons().Select(b => b.gameObject.name).Distinct()) + "\n--";
            case "level":
                return "scene " + Application.loadedLevel;
            default:
                return "unknown command: " + w[0];
        }
    }

    /// <summary>A key by its KeyCode name, or the key that the InputManager's Default configuration binds to a named input.</summary>
    static KeyCode KeyOf(string name)
    {
        KeyCode k;
        if (Enum.TryParse(name, true, out k))
            return k;
        var axis = TeamUtility.IO.InputManager.GetAxisConfiguration("Default", name);
        if (axis == null)
            throw new ArgumentException("no key or input named " + name);
        return axis.positive;
    }

    /// <summary>What the EventSystem does when the player clicks the button on the object NAME.</summary>
    static string Click(string name)
    {
        var button = Buttons().FirstOrDefault(b => b.gameObject.name == name);
        if (button == null)
            return "no active button named " + name;
        button.onClick.Invoke();
        Engine.Step();
        return "ok";
    }

    /// <summary>The buttons the player can click now: active, interactable, and under no CanvasGroup that is not.</summary>
    static System.Collections.Generic.IEnumerable<UnityEngine.UI.Button> Buttons()
    {
        return Engine.Objects.Where(g => g.activeInHierarchy).Select(g => g.GetComponent<UnityEngine.UI.Button>())
            .Where(b => b != null && b.enabled && b.interactable && Groups(b.transform).All(c => c.interactable));
    }

    static System.Collections.Generic.IEnumerable<CanvasGroup> Groups(Transform t)
    {
        for (; t != null; t = t.parent)
            if (t.GetComponent<CanvasGroup>() != null)
                yield return t.GetComponent<CanvasGroup>();
    }

    /// <summary>Every active UI Text: the only picture of the screen that this host gives.</summary>
    public static string Screen()
    {
        var lines = Engine.Objects.Where(g => g.activeInHierarchy)
            .Select(g => g.GetComponent<UnityEngine.UI.Text>())
            .Where(t => t != null && t.enabled && !string.IsNullOrEmpty(t.text))
            .Select(t => t.gameObject.name + ": " + t.text.Replace("\n", " | "));
        return string.Join("\n", lines) + "\n--";
    }
}
