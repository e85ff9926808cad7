using UnityEngine;
using Xunit;

public class ItemTests : GameTest
{
    [Fact]
    public void Holding_ThenThrowingWithTheCharge()
    {
        Drink beer = BuyAndHold("Beer 1");
        Assert.Equal("HandPoint", beer.transform.parent.name);
        Assert.True(beer.rb.isKinematic);

        Run("look Door", "down Alt Action");
        // Two seconds is 40 frames; the charge line shows the slider rounded to a whole number.
        Assert.Contains("charge: 500", game.Run("wait 2"));
        Run("press Action");
        Assert.Null(beer.transform.parent);
        // Precision 0 compares the speed rounded to a whole number.
        Assert.Equal(10, beer.rb.velocity.magnitude, 0);
    }

    [Fact]
    public void Throwing_WithNoCharge_Drops()
    {
        Drink beer = BuyAndHold("Beer 1");
        Run("look Door", "down Alt Action", "wait 0.5", "up Alt Action");
        Assert.DoesNotContain("charge:", game.Run("press Action"));
        Assert.Null(beer.transform.parent);
        // With no charge the bottle drops with no horizontal speed.
        Assert.Equal(0, beer.rb.velocity.x + beer.rb.velocity.z, 3);
    }

    [Fact]
    public void Drinking_FeedsTheVitalsUntilTheBottleIsEmpty()
    {
        Drink beer = BuyAndHold("Beer 1");
        Run("press Interaction");
        Assert.True(Find<Animator>("Player").GetBool("isConsuming"));
        Run("wait 3");
        Assert.Equal(2 * 0.5f, Vitals._alcohol, 2);
        Assert.Equal(2 * 0.3f, Vitals._urine, 2);
        Assert.Equal(2 * 0.1f, Vitals._hunger, 2);
        Assert.True(beer.isEmpty);
        Assert.Null(beer.transform.parent);
        Assert.False(Find<Animator>("Player").GetBool("isConsuming"));
        Assert.True(Find<PlayerInteraction>("Player").canInteract);
        Assert.Contains("[sound] burp", output.ToString());
    }

    [Fact]
    public void Eating_LowersHungerAddsThirstAndBinsTheFood()
    {
        vitals.AddHunger(20);
        Run("look Sausage", "press Action", "press Interaction", "wait 2");
        // The sausage was built with food 2 and thirst 0.5, so hunger goes from 20 to 18 and
        // thirst reads 0.5.
        Assert.Equal(20 - 2, Vitals._hunger, 2);
        Assert.Equal(0.5f, Vitals._thirst, 2);
        Assert.Equal("TrashBin", GameObject.Find("Sausage").transform.parent.name);
    }

    [Fact]
    public void GlassBottle_BreaksOnAHardHitWhereItHit()
    {
        Drink beer = BuyAndHold("Beer 1");
        Run("look Floor", "down Alt Action", "wait 1", "press Action", "up Alt Action", "wait 0.5");
        Assert.Contains("[sound] bottleHitGround", output.ToString());
        Assert.Equal("TrashBin", beer.transform.parent.name);
        Transform broken = GameObject.Find("Broken Beer(Clone)").transform;
        // The floor's top is at y 0, since its box is 1 high and centred at -0.5, so the piece
        // lands near where it hit.
        Assert.InRange(broken.position.y, 0, 0.3f);
    }

    [Fact]
    public void GlassBottle_OnlyClinksOnASoftHit_AndWaterNeverBreaks()
    {
        Drink beer = BuyAndHold("Beer 1");
        Run("look Door", "press Action", "wait 1");
        Assert.Contains("[sound] emptyBottleHitGround", output.ToString());
        Assert.Null(beer.transform.parent);

        Drink water = BuyAndHold("Water 1");
        Run("look Floor", "down Alt Action", "wait 1", "press Action", "up Alt Action", "wait 0.5");
        Assert.Null(water.transform.parent);
        Assert.DoesNotContain("bottleHitGround", output.ToString().Replace("emptyBottleHitGround", ""));
    }

    [Fact]
    public void Window_BreaksIntoItsPrefab()
    {
        BuyAndHold("Water 1");
        Run("look Window", "down Alt Action", "wait 1.5", "press Action", "up Alt Action", "wait 0.5");
        Assert.Equal("TrashBin", GameObject.Find("Window").transform.parent.name);
        // 1.8 is the window's z, so the broken one takes the window's place.
        Assert.Equal(1.8f, GameObject.Find("Broken Window(Clone)").transform.position.z, 2);
    }

    [Fact]
    public void BrokenPieces_GoToTheTrashBinAfterSixtySeconds()
    {
        BuyAndHold("Beer 1");
        Run("look Floor", "down Alt Action", "wait 1", "press Action", "up Alt Action", "wait 0.5");
        Transform broken = GameObject.Find("Broken Beer(Clone)").transform;
        // After the 0.5 s spent above, 58 more is 58.5 s, still short of sixty; the next 2 s pass
        // it.
        Run("wait 58");
        Assert.Null(broken.parent);
        Run("wait 2");
        Assert.Equal("TrashBin", broken.parent.name);
    }

    [Fact]
    public void Door_OpensAndClosesOnlyWhenItCan()
    {
        var door = Find<Animator>("Door");
        Run("look Door", "press Interaction");
        Assert.True(door.GetBool("isOpen"));
        Run("press Interaction");
        Assert.False(door.GetBool("isOpen"));

        // The door was closed by the last press, so this checks that a closed door stays shut.
        Find<Door>("Door").canOpen = false;
        Run("press Interaction");
        Assert.False(door.GetBool("isOpen"));
    }

    [Fact]
    public void Shop_StocksEveryPointAndRefillsOnlyTheEmptiedOnes()
    {
        foreach (string point in new[] { "Beer 1", "Beer 2", "Vodka 1", "Vodka 2", "Water 1", "Water 2" })
        {
            Assert.False(Item(point).isBought);
        }
        Drink untouched = Item("Beer 2");
        Drink taken = BuyAndHold("Beer 1");

        // Just before midnight, so the short wait crosses into the next day; the shop was built
        // with daysToRespawn 1.
        Clock.clockTime = 23.99f;
        Run("wait 0.2");
        Assert.NotSame(taken, Item("Beer 1"));
        Assert.False(Item("Beer 1").isBought);
        Assert.Same(untouched, Item("Beer 2"));
        // The untouched point was not stocked a second time.
        Assert.Equal(1, GameObject.Find("Beer 2").transform.childCount);
    }
}
