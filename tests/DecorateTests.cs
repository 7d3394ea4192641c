/*
 * Tests decorating mode, entered with the EnterArrangement button and a 1 s wait. Each category's
 * item container cycles its items, and the arrangement manager prices, locks, buys and selects
 * them. Shown reads the texture name the container currently displays. Purchases are saved per
 * item name, and the selection per container, so both survive a restart.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class DecorateTests : GameTest
{
    static ArrangementManager Arrangement => Managers.Arrangement;

    static InstantiateItems Container(string category) => Find("Container-" + category).GetComponent<InstantiateItems>();

    static string Shown(string category) => Container(category)._material.mainTexture.name;

    static void EnterDecorating()
    {
        Click("EnterArrangement");
        EngineHost.RunSeconds(1f);
    }

    [Fact]
    public void BuyingAWallSavesItAndLeavingShowsEverySelection()
    {
        EnterDecorating();
        Assert.True(Arrangement.isActiveArrangment);
        Assert.False(Arrangement.playerUI.activeSelf);
        Assert.True(Managers.Room.currentArrangementCanvas.activeSelf);

        // Cycling the walls shows the second wall, priced 30 at unlock level 1, so it is buyable
        // and unlocked.
        Container("walls").CicleItems();
        Assert.Same(Arrangement.Next, Arrangement.Global.LastPlayed);
        Assert.Equal("walls-2-Purple-Wall", Shown("walls"));
        Assert.Equal(new[] { "紫墙", "30", "1" }, new[] { Arrangement.itemTitle.text, Arrangement.itemPriceText.text, Arrangement.itemUnlockLevelText.text });
        Assert.False(Arrangement.lockImage.activeSelf);
        Assert.True(Arrangement.buyButton.activeSelf);

        Arrangement.BuyItem();
        // 50 - 30 = 20 coins, and the item's own key is set to 1.
        Assert.Equal(20, Managers.Coin.value);
        Assert.Equal(1, PlayerPrefs.GetInt("walls-2-Purple-Wall"));
        Assert.True(Arrangement.selectButton.activeSelf);
        Assert.False(Arrangement.buyButton.activeSelf);

        Arrangement.CallNextItem();
        Assert.Equal("walls-3-Navy-Blue-Wall", Shown("walls"));
        Assert.True(Arrangement.lockImage.activeSelf);
        // Leaving the mode reverts the previewed third wall to the bought one and saves its index
        // 1.
        Arrangement.ArrangementMode(false);

        Assert.True(Arrangement.playerUI.activeSelf);
        Assert.True(Arrangement.enterArrangementButton.activeSelf);
        Assert.False(Managers.Room.currentArrangementCanvas.activeSelf);
        Assert.Equal("walls-2-Purple-Wall", Shown("walls"));
        Assert.Equal("rugs-1-Blue-Rug", Shown("rugs"));
        Assert.Equal(1, PlayerPrefs.GetInt("house.walls.0._selectedItem"));
        // Sleeping and waking through the bedroom lamp, after decorating, are expected to work as
        // usual.
        ToggleLamp();
        Assert.False(Managers.Player.isAwake);
        ToggleLamp();

        Restart();
        EnterDecorating();
        Container("walls").CicleItems();
        Assert.Equal("海军蓝墙", Arrangement.itemTitle.text);
        Arrangement.CallNextItem();
        // Next from the third wall wraps to the first; two steps back reach the bought second
        // wall, which offers Select rather than Buy.
        Assert.Equal("walls-1-Pink-Stripes-Wall", Shown("walls"));
        Arrangement.CallPreviousItem();
        Arrangement.CallPreviousItem();
        Assert.Equal("walls-2-Purple-Wall", Shown("walls"));
        Assert.True(Arrangement.selectButton.activeSelf);
        Assert.Equal(20, Managers.Coin.value);
    }

    [Fact]
    public void ABuyIsRefusedBelowTheUnlockLevelOrWithoutTheCoins()
    {
        EnterDecorating();
        Container("tablecloths").CicleItems();
        // The third tablecloth is above the unlock level: the buy is refused with the NemaPare
        // sound and no rewarded ad.
        Arrangement.CallNextItem();
        Arrangement.BuyItem();
        Assert.Equal(50, Managers.Coin.value);
        Assert.Equal(0, PlayerPrefs.GetInt("tablecloths-3-Blue-Magic-Tablecloth"));
        Assert.Same(Arrangement.NemaPare, Arrangement.Global.LastPlayed);
        Assert.False(JavaCalled("showPosAds", "videorewardshop"));

        Container("walls").CicleItems();
        Arrangement.BuyItem();
        Container("kitchens").CicleItems();
        // After the 30-coin wall only 20 coins are left, so the kitchen buy is refused and a shop
        // rewarded ad is requested instead.
        Arrangement.BuyItem();
        Assert.Equal(20, Managers.Coin.value);
        Assert.Equal(0, PlayerPrefs.GetInt("kitchens-2-Green-Kitchen"));
        Assert.True(Arrangement.buyButton.activeSelf);
        Assert.True(JavaCalled("showPosAds", "videorewardshop"));
    }

    [Fact]
    public void LosingFocusWhileDecoratingLeavesTheModeAndKeepsTheSelection()
    {
        EnterDecorating();
        Container("rugs").CicleItems();
        Arrangement.BuyItem();
        Arrangement.CallNextItem();
        // Losing focus is sent to the object named "Managers", as the engine would on leaving the
        // app.
        Find("Managers").SendMessage("OnApplicationFocus", false);

        Assert.False(Arrangement.isActiveArrangment);
        Assert.True(Arrangement.playerUI.activeSelf);
        Assert.Equal("rugs-2-Cute-Oval-Rug", Shown("rugs"));
        Restart();
        // The bought rug's index 1 is what the container restores after a restart.
        Assert.Equal(1, Container("rugs")._selectedItem);
    }
}
