/*
 * Drives the whole demo game through the Play helper. Each test starts it with Play.Game(), or
 * with Play.Start() for the opening menu. It then feeds Play.Do text commands such as move, click,
 * rclick, wait, key, press, release and button, and checks the scene through Play.Find, Play.Mode,
 * Play.Labels, Play.Cursor and the GUI.drawn list. Play.Do, Play.Game and Play.Printed return what
 * was printed, so messages, sounds and console lines are checked with Assert.Contains. Each test
 * repeats the commands that lead up to its situation, such as taking the key before using it,
 * instead of relying on another test.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// One test for each job of the game, through the demo scene that the program starts. Screen
/// pixels: room 1 painting 312 756, key 636 756, switch 960 756, chest 1284 756, door 1716 540,
/// rock 960 378; room 2 door 204 540, machine 636 756, socket 960 756, window 1284 756; the
/// inventory bar key 312 108, gear 474 108, rope 636 108, hook 798 108, grapple 960 108.
/// </summary>
public class JobTests
{
    [Fact]
    public void Job01_Hover()
    {
        Play.Game();
        Play.Do("move 312 756");
        Assert.Equal("Detail_Look", Play.Cursor.image.name);
        Assert.Equal(new[] { "Painting" }, Play.Labels);
        Play.Do("move 960 540");
        Assert.Equal("Standard", Play.Cursor.image.name);
        Assert.Empty(Play.Labels);
        Play.Do("move 1716 540");
        Assert.Equal("Doorway_Right", Play.Cursor.image.name);
        // The cursor image's rect starts 16 pixels left of the pointer, so its x is 1716 - 16 =
        // 1700.
        Assert.Equal(1716 - 16, Play.Cursor.rect.x);
        // Once the doorway has moved the view to room 2, the same screen point lies on the window,
        // whose label reads ???.
        Play.Do("click 1716 540", "move 1284 756");
        Assert.Equal(new[] { "???" }, Play.Labels);
    }

    [Fact]
    public void Job02_Look()
    {
        Play.Game();
        Play.Do("rclick 312 756");
        Assert.Equal("Talk", Play.Mode);
        // The right click looks at the painting. Its description is printed and the talk is over
        // within the three seconds waited.
        Assert.Contains("An old painting of the sea.", Play.Do("wait 3"));
        Assert.Equal("Normal", Play.Mode);
    }

    [Fact]
    public void Job03_Talk()
    {
        Play.Game();
        // A left click speaks to the painting. After 0.3 s the game is already in Talk mode and
        // the hover label is gone.
        Play.Do("click 312 756", "wait 0.3");
        Assert.Equal("Talk", Play.Mode);
        Assert.Empty(Play.Labels);
        Play.Do("wait 0.7");
        // At one second the spoken line is the last thing drawn. Its rect starts at x 960 and 216
        // pixels from the top, since Drawn rects are in GUI space.
        var line = GUI.drawn.Last();
        Assert.Equal(("Hello, painting.", 960f, 216f), (line.text, line.rect.x, line.rect.y));
        // Any click moves the talk on. 1.6 s later the answer is the only label, and 1.5 s after
        // that the talk has ended with no label left.
        Play.Do("click 960 540", "wait 1.6");
        Assert.Equal(new[] { "It does not answer." }, Play.Labels);
        Play.Do("wait 1.5");
        Assert.Equal("Normal", Play.Mode);
        Assert.Empty(Play.Labels);
    }

    [Fact]
    public void Job04_PickUp()
    {
        Play.Game();
        Assert.False(Play.InInventory("KeyItem"));
        // After hovering, clicking the key hides the room's Key object, adds KeyItem and leaves no
        // label behind.
        Play.Do("move 636 756", "click 636 756");
        Assert.False(Play.Find("Key").activeSelf);
        Assert.True(Play.InInventory("KeyItem"));
        Assert.Empty(Play.Labels);
    }

    [Fact]
    public void Job05_Doorway()
    {
        Play.Game();
        // The doorway moves the camera 20 units to the right, into room 2. Room 2's own doorway
        // returns it to x 0, with z staying at -10.
        Play.Do("click 1716 540");
        Assert.Equal(new Vector3(20, 0, -10), Camera.main.transform.position);
        Play.Do("click 204 540");
        Assert.Equal(new Vector3(0, 0, -10), Camera.main.transform.position);
    }

    [Fact]
    public void Job06_Toggle()
    {
        Play.Game();
        Play.Do("click 960 756");
        Assert.True(Play.Find("Lamp").activeSelf);
        Assert.False(Play.Find("Darkness").activeSelf);
    }

    [Fact]
    public void Job07_Unlock()
    {
        Play.Game();
        Assert.False(Play.Find("ChestOpen").activeSelf);
        Assert.True(Play.Find("ChestClosed").activeSelf);
        // A right click on the chest unlocks it: the closed and open objects swap and its
        // RC_Unlock ends disabled.
        Play.Do("rclick 1284 756");
        Assert.True(Play.Find("ChestOpen").activeSelf);
        Assert.False(Play.Find("ChestClosed").activeSelf);
        Assert.False(Play.Find("Chest").GetComponent<RC_Unlock>().enabled);
    }

    [Fact]
    public void Job08_TakeAnItem()
    {
        Play.Game();
        // Picking the key up and clicking its slot at 312 108 puts it in the hand, giving Holding
        // mode and the Holding cursor.
        Play.Do("click 636 756", "click 312 108");
        Assert.Equal("Holding", Play.Mode);
        Assert.Equal("Holding", Play.Cursor.image.name);
        // The held item is the last image drawn, 32 by 32 pixels.
        var item = GUI.drawn.Last(d => d.image != null).image;
        Assert.Equal((32, 32), (item.width, item.height));
        // A sprite cut from the second 32-pixel row of a 32 by 128 texture must give a texture of
        // just its rect, 32 by 32, not the whole sheet.
        var row = ImageHelper.textureFromSprite(Sprite.Create(new Texture2D(32, 128), new Rect(0, 32, 32, 32), new Vector2(0.5f, 0.5f), 32));
        Assert.Equal((32, 32), (row.width, row.height));
        Play.Do("rclick 960 540");
        Assert.Equal("Normal", Play.Mode);
    }

    [Fact]
    public void Job09_UseWithRoomObject()
    {
        Play.Game();
        // Takes the key, goes to room 2, takes the key into the hand and uses it on the machine at
        // 636 756. This starts the machine and drops back to Normal mode.
        Play.Do("click 636 756", "click 1716 540", "click 312 108", "click 636 756");
        Assert.True(Play.Find("MachineOn").activeSelf);
        Assert.False(Play.Find("MachineOff").activeSelf);
        Assert.Equal("Normal", Play.Mode);
        Assert.Contains("The key fits. The machine starts.", Play.Do("wait 0.1"));
    }

    [Fact]
    public void Job10_PlaceInRoom()
    {
        Play.Game();
        // In room 2 the gear from slot 474 108 goes into the socket. The placed gear appears, the
        // empty socket hides and the gear leaves the inventory.
        Play.Do("click 1716 540", "click 474 108", "click 960 756");
        Assert.True(Play.Find("GearPlaced").activeSelf);
        Assert.False(Play.Find("Socket").activeSelf);
        Assert.False(Play.InInventory("GearItem"));
        Assert.Equal("Normal", Play.Mode);
    }

    [Theory]
    [InlineData("click 636 108", "click 798 108")]
    [InlineData("click 798 108", "click 636 108")]
    public void Job11_Combine(string first, string second)
    {
        Play.Game();
        // Clicking the rope and hook slots in either order must yield the grapple, with both parts
        // removed.
        Play.Do(first, second);
        Assert.False(Play.InInventory("RopeItem"));
        Assert.False(Play.InInventory("HookItem"));
        Assert.True(Play.InInventory("GrappleItem"));
        Assert.Contains("Rope and hook make a grapple.", Play.Do("wait 0.1"));
        // Play.Printed runs React directly and returns its output. With the grapple already made,
        // the rope's combiner prints Item schon im Inventar.
        Assert.Contains("Item schon im Inventar", Play.Printed(Play.Find("RopeItem").GetComponent<CR_CombineToNewActive>().React));
    }

    [Fact]
    public void Job12_NoMatch()
    {
        Play.Game();
        // Holding the gear and clicking the painting falls through to the Manager's DR_Nothing.
        // Its name prints as Manager (DR_Nothing) through Object.ToString, which gives the game
        // object's name and then the type.
        Assert.Contains("Manager (DR_Nothing): Ich tue nichts", Play.Do("click 474 108", "click 312 756"));
        // Dropping the gear, then holding the key and clicking the gear slot gives the generic
        // no-match line.
        Assert.Contains("That does not work.", Play.Do("rclick 960 540", "click 636 756", "click 312 108", "click 474 108", "wait 0.1"));
        // After three seconds for that line, using the key on room 2's window gives a line naming
        // both.
        Assert.Contains("The key does not open the window.", Play.Do("wait 3", "click 1716 540", "click 312 108", "click 1284 756", "wait 0.1"));
    }

    [Fact]
    public void Job13_Modes()
    {
        Play.Game();
        var manager = Play.Find("Manager");
        Assert.True(manager.GetComponent<NormalClickHandler>().enabled);
        Assert.False(manager.GetComponent<HoldClickHandler>().enabled);
        // Taking an item swaps the Manager's normal click handler for the hold handler.
        Play.Do("click 474 108");
        Assert.False(manager.GetComponent<NormalClickHandler>().enabled);
        Assert.True(manager.GetComponent<HoldClickHandler>().enabled);
        Play.Do("rclick 960 540", "move 312 756");
        Assert.Equal(new[] { "Painting" }, Play.Labels);
        // F1 opens help. This disables both the normal and the talk handlers, resets the cursor
        // and keeps hover labels off, even after the mouse crosses the painting.
        Play.Do("key F1");
        Assert.False(manager.GetComponent<NormalClickHandler>().enabled);
        Assert.False(manager.GetComponent<TalkClickHandler>().enabled);
        Assert.Equal("Standard", Play.Cursor.image.name);
        Assert.Empty(Play.Labels);
        Play.Do("move 960 540", "move 312 756");
        Assert.Empty(Play.Labels);
    }

    [Fact]
    public void Job14_Highlight()
    {
        Play.Game();
        // While Space is held, each CursorChanger on an active object gets one Highlighter clone.
        // FindObjectsOfType counts only components on active objects, so both counts cover the
        // same set.
        Play.Do("press Space");
        var shown = Object.FindObjectsOfType<SpriteRenderer>().Count(s => s.name == "Highlighter(Clone)");
        Assert.Equal(Object.FindObjectsOfType<CursorChanger>().Length, shown);
        Play.Do("release Space");
        // Releasing Space must leave no clone that is still found as an active SpriteRenderer.
        Assert.DoesNotContain(Object.FindObjectsOfType<SpriteRenderer>(), s => s.name == "Highlighter(Clone)");
    }

    [Fact]
    public void Job15_InventoryToggle()
    {
        Play.Game();
        Play.Do("key I");
        Assert.False(Play.Find("InventoryBar").activeSelf);
        Play.Do("key I");
        Assert.True(Play.Find("InventoryBar").activeSelf);
    }

    [Fact]
    public void Job16_Language()
    {
        // Play.Start begins at the language menu, so the texts can be switched before the game is
        // entered.
        Play.Start();
        var painting = Play.Find("Painting");
        var menu = Play.Find("LanguageText").GetComponent<UnityEngine.UI.Text>();
        Assert.Equal("Painting", painting.GetComponent<CursorChanger>().NameToShow.text);
        Assert.Equal("Choose a language:\nEnglish or German", menu.text);
        // Choosing German rewrites the hover name, the look text and the menu text itself.
        // Choosing English then switches the look text back.
        Play.Do("button german");
        Assert.Equal("Gemälde", painting.GetComponent<CursorChanger>().NameToShow.text);
        Assert.Equal("Ein altes Gemälde vom Meer.", painting.GetComponent<RC_Text>().text.textlines[0].text);
        Assert.StartsWith("Wähle eine Sprache:\n", menu.text);
        Play.Do("button english");
        Assert.Equal("An old painting of the sea.", painting.GetComponent<RC_Text>().text.textlines[0].text);
    }

    [Fact]
    public void Job17_MenuCameras()
    {
        Play.Start();
        Assert.True(Play.Find("LanguageCam").activeSelf);
        // The game opens on the language camera in Help mode. The intro and language buttons swap
        // the two menu cameras, and the game button leaves the menu in Normal mode.
        Assert.Equal("Help", Play.Mode);
        Play.Do("button intro");
        Assert.True(Play.Find("IntroCam").activeSelf);
        Assert.False(Play.Find("LanguageCam").activeSelf);
        Play.Do("button language");
        Assert.True(Play.Find("LanguageCam").activeSelf);
        Assert.False(Play.Find("IntroCam").activeSelf);
        Play.Do("button game");
        Assert.False(Play.Find("LanguageCam").activeSelf);
        Assert.Equal("Normal", Play.Mode);
    }

    [Fact]
    public void Job18_Help()
    {
        Play.Game();
        // F1 toggles the help camera together with Help mode, and the help button opens it as
        // well.
        Play.Do("key F1");
        Assert.True(Play.Find("HelpCam").activeSelf);
        Assert.Equal("Help", Play.Mode);
        Play.Do("key F1");
        Assert.False(Play.Find("HelpCam").activeSelf);
        Assert.Equal("Normal", Play.Mode);
        Play.Do("button help");
        Assert.True(Play.Find("HelpCam").activeSelf);
    }

    [Fact]
    public void Job19_Win()
    {
        Play.Game();
        // Starting the machine alone does not end the game.
        Play.Do("click 636 756", "click 1716 540", "click 312 108", "click 636 756");
        Assert.False(Play.Find("EndCam").activeSelf);
        // Placing the gear as well shows the end camera, and the game is left in Help mode.
        Play.Do("click 474 108", "click 960 756", "wait 0.1");
        Assert.True(Play.Find("EndCam").activeSelf);
        Assert.Equal("Help", Play.Mode);
    }

    [Fact]
    public void Job20_Restart()
    {
        Play.Game();
        // F9 restarts from the lamp-on state: the lamp is off again and the language menu is back,
        // in Help mode.
        Play.Do("click 960 756", "key F9");
        Assert.False(Play.Find("Lamp").activeSelf);
        Assert.True(Play.Find("LanguageCam").activeSelf);
        Assert.Equal("Help", Play.Mode);
        // The restart button must do the same without printing Component is null. Afterwards
        // exactly one DontDestroyOnLoad exists, and FindObjectsOfTypeAll also counts inactive
        // ones, so a second kept copy would fail the check.
        Assert.DoesNotContain("Component is null", Play.Do("button game", "click 960 756", "button restart"));
        Assert.False(Play.Find("Lamp").activeSelf);
        Assert.Single(Resources.FindObjectsOfTypeAll<DontDestroyOnLoad>());
    }

    [Fact]
    public void Job21_Quit()
    {
        var input = System.Console.In;
        // Program.Main reads its commands from standard input, so the test feeds it three lines
        // and puts the real reader back in finally.
        System.Console.SetIn(new StringReader("button game\nbutton quit\nclick 960 756\n"));
        try
        {
            var printed = Play.Printed(Program.Main);
            Assert.Contains("Quit Game", printed);
            // The click after quit is never echoed, so no input after quit is read.
            Assert.DoesNotContain("> click", printed);
        }
        finally { System.Console.SetIn(input); }
    }

    [Fact]
    public void Job22_Respawn()
    {
        Play.Game();
        // With the lamp on, the click at 1446 918 makes Apple1 inactive. Within five seconds a
        // respawn message is printed and exactly one of the two apples is active.
        Play.Do("click 960 756", "click 1446 918");
        Assert.False(Play.Find("Apple1").activeSelf);
        Assert.Contains(" is Respawned!", Play.Do("wait 5"));
        Assert.Single(new[] { "Apple1", "Apple2" }, name => Play.Find(name).activeSelf);
    }

    [Fact]
    public void Job23_RoomFit()
    {
        Play.Game();
        var room1 = Play.Find("Room1Background").transform.localScale;
        var room2 = Play.Find("Room2Background").transform.localScale;
        // Scales are compared to three decimals because they are floats. Room 1 is scaled equally
        // on both axes, room 2 by 2.222 across and 1.667 up.
        Assert.Equal((1.778, 1.778), (System.Math.Round(room1.x, 3), System.Math.Round(room1.y, 3)));
        Assert.Equal((2.222, 1.667), (System.Math.Round(room2.x, 3), System.Math.Round(room2.y, 3)));
    }

    [Fact]
    public void Job24_StartSetUp()
    {
        Play.Game();
        Assert.Equal(new Vector3(-5, -1.5f, 0), Play.Find("Player").transform.position);
        Assert.False(Play.Find("Lamp").activeSelf);
    }

    [Fact]
    public void Job25_ClickSounds()
    {
        Play.Game();
        // Each click prints its sound through AudioSource.PlayOneShot, which writes Sound:
        // followed by the clip name.
        Assert.Contains("Sound: click_left", Play.Do("click 960 540"));
        Assert.Contains("Sound: click_right", Play.Do("rclick 960 540"));
    }

    [Fact]
    public void Job26_LineOfSight()
    {
        // The line-of-sight message printed at start differs from the one printed after clicking
        // the rock at 960 378.
        Assert.Contains("Können sich NICHT sehen", Play.Game());
        Assert.Contains("Sie können sich sehen", Play.Do("click 960 378", "wait 0.1"));
    }

    [Fact]
    public void Job27_GeometryHelpers()
    {
        Assert.Equal(new Vector2(1.5f, 1.5f), Polygon.CreatePolygon().Center);
        Play.Game();
        var area = Play.Find("Floor").GetComponent<WalkableArea>();
        Assert.Equal((Color.cyan, Color.red), (area.walkableAreaColors.line, area.blockedAreaColors.line));
        // InsertAtIndex puts x before the element at index 1. Index 2, equal to the length,
        // appends, and DeleteAtIndex at 1 undoes the first insert.
        var inserted = ArrayHelper.InsertAtIndex(new[] { "a", "b" }, "x", 1);
        Assert.Equal(new[] { "a", "x", "b" }, inserted);
        Assert.Equal(new[] { "a", "b" }, ArrayHelper.DeleteAtIndex(inserted, 1));
        Assert.Equal(new[] { "a", "b", "x" }, ArrayHelper.InsertAtIndex(new[] { "a", "b" }, "x", 2));
        // The 2D conversion drops z and the third point, which repeats the first, leaving two
        // points.
        var flat = VectorHelper.TurnInto2DVectorArray(new[] { new Vector3(1, 2, 3), new Vector3(4, 5, 6), new Vector3(1, 2, 3) });
        Assert.Equal(new[] { new Vector2(1, 2), new Vector2(4, 5) }, flat);
        // Turning them back with z 7 and true yields three points, the last equal to the first, so
        // the outline is closed.
        var closed = VectorHelper.TurnInto3DVetorArray(flat, 7, true);
        Assert.Equal((3, 7f, new Vector2(1, 2)), (closed.Length, closed[1].z, (Vector2)closed[2]));
        Assert.Equal(7f, closed[2].z);
    }
}
