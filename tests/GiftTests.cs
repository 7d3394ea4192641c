/*
 * Tests the gift offer, which appears once a rewarded video is reported ready and opens when
 * tapped. Opening it mutes the pet's mixer volume and parks the character at the pause position.
 * Watching pays 50 saved coins on the reward callback, while declining restores the room and pays
 * nothing. The gift does not open over the mini-game panel.
 */
using UnityEngine;
using Xunit;

public class GiftTests : GameTest
{
    static Gift OpenGift()
    {
        // Status "1" makes the gift appear; one frame lets it show before the tap.
        Find("Ads").GetComponent<adsUnity>().IzAS_statusRewardVideo("1");
        EngineHost.Step();
        Gift gift = Find("Gift").GetComponent<Gift>();
        Tap("Gift");
        return gift;
    }

    [Fact]
    public void WatchingTheGiftVideoAddsFiftySavedCoins()
    {
        Gift gift = OpenGift();
        Assert.True(gift.Gift1.activeSelf);
        Assert.Same(gift.ZVUK, gift.giftsound.LastPlayed);
        Managers.Player.KarakterZvuk.GetFloat("BobVolume", out float volume);
        // -80 on the mixer's "BobVolume" parameter mutes the pet while the gift is open.
        Assert.Equal(-80f, volume);
        Assert.Equal(Managers.Room.PausePosition, Managers.Room.Character.transform.position);

        gift.ShowVideo1();
        Assert.True(JavaCalled("showPosAds", "videorewardads"));
        Assert.False(gift.Gift1.activeSelf);
        Assert.True(Managers.Room.livingRoom.activeSelf);
        Assert.NotEqual(Managers.Room.PausePosition, Managers.Room.Character.transform.position);

        MelvoNorCall.GetInstance().yx_addreward_t3("");
        Restart();
        // 50 + 50 = 100 coins survive a restart, so the reward was saved.
        Assert.Equal("100", Managers.Coin.coinDisplay.text);
    }

    [Fact]
    public void DecliningTheGiftGoesBackWithoutCoins()
    {
        Gift gift = OpenGift();
        gift.NoPress();
        Managers.Player.KarakterZvuk.GetFloat("BobVolume", out float volume);
        Assert.Equal(0f, volume);
        Assert.False(gift.Gift1.activeSelf);
        Assert.True(gift.giftcol.enabled);
        Assert.False(Managers.Room.OpenPause);
        Assert.NotEqual(Managers.Room.PausePosition, Managers.Room.Character.transform.position);
        // A reward callback after declining must not pay.
        MelvoNorCall.GetInstance().yx_addreward_t3("");
        Assert.Equal(50, Managers.Coin.value);
    }

    [Fact]
    public void GiftDoesNotOpenOverTheMiniGamePanelNorPausesTheRoom()
    {
        Tap("Konzola");
        Gift gift = OpenGift();
        Assert.False(gift.Gift1.activeSelf);
        Assert.True(gift.giftcol.enabled);
        Assert.False(Managers.Room.OpenPause);

        Find("Konzola").GetComponent<MiniGames>().Close();
        Tap("Konzola");
        Assert.True(Managers.Room.MiniGamePanel.activeSelf);
    }
}
