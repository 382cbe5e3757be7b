using System;
using System.IO;
using System.Linq;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the demo scene afresh, as the program does, and drives it with the program's typed
/// commands; each call returns what was printed.
/// </summary>
static class Play
{
    public static string Start()
    {
        Locale.languageHasBeenSet = false;
        Host.quit = false;
        return Printed(DemoScene.Start);
    }

    /// <summary>Starts and leaves the language menu for the game.</summary>
    public static string Game() => Start() + Do("button game");

    public static string Do(params string[] commands) => Printed(() =>
    {
        foreach (var command in commands) Host.Execute(command);
    });

    public static string Printed(Action action)
    {
        var console = Console.Out;
        var printed = new StringWriter();
        Console.SetOut(printed);
        try { action(); }
        finally { Console.SetOut(console); }
        return printed.ToString();
    }

    public static GameObject Find(string name) => Resources.FindObjectsOfTypeAll<GameObject>().First(g => g.name == name);

    public static string Mode => GameSettings.Instance.CurrentModus.name;

    public static string[] Labels => GUI.drawn.Where(d => d.image == null).Select(d => d.text).Distinct().ToArray();

    public static Drawn Cursor => GUI.drawn.First(d => d.image != null);

    public static bool InInventory(string item) => GameSettings.Instance.Inventory.IsInInventory(Find(item).GetComponent<InventoryItem>());
}
