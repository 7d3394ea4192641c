/*
 * Exercises the shop panels and the coin purchases. Opening the shop hides the living room and gym
 * icon, and closing it restores them after a short wait. A purchase pays out only when
 * ApproveNextPurchase came first, and the granted coins and the no_ads flag are expected to
 * survive Restart.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

public class ShopTests : GameTest
{
    static adsUnity Ads => Find("Ads").GetComponent<adsUnity>();

    [Fact]
    public void ShopPanelsFollowTheFlagsAndAnUnpaidPurchaseGivesNoCoins()
    {
        Ui ui = Find("HUD/Shop").GetComponent<Ui>();
        ui.OpenShop();
        ui.OpenBuy();
        EngineHost.Step();
        Assert.True(ui.ShopPanelMain.activeSelf && ui.BuyCoinsPanel.activeSelf && ui.OpenFreeCoinsPanel.activeSelf);
        Assert.False(Managers.Room.livingRoom.activeInHierarchy);
        Assert.False(Managers.Room.GoToGymIcon.activeSelf);

        // One Step is enough for the main panel to come back on while the buy panels are open.
        ui.ShopPanelMain.SetActive(false);
        EngineHost.Step();
        Assert.True(ui.ShopPanelMain.activeSelf);

        BuyCoins music = Find("HUD/Shop").GetComponent<BuyCoins>();
        music.ShowMusic();
        Assert.Same(music.BuyCoinsPanel, music.BuyAudio.LastPlayed);

        // No ApproveNextPurchase first, so the balance stays at the starting 50.
        Ads.Buy1000();
        EngineHost.Step();
        Assert.Equal(50, Managers.Coin.value);
        Assert.Equal("50", Managers.Coin.coinDisplay.text);

        ui.CloseBUYfree();
        EngineHost.RunSeconds(0.2f);
        Assert.False(ui.ShopPanelMain.activeSelf || ui.BuyCoinsPanel.activeSelf || ui.OpenFreeCoinsPanel.activeSelf);
        Assert.True(Managers.Room.livingRoom.activeInHierarchy);
        Assert.True(Managers.Room.GoToGymIcon.activeSelf);
    }

    [Fact]
    public void ApprovedPurchasesGrantTheirCoinsOrNoAds()
    {
        StandInStore.ApproveNextPurchase();
        Ads.Buy1000();
        StandInStore.ApproveNextPurchase();
        Ads.Buy2000();
        StandInStore.ApproveNextPurchase();
        Ads.Buy4000();
        StandInStore.ApproveNextPurchase();
        Ads.Buy5000();
        // The starting 50 plus the four grants is 147050, the text checked again after Restart.
        Assert.Equal(50 + 1000 + 12000 + 35000 + 99000, Managers.Coin.value);
        Assert.Equal((50 + 1000 + 12000 + 35000 + 99000).ToString(), Managers.Coin.coinDisplay.text);

        StandInStore.ApproveNextPurchase();
        Ads.No_Ads();
        Restart();
        Assert.Equal(1, PlayerPrefs.GetInt("no_ads"));
        Assert.Equal("147050", Managers.Coin.coinDisplay.text);
    }

    [Fact]
    public void ClosingTheShopOutsideTheLivingRoomKeepsTheGymIconHidden()
    {
        Managers.Room.goToSupermarket();
        Ui ui = Find("HUD/Shop").GetComponent<Ui>();
        ui.OpenShop();
        EngineHost.Step();
        ui.CloseMain();
        // As in the first test, the checks wait 0.2 seconds after closing; outside the living room
        // the gym icon must stay hidden even then.
        EngineHost.RunSeconds(0.2f);
        Assert.False(Managers.Room.GoToGymIcon.activeSelf);
    }
}
