/*
 * Tests feeding in the kitchen, which the game reopens in from saved inventory counts and a last
 * room of 1. Feed drags a food slot, releases it and sends two trigger-stay messages for the pet's
 * food trigger. The slots list the inventory in order, so using up the first item shifts the next
 * into slot 0. Eating raises the eat need by 10, and a pet near full refuses food but still takes
 * drinks. Potions each fill their own need to 100.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class FoodTests : GameTest
{
    /// <summary>Launches again in the kitchen with these foods saved in the inventory.</summary>
    static void OpenKitchen(params (string id, int count)[] foods)
    {
        foreach (var food in foods) PlayerPrefs.SetInt("inventory." + food.id, food.count);
        PlayerPrefs.SetInt("LastRoom", 1);
        Restart();
    }

    /// <summary>Drags a kitchen slot up and lets go; physics reports the food on the pet's trigger for each step it stays there.</summary>
    static GameObject Feed(string slot)
    {
        GameObject food = Find(slot);
        food.SendMessage("OnMouseDown");
        EngineHost.Step();
        Input.mousePosition = new Vector3(1f, 2f, 0f);
        food.SendMessage("OnMouseDrag");
        EngineHost.Step();
        food.SendMessage("OnMouseUp");
        // Two stays cover the two frames physics would report while the food rests on the pet.
        Find("FoodTrigger").SendMessage("OnTriggerStay", food.GetComponent<Collider>());
        Find("FoodTrigger").SendMessage("OnTriggerStay", food.GetComponent<Collider>());
        EngineHost.RunSeconds(0.5f);
        return food;
    }

    static string Count(int slot) => Find("FoodCount" + slot).GetComponent<Text>().text;

    [Fact]
    public void DraggingAFoodOntoThePetFeedsItAndUsesOneFromTheInventory()
    {
        OpenKitchen(("food-fruits-1-Apple", 1), ("food-fruits-2-Banana", 3));
        float eat = Managers.Player.eat.value;

        GameObject slot = Feed("FoodSlot0");

        Assert.InRange(Managers.Player.eat.value - eat, 9.9f, 10f);
        Assert.Equal(0, PlayerPrefs.GetInt("inventory.food-fruits-1-Apple"));
        Assert.Equal("food-fruits-2-Banana", slot.GetComponent<MeshRenderer>().material.mainTexture.name);
        Assert.True(slot.GetComponent<MeshRenderer>().enabled);
        // After the single apple is used, slot 0 shows the banana with its count of 3 and slot 1
        // is hidden.
        Assert.Equal("3", Count(0));
        Assert.False(Find("FoodSlot1").GetComponent<MeshRenderer>().enabled);
        Assert.Equal(new Vector3(), slot.transform.position);
        Assert.False(Managers.Player.eatCollider.activeSelf);
    }

    [Fact]
    public void AFullPetRefusesFoodWhichSlidesBackButStillDrinksWhileNotRested()
    {
        OpenKitchen(("food-fruits-1-Apple", 1), ("food-drinks-1-Coffee", 1));
        // At 96 the pet refuses solid food: the apple slides back to the origin within a second
        // and the inventory keeps it.
        Managers.Player.eat.value = 96f;

        GameObject apple = Feed("FoodSlot0");
        AssertState("NoLag");   // what follows NoEat on release
        Assert.NotEqual(new Vector3(), apple.transform.position);
        EngineHost.RunSeconds(1f);
        Assert.Equal(new Vector3(), apple.transform.position);
        Assert.Equal(1, PlayerPrefs.GetInt("inventory.food-fruits-1-Apple"));

        // The coffee is still consumed while eat stays at 96.
        Feed("FoodSlot1");
        Assert.Equal(0, PlayerPrefs.GetInt("inventory.food-drinks-1-Coffee"));
        Assert.InRange(Managers.Player.eat.value, 95.9f, 96f);
        Assert.False(Find("FoodSlot1").GetComponent<MeshRenderer>().enabled);
    }

    [Fact]
    public void EachPotionFillsOnlyItsOwnNeed()
    {
        OpenKitchen(("food-potions-1-Energy-Potion", 1), ("food-potions-2-Hungry-Potion", 1), ("food-potions-4-Sleep-Potion", 1));

        Feed("FoodSlot0");
        // In order [eat, play, sleep, wc] from 70 each: the energy potion fills play, the hungry
        // potion eat, the sleep potion sleep. Each emptied potion's slot is refilled by the next
        // one.
        Assert.Equal(new[] { 70, 100, 70, 70 }, Needs());
        Feed("FoodSlot0");
        Assert.Equal(new[] { 100, 100, 70, 70 }, Needs());
        Feed("FoodSlot0");
        Assert.Equal(new[] { 100, 100, 100, 70 }, Needs());
        Assert.False(Find("FoodSlot0").GetComponent<MeshRenderer>().enabled);
    }

    [Fact]
    public void ThePotionBundleFillsTheInventoryAndItsPotionsCanBeFed()
    {
        OpenKitchen();
        Find("Buying").GetComponent<Buying>().BuyGame();

        // The bundle stocks the four potions as 10, 10, 5 and 1.
        Assert.Equal(new[] { "10", "10", "5", "1" }, new[] { Count(0), Count(1), Count(2), Count(3) });
        Assert.Equal(1, PlayerPrefs.GetInt("inventory.food-potions-4-Sleep-Potion"));
        Feed("FoodSlot2");
        Assert.Equal(new[] { 100, 100, 100, 100 }, Needs());
        // Slot 2 holds the max potion: feeding it fills every need and leaves 5 - 1 = 4.
        Assert.Equal(4, PlayerPrefs.GetInt("inventory.food-potions-3-Max-Potion"));
    }

    /// <summary>Eat, play, sleep and wc, rounded.</summary>
    static int[] Needs()
    {
        PlayerManager p = Managers.Player;
        // Rounded so that floats a little off the whole number still compare equal.
        return new[] { p.eat.value, p.play.value, p.sleep.value, p.wc.value }.Select(v => (int)System.Math.Round(v)).ToArray();
    }
}
