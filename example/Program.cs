// The start: plays the host's part that Unity would play. Loads the demo scene, then runs frames
// with the mouse and keys typed on standard input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static class Program
{
    /// <summary>
    /// Start leaves one frame run. Look and Show print the scene, then input is read until quit is
    /// set or input ends.
    /// </summary>
    public static void Main()
    {
        DemoScene.Start();
        Host.Look();
        Host.Show();
        string line;
        while (!Host.quit && (line = Console.ReadLine()) != null)
        {
            // Each command is echoed so its output follows it in the transcript.
            Console.WriteLine("> " + line);
            Host.Execute(line);
        }
    }
}

public static class Host
{
    /// <summary>
    /// At 0.05 seconds, one second of game time is 20 frames.
    /// </summary>
    public const float FrameSeconds = 0.05f;
    public static bool quit;

    /// <summary>
    /// FrameSeconds is a constant and does not run this constructor. The handler is attached at the
    /// first Host.Look, before any command runs.
    /// </summary>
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
        // On an empty or blank line FirstOrDefault is null, which matches the null case and runs
        // no frame.
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        switch (words.FirstOrDefault())
        {
            case "click":
            case "rclick":
                // The frame before the press updates hover for the new position. The press is then
                // seen in the closing frame and cleared by Input.EndFrame.
                if (Number(words, 1) is not float x || Number(words, 2) is not float y) goto default;
                Input.mousePosition = new Vector3(x, y, 0);
                Engine.Frame(FrameSeconds);
                Input.PressMouseButton(words[0] == "click" ? 0 : 1);
                break;
            case "move":
                if (Number(words, 1) is not float toX || Number(words, 2) is not float toY) goto default;
                Input.mousePosition = new Vector3(toX, toY, 0);
                break;
            case "key":
                // The press is seen as down in this frame and the release as up in the closing
                // frame.
                if (Key(words) is not KeyCode key) goto default;
                Input.PressKey(key);
                Engine.Frame(FrameSeconds);
                Input.ReleaseKey(key);
                break;
            case "press":
                if (Key(words) is not KeyCode pressed) goto default;
                Input.PressKey(pressed);
                break;
            case "release":
                if (Key(words) is not KeyCode released) goto default;
                Input.ReleaseKey(released);
                break;
            case "wait":
                if (Number(words, 1) is not float seconds) goto default;
                // Stopping at half a frame absorbs float error. "wait 1" runs 20 frames and "wait
                // 0.02" runs none, each plus the closing frame.
                for (var left = seconds; left > FrameSeconds / 2; left -= FrameSeconds)
                    Engine.Frame(FrameSeconds);
                break;
            case "button":
                if (words.Length < 2 || !buttons.TryGetValue(words[1], out var press)) goto default;
                press();
                break;
            case "look":
                Look();
                return;
            case "quit":
                quit = true;
                return;
            case null:
                return;
            // Unknown words, bad numbers and missing keys or buttons all land here and run no
            // frame.
            default:
                Console.WriteLine("Unknown command: " + line);
                return;
        }
        // Each command that acts ends with one frame, whose OnGUI output Show prints.
        Engine.Frame(FrameSeconds);
        Show();
    }

    /// <summary>The word at the index read as a number; null when it is missing or no number.</summary>
    static float? Number(string[] words, int index) =>
        index < words.Length && float.TryParse(words[index], NumberStyles.Float, CultureInfo.InvariantCulture, out var number) ? number : null;

    static KeyCode? Key(string[] words) =>
        words.Length > 1 && Enum.TryParse<KeyCode>(words[1], true, out var key) && Enum.IsDefined(key) ? key : null;

    /// <summary>What OnGUI drew in the last frame (each image and text once), and the mode.</summary>
    public static void Show()
    {
        // Draws are grouped by image, else by text, and only the last of each group is printed.
        foreach (var drawn in GUI.drawn.GroupBy(d => d.image != null ? (object)d.image : d.text).Select(g => g.Last()))
            Console.WriteLine("  drew " + drawn);
        Console.WriteLine("  mode: " + GameSettings.Instance.CurrentModus.name);
    }

    /// <summary>The active cameras and UI texts, and each active object with a collider or sprite on screen,
    /// with the pixel to click it and the sprite's size in pixels.</summary>
    public static void Look()
    {
        foreach (var cam in Object.FindObjectsOfType<Camera>())
            Console.WriteLine("  camera " + cam.name + " at " + cam.transform.position);
        foreach (var text in Object.FindObjectsOfType<Text>())
            Console.WriteLine("  " + text.name + ": \"" + text.text?.Replace("\n", "\\n") + "\"");
        var main = Camera.main;
        // With a screen height of 600 and orthographic size 5, this is 60 pixels per unit.
        var pixelsPerUnit = Screen.height / 2f / main.orthographicSize;
        // This also returns inactive objects, so the activeInHierarchy test filters them.
        foreach (var go in Resources.FindObjectsOfTypeAll<GameObject>())
        {
            var renderer = go.GetComponent<SpriteRenderer>();
            if (!go.activeInHierarchy || (go.GetComponent<Collider2D>() == null && renderer == null)) continue;
            var p = main.WorldToScreenPoint(go.transform.position);
            if (p.x < 0 || p.x > Screen.width || p.y < 0 || p.y > Screen.height) continue;
            // The player's 0.5 by 1 unit sprite at 60 pixels per unit prints as 30x60. Only
            // localScale is applied, not the parents' scales.
            var size = renderer == null || renderer.sprite == null ? "" : ", " + Mathf.RoundToInt(renderer.sprite.bounds.size.x * go.transform.localScale.x * pixelsPerUnit)
                + "x" + Mathf.RoundToInt(renderer.sprite.bounds.size.y * go.transform.localScale.y * pixelsPerUnit);
            Console.WriteLine("  " + go.name + " at " + Mathf.RoundToInt(p.x) + " " + Mathf.RoundToInt(p.y) + size);
        }
    }
}
