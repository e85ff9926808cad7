using UnityEngine;
using Xunit;

public class PlayerTests : GameTest
{
    [Fact]
    public void Clock_RunsAndRollsTheDay()
    {
        // Time starts at 08:00 on day 1, and one unit of wait is 6 game minutes.
        Assert.StartsWith("08:00 - Day: 1", game.Screen());
        Assert.StartsWith("08:06 - Day: 1", game.Run("wait 1"));

        // From 23:59.4 a wait of 0.2 adds 1.2 minutes and lands on 00:00.6 of day 2. Setting
        // fatigueTime to 24 is what lets the fatigue day count move to 2 as well.
        Clock.clockTime     = 23.99f;
        Clock.fatigueTime   = 24;
        Assert.StartsWith("00:00 - Day: 2", game.Run("wait 0.2"));
        Assert.Equal(2, Clock.fatigueDay);
    }

    [Fact]
    public void Fatigue_GrowsFasterWhileMovingAndDrunk()
    {
        float before = Clock.fatigueTime;
        Run("wait 1");
        // The expected increase is 0.2 for waiting, 0.355 for moving and 0.61 after drinking, each
        // checked to three decimals.
        Assert.Equal(0.2f, Clock.fatigueTime - before, 3);

        before = Clock.fatigueTime;
        Run("move 1");
        Assert.Equal(0.355f, Clock.fatigueTime - before, 3);

        vitals.AddAlcohol(10);
        before = Clock.fatigueTime;
        Run("wait 1");
        Assert.Equal(0.61f, Clock.fatigueTime - before, 3);
        // Slider 5 must show the same fatigue value as Vitals.
        Assert.Equal(Vitals._fatigue, vitals.vitalSliders[5].value);
    }

    [Fact]
    public void Sleeping_MovesTheClockAndChangesTheVitals()
    {
        vitals.AddAlcohol(5);
        Clock.fatigueTime = 10;
        Run("look Bed", "press Interaction");
        // Sleeping from 08:00 with fatigue 10 wakes at 12:0x, four hours later. The vitals scale
        // with those four hours, so hunger ends near 4 / 2.6 ≈ 1.54.
        Assert.StartsWith("12:0", game.Run("wait 0.05"));
        Assert.InRange(Clock.fatigueTime, 6, 6.2f);
        Assert.Equal(2, Vitals._urine, 2);
        Assert.Equal(4 / 2.6f, Vitals._hunger, 2);
        Assert.Equal(4 / 2.45f, Vitals._thirst, 2);
        Assert.Equal(3, Vitals._alcohol, 2);

        // Sleep that starts at 22:00 crosses midnight and ends on day 2.
        Clock.clockTime = 22;
        Run("press Interaction");
        Assert.Matches("^02:0[0-9] - Day: 2", game.Run("wait 0.05"));
    }

    [Fact]
    public void Rested_OnlyInTheFrameFatigueComesDownToZero()
    {
        Clock.fatigueTime   = 3;
        Clock.fatigueDay    = 3;
        Run("look Bed", "press Interaction");
        // isRested holds for a single frame only. A second frame must clear it.
        Engine.Frame(Game.Step);
        Assert.True(Vitals.isRested);
        Assert.Equal(1, Clock.fatigueDay);
        Engine.Frame(Game.Step);
        Assert.False(Vitals.isRested);
    }

    [Fact]
    public void Gauges_StayWithinTheirSliders()
    {
        vitals.AddThirst(500);
        vitals.Eat(5);
        vitals.SpendMoney(50);
        // Each gauge is clamped to its slider range. Money starts at 20, so spending 50 stops at
        // 0.
        Assert.Equal(100, Vitals._thirst);
        Assert.Equal(0, Vitals._hunger);
        Assert.Equal(0, Vitals._money);
    }

    [Fact]
    public void Prompt_FollowsWhatThePlayerLooksAt()
    {
        Assert.Contains("prompt: 'BUY' Beer (background (100, 36))", game.Run("look Beer 1"));
        Assert.Contains("prompt: NPC (background (44, 36))", game.Run("look NPC"));
        Assert.DoesNotContain("prompt:", game.Run("look Floor"));
    }

    [Fact]
    public void Buying_SpendsMoneyAndTellsTheShop()
    {
        Drink beer = Item("Beer 1");
        Run("look Beer 1", "press Interaction");
        Assert.True(beer.isBought);
        Assert.True(Shop.productIsBought);
        // The starting 20 minus the beer's price leaves 17.
        Assert.Equal(17, Vitals._money);
        Assert.Contains("[sound] cashRegister", output.ToString());
    }

    [Fact]
    public void Buying_WithTooLittleMoney_ChangesNothing()
    {
        // This leaves 5, which is less than the vodka price, so the purchase must be refused.
        vitals.SpendMoney(15);
        Drink vodka = Item("Vodka 1");
        Run("look Vodka 1", "press Interaction");
        Assert.False(vodka.isBought);
        Assert.False(Shop.productIsBought);
        Assert.Equal(5, Vitals._money);
        Assert.DoesNotContain("cashRegister", output.ToString());
    }
}
