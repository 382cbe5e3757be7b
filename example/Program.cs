// The start: plays the host's part that Unity would play. Loads the demo scene, then runs frames
// with the mouse and keys typed on standard input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;

public static class Program
{
    public static void Main()
    {
        DemoScene.Start();
        Host.Look();
        Host.Show();
        string line;
        while (!Host.quit && (line = Console.ReadLine()) != null)
        {
            Console.WriteLine("> " + line);
            Host.Execute(line);
        }
    }
}

public static class Host
{
    public const float FrameSeconds = 0.05f;
    public static bool quit;

    static Host()
    {
        Application.quitting += () => quit = true;
    }

    /// <summary>What a Unity UI Button would call.</summary>
    static readonly Dictionary<string, Action> buttons = new Dictionary<string, Action>
    {
        ["english"] = () => Object.FindObjectOfType<LocaleStarter>().ChangeLanguageEnglish(),
        ["german"] = () => Object.FindObjectOfType<LocaleStarter>().ChangeLanguageGerman(),
        ["intro"] = () => Object.FindObjectOfType<CameraSwitcher>().GoToIntro(),
        ["language"] = () => Object.FindObjectOfType<CameraSwitcher>().GoToLanguageSettings(),
        ["game"] = () => Object.FindObjectOfType<CameraSwitcher>().GoToGame(),
        ["help"] = () => Object.FindObjectOfType<HelpCam>().Toggle(),
        ["restart"] = () => Object.FindObjectOfType<RestartGame>().Restart(),
        ["quit"] = () => Object.FindObjectOfType<QuitGame>().Quit(),
    };

    public static void Execute(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        switch (words.FirstOrDefault())
        {
            case "click":
            case "rclick":
                Input.mousePosition = new Vector3(Number(words[1]), Number(words[2]), 0);
                Engine.Frame(FrameSeconds);
                Input.PressMouseButton(words[0] == "click" ? 0 : 1);
                break;
            case "move":
                Input.mousePosition = new Vector3(Number(words[1]), Number(words[2]), 0);
                break;
            case "key":
                Input.PressKey(Key(words[1]));
                Engine.Frame(FrameSeconds);
                Input.ReleaseKey(Key(words[1]));
                break;
            case "press":
                Input.PressKey(Key(words[1]));
                break;
            case "release":
                Input.ReleaseKey(Key(words[1]));
                break;
            case "wait":
                for (var left = Number(words[1]); left > FrameSeconds / 2; left -= FrameSeconds)
                    Engine.Frame(FrameSeconds);
                break;
            case "button":
                buttons[words[1]]();
                break;
            case "look":
                Look();
                return;
            case "quit":
                quit = true;
                return;
            case null:
                return;
            default:
                Console.WriteLine("Unknown command: " + line);
                return;
        }
        Engine.Frame(FrameSeconds);
        Show();
    }

    static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);
    static KeyCode Key(string word) => Enum.Parse<KeyCode>(word, true);

    /// <summary>What OnGUI drew in the last frame (each image and text once), and the mode.</summary>
    public static void Show()
    {
        foreach (var drawn in GUI.drawn.GroupBy(d => d.image != null ? (object)d.image : d.text).Select(g => g.Last()))
            Console.WriteLine("  drew " + drawn);
        Console.WriteLine("  mode: " + GameSettings.Instance.CurrentModus.name);
    }

    /// <summary>The active cameras, and each active object with a collider or sprite on screen, with the pixel to click it.</summary>
    public static void Look()
    {
        foreach (var cam in Object.FindObjectsOfType<Camera>())
            Console.WriteLine("  camera " + cam.name + " at " + cam.transform.position);
        var main = Camera.main;
        foreach (var go in Resources.FindObjectsOfTypeAll<GameObject>())
        {
            if (!go.activeInHierarchy || (go.GetComponent<Collider2D>() == null && go.GetComponent<SpriteRenderer>() == null)) continue;
            var p = main.WorldToScreenPoint(go.transform.position);
            if (p.x >= 0 && p.x <= Screen.width && p.y >= 0 && p.y <= Screen.height)
                Console.WriteLine("  " + go.name + " at " + Mathf.RoundToInt(p.x) + " " + Mathf.RoundToInt(p.y));
        }
    }
}
