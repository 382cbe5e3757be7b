/*
 * Checks single rules of the demo's components, either by building objects directly or by starting
 * the scene through Play and driving it with typed commands. Play.Start resets the language flag
 * and the quit flag before each start, and the assembly turns off parallel test runs.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The rules and error paths that the jobs rest on.
/// </summary>
public class RuleTests
{
    [Fact]
    public void ScriptToggler_FirstMatchWins_OtherModesTakeTheDefault()
    {
        var normal = ScriptableObject.CreateInstance<ModusType>();
        var talk = ScriptableObject.CreateInstance<ModusType>();
        var toggler = new ScriptToggler { component = new GameObject().AddComponent<TalkClickHandler>(), defaultStatus = false };
        // Both entries name the normal mode with opposite states, and the test expects the first
        // entry (true) to apply.
        toggler.modi.Add(new ScriptToggler.Modus(normal, true));
        toggler.modi.Add(new ScriptToggler.Modus(normal, false));
        toggler.ChangeToModus(normal);
        Assert.True(toggler.component.enabled);
        // The talk mode has no entry, so the component takes defaultStatus, which is false.
        toggler.ChangeToModus(talk);
        Assert.False(toggler.component.enabled);
    }

    [Fact]
    public void TextHandler_DropsASecondSayWhileOneRuns()
    {
        Play.Game();
        Play.Do("click 312 756");
        // The click starts a line that prints "It does not answer."; this Say comes while it runs,
        // so the painting's text must not appear within the six-second wait.
        GameSettings.Instance.TextHandler.Say(Play.Find("Painting").GetComponent<RC_Text>().text);
        var said = Play.Do("wait 6");
        Assert.Contains("It does not answer.", said);
        Assert.DoesNotContain("An old painting of the sea.", said);
    }

    [Fact]
    public void Inventory_DoesNothingBeforeInit()
    {
        Play.Game();
        // This inventory was never initialised, so HideItem must leave the gear under ShownItems
        // and IsInInventory must report false.
        var inventory = ScriptableObject.CreateInstance<Inventory>();
        var gear = Play.Find("GearItem").GetComponent<InventoryItem>();
        inventory.HideItem(gear);
        Assert.Equal("ShownItems", gear.transform.parent.name);
        Assert.False(inventory.IsInInventory(gear));
    }

    [Fact]
    public void Locale_BothFilesLoad_UnknownKeywordsChangeNothing()
    {
        var name = ScriptableObject.CreateInstance<NameToShow>();
        name.keyword = "no such name";
        name.text = "kept";
        foreach (var language in new[] { SystemLanguage.English, SystemLanguage.German })
        {
            // A non-empty painting name for each language shows that each language's file loaded.
            Locale.SetCurrentLanguage(language);
            Assert.NotEqual(string.Empty, Locale.GetLocalizedName("painting"));
        }
        var line = Locale.GetLocalizedTextline("painting_talk_1");
        // German is still current after the loop, so the line and its three timings come from the
        // German file.
        Assert.Equal(("Hallo, Gemälde.", 0.5f, 2f, 0f), (line.text, line.textDelayBefore, line.showTextForSeconds, line.textDelayAfter));
        Assert.Equal(string.Empty, Locale.GetLocalizedName("no such name"));
        Assert.Null(Locale.GetLocalizedTextline("no such line"));
        Assert.Equal("kept", name.text);
        Object.Destroy(name);
    }

    [Fact]
    public void LocaleStarter_IgnoresChangesBeforeTheStartLanguage_AndKeepsTheChoiceOnRestart()
    {
        Play.Start();
        // German is chosen before the restart, and the painting's shown name must still be German
        // afterwards.
        Play.Do("button german", "button restart");
        Assert.Equal("Gemälde", Play.Find("Painting").GetComponent<CursorChanger>().NameToShow.text);
        Locale.languageHasBeenSet = false;
        // With the flag cleared, picking English must still leave the German name in place.
        Play.Do("button english");
        Assert.Equal("Gemälde", Locale.GetLocalizedName("painting"));
    }

    [Fact]
    public void Respawn_DoesNothingWhileAConditionFails()
    {
        Play.Game();
        Play.Do("click 1446 918");
        Assert.DoesNotContain(" is Respawned!", Play.Do("wait 11"));
        Assert.False(Play.Find("Apple1").activeSelf);
        Assert.False(Play.Find("Apple2").activeSelf);
    }

    [Fact]
    public void HoldClickHandler_KeepsHoldingOnEmptySpace()
    {
        Play.Game();
        Play.Do("click 474 108", "click 960 540");
        Assert.Equal("Holding", Play.Mode);
    }

    [Fact]
    public void LineOfSight_FailsWhenTheWayLeavesTheWalkableArea()
    {
        Play.Game();
        var floor = Play.Find("Floor").GetComponent<Collider2D>();
        // Staying at the same height keeps the way inside the floor; rising to a height of 3 takes
        // it outside.
        Assert.True(CollisionTest.LineOfSightInWalkableArea(new Vector3(-5, -1.5f, 0), new Vector3(5, -1.5f, 0), floor));
        Assert.False(CollisionTest.LineOfSightInWalkableArea(new Vector3(-5, -1.5f, 0), new Vector3(5, 3, 0), floor));
    }
}
