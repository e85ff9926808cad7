/*
 * Drives a running scene through text commands, then checks the text each command returns, the
 * shared `output` log and the live objects. `Run` issues commands whose returned text is not
 * checked, while `game.Run` returns text for assertions. `LibraryTests` exercise two helper
 * classes directly, without the scene.
 */
using System.Reflection;
using NorreFen.Helper;
using UnityEngine;
using Xunit;

public class WorldTests : GameTest
{
    [Fact]
    public void Quest_IsGivenFollowedAndCompleted()
    {
        Run("look Quest Giver", "press Interaction");
        // The short wait gives the quest text time to update before it is read.
        Assert.Contains("quest: Beer run [#FFEB04] - Buy 2 beers [#00FF00]", game.Run("wait 0.05"));

        Run("look Vodka 1", "press Interaction", "look Beer 1", "press Interaction");
        // Vodka plus one beer does not finish the quest, so the vodka does not count toward the
        // two beers.
        Assert.False(QuestGiver.IsCompleted());
        Run("look Beer 2", "press Interaction");
        Assert.True(QuestGiver.IsCompleted());
        Assert.Contains("quest: Beer run [#00FF00]", game.Run("wait 0.05"));
        Assert.Contains("[sound] taskCompleted", output.ToString());
    }

    [Fact]
    public void LabelledObjects_ShowTheirTypeAndLogInteraction()
    {
        Assert.Contains("label: Beer", game.Run("look Drinks"));
        Run("press Interaction");
        Assert.Contains("label: Sandwich", game.Run("look Foods"));
        Run("press Interaction");
        Assert.Contains("label: Trader", game.Run("look NPCs"));
        Run("press Interaction");
        // Removing `\r` keeps the match working whichever line endings the log uses. The order of
        // the lines matches the order of interactions.
        Assert.Contains("Interacting with: Beer\nInteracting with: Sandwich\nInteracting with: Trader", output.ToString().Replace("\r", ""));
        Assert.DoesNotContain("label:", game.Run("look Floor"));
    }

    [Fact]
    public void Grill_LogsEachStepWhileTheSausageIsOnIt()
    {
        Run("look Sausage", "press Action", "look Grill", "move 0.6", "look Grill", "press Action", "wait 0.5");
        // Splitting on the marker gives one more piece than there are occurrences, so subtracting
        // the earlier count leaves only the new log lines.
        int before = output.ToString().Split("Sausage\n").Length;
        Run("wait 0.5");
        Assert.Equal(10, output.ToString().Split("Sausage\n").Length - before);
    }

    [Fact]
    public void Sounds_PlayOnTheirOwnSources_AndTheDrinkLoopsUntilStopped()
    {
        var sfx = Find<SFX_Storage>("SFX");
        SFX_Storage.drinkSFX();
        SFX_Storage.bottleHitGroundSFX();
        SFX_Storage.emptyBottleHitGroundSFX();
        // Each bottle sound keeps its clip on its own source, so playing the second does not
        // replace the first.
        Assert.Same(sfx.bottleHitGround_SFX, sfx.bottleAS1.clip);
        Assert.Same(sfx.emptyBottleHitGround_SFX, sfx.bottleAS2.clip);
        Assert.True(sfx.drinkAS.isPlaying);
        SFX_Storage.StopAudioSourceLoop();
        Assert.False(sfx.drinkAS.isPlaying);

        SFX_Storage.drinkSFX();
        // `StopAudioSource` also halts the drink loop.
        SFX_Storage.StopAudioSource();
        Assert.False(sfx.drinkAS.isPlaying);
        Assert.Contains("[sound] drink (loop)\n[sound] bottleHitGround\n[sound] emptyBottleHitGround", output.ToString().Replace("\r", ""));
    }

    [Fact]
    public void RandomGenerator_PicksOneOfItsNamesOnlyAfterItsTimeout()
    {
        // The field is private, so reflection is needed to plant and read a known value.
        FieldInfo name = typeof(RandomGenerator).GetField("m_objectName", BindingFlags.Instance | BindingFlags.NonPublic);
        var generator = Find<RandomGenerator>("RandomGenerator");
        name.SetValue(generator, "kept");
        Run("wait 0.1");
        // After 0.1 s the planted value survives; by 0.2 s it has been replaced.
        Assert.Equal("kept", name.GetValue(generator));
        Run("wait 0.1");
        Assert.Contains(name.GetValue(generator), new[] { "Piss Light 5%", "Piss Strong 9%", "Piss Vodka 66%" });
    }

    [Fact]
    public void Decoration_TurnsInPlace()
    {
        Transform decoration = GameObject.Find("Decoration").transform;
        Run("wait 1");
        // A `w` of 1 is the identity rotation, so any other value means the object turned. Its
        // height stays 3.
        Assert.NotEqual(1, decoration.rotation.w, 3);
        Assert.Equal(3, decoration.position.y, 3);
    }

    [Fact]
    public void SceneSwitcher_WrapsAtBothEnds()
    {
        // Stepping back from the start lands on Street, and stepping forward again returns to
        // Home.
        Assert.EndsWith("scene: Street", game.Run("scene -1"));
        Assert.EndsWith("scene: Home", game.Run("scene 1"));
    }
}

public class LibraryTests
{
    [Fact]
    public void PlayerPrefsBool_StoresAndReadsWithADefault()
    {
        PlayerPrefsBool.SetBool("sound", true);
        Assert.True(PlayerPrefsBool.GetBool("sound"));
        // A missing key returns the supplied default, or false when none is given.
        Assert.True(PlayerPrefsBool.GetBool("missing", true));
        Assert.False(PlayerPrefsBool.GetBool("missing"));
    }

    [Fact]
    public void ColorHelper_ParsesHexAndWrapsText()
    {
        Color color = ColorHelper.HexStrToColor("#FF800080");
        // Two hex digits per channel in RGBA order, so 80 becomes 128/255.
        Assert.Equal(new[] { 1f, 128 / 255f, 0f, 128 / 255f }, new[] { color.r, color.g, color.b, color.a });
        // An empty string falls back to the given default.
        Assert.Equal(Color.green, ColorHelper.HexStrToColor("", Color.green));
        Assert.Equal("<color=#00FF00>go</color>", ColorHelper.ColorText("go", Color.green));
    }
}
