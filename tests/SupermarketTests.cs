/*
 * Tests buying food in the supermarket. Pressing the fridge swaps the kitchen for the supermarket
 * shelf. Pressing a shelf item charges its price, adds one to its inventory key and puts a copy in
 * the cart, unless the balance is short or the item is above the player's level.
 */
using UnityEngine;
using Xunit;

public class SupermarketTests : GameTest
{
    /// <summary>
    /// xUnit builds a new instance for each test, so every test starts from this restart with
    /// LastRoom set to 1.
    /// </summary>
    public SupermarketTests()
    {
        PlayerPrefs.SetInt("LastRoom", 1);
        Restart();
    }

    /// <summary>A touch: fridge and shelf take it on the press (and the fridge's room is gone by the release).</summary>
    static void Press(string name) => Find(name).SendMessage("OnMouseDown");

    static BuyFood Shelf(int i) => Find("ShelfItem" + i).GetComponent<BuyFood>();

    [Fact]
    public void TheFridgeOpensTheShelfAndABuyPaysAndFillsInventoryAndCart()
    {
        Press("Fridge");
        Assert.True(Managers.Room.Supermarket.activeSelf);
        Assert.False(Managers.Room.Kitchen.activeSelf);
        Assert.Equal("food-fruits-1-Apple", Shelf(0).GetComponent<Renderer>().material.mainTexture.name);
        Assert.True(Shelf(0).GetComponent<Renderer>().enabled);
        Assert.False(Shelf(3).GetComponent<Renderer>().enabled);

        // ShelfItem2 costs 10: 50 coins become 40.
        Press("ShelfItem2");

        Assert.Equal(40, PlayerPrefs.GetInt("coins"));
        Assert.Equal("40", Managers.Coin.coinDisplaySupermarket.text);
        Assert.Equal(1, PlayerPrefs.GetInt("inventory.food-meals-1-Sandwich"));
        GameObject copy = Assert.Single(Managers.FoodShelf.foodInCart);
        Assert.Equal("food-meals-1-Sandwich", copy.GetComponent<Renderer>().material.mainTexture.name);
        Assert.Same(Shelf(2).MoneyIma, Shelf(2).GlobalSource.LastPlayed);
    }

    [Fact]
    public void NothingIsBoughtPastTheBalanceOrAboveThePlayersLevel()
    {
        Press("Fridge");
        // Refused even though the full 50 coins are available: no charge and no inventory.
        Press("ShelfItem3");
        Assert.Equal(50, Managers.Coin.value);
        Assert.Equal(0, PlayerPrefs.GetInt("inventory.food-meals-2-Pizza"));

        // Five sandwiches at 10 spend all 50. The apple press then finds 0 coins and plays
        // MoneyNema. The recorded calls are cleared first, so the videorewardshop check can only
        // match this press.
        for (int i = 0; i < 5; i++) Press("ShelfItem2");
        Assert.Equal(0, Managers.Coin.value);
        AndroidJavaClass.Calls.Clear();
        Press("ShelfItem0");
        Assert.Equal(0, Managers.Coin.value);
        Assert.Equal(0, PlayerPrefs.GetInt("inventory.food-fruits-1-Apple"));
        Assert.Equal(5, Managers.FoodShelf.foodInCart.Count);
        Assert.Same(Shelf(0).MoneyNema, Shelf(0).GlobalSource.LastPlayed);
        Assert.True(JavaCalled("showPosAds", "videorewardshop"));
    }

    [Fact]
    public void TheFridgeIsIgnoredInDecorateMode()
    {
        Managers.Arrangement.EnterArangment();
        EngineHost.RunSeconds(1.1f);
        Press("Fridge");
        Assert.True(Managers.Room.Kitchen.activeSelf);
        Assert.False(Managers.Room.Supermarket.activeSelf);
    }
}
