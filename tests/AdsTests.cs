/*
 * Drives the ad and billing callbacks from outside the game and checks what reaches it: the ad
 * component asks the Java side for interstitial and rewarded ads, and the bridge singleton's
 * reward, charge and gem callbacks credit coins. From a fresh save of 50 coins, numeric callbacks
 * add to the balance. Malformed or unkeyed ones add nothing and never write the saved "coins" key.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

public class AdsTests : GameTest
{
    static adsUnity Ads => Find("Ads").GetComponent<adsUnity>();
    static MelvoNorCall Bridge => MelvoNorCall.GetInstance();

    [Fact]
    public void AdSideReportsAndRewardsReachTheGame()
    {
        Ads.InterstitialTime();
        Assert.True(JavaCalled("showPosAds", "intervalgameli"));

        Ads.IzAS_statusRewardVideo("1");
        Assert.True(Managers.Room.Gift.activeSelf);
        // After 15 seconds the rewarded-video flag is expected to be cleared.
        EngineHost.RunSeconds(15f);
        Assert.False(adsUnity.IMA_rewardVideo);

        Bridge.yx_addreward_t1("20");
        Bridge.chargeMoney("5");
        Bridge.yx_addGem_t1("3");
        // 50 + 20 + 5 + 3 = 78, shown on the coin label.
        Assert.Equal("78", Managers.Coin.coinDisplay.text);

        adsUnity.ShowRewardVideo("Gift");
        Assert.True(JavaCalled("showPosAds", "videorewardads"));
        // The "Gift" reward adds 50 on this callback: 78 + 50 = 128, saved under "coins".
        Bridge.yx_addreward_t3("");
        Assert.Equal(128, PlayerPrefs.GetInt("coins"));

        Bridge.ShowToast("hi");
        Assert.True(JavaCalled("ShowToast", "hi"));
    }

    [Fact]
    public void NoInterstitialOnceNoAdsIsBought()
    {
        StandInStore.ApproveNextPurchase();
        Ads.No_Ads();
        // Forgets the calls made so far, so only the interstitial request after the purchase is
        // checked.
        AndroidJavaClass.Calls.Clear();
        Ads.InterstitialTime();
        Assert.False(JavaCalled("showPosAds", "intervalgameli"));
    }

    [Fact]
    public void CallbacksWithoutANumberOrARewardKeyGrantNothing()
    {
        Bridge.yx_addreward_t1("lots");
        Bridge.chargeMoney("");
        Bridge.yx_addGem_t1("9999999999");
        Bridge.yx_addreward_t2("40");
        Bridge.yx_addCoin_t2("40");
        Bridge.yx_addreward_t3("40");
        Bridge.yx_rewardFail_t3("40");
        Assert.Equal(50, Managers.Coin.value);
        Assert.False(PlayerPrefs.HasKey("coins"));
    }
}
