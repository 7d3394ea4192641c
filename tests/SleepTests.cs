/*
 * Covers the sleep cycle driven by the lamp. Tapping Lampa puts the pet to sleep and darkens the
 * room, and the Prekidac switch reverses it. Asleep, sleep rises by about 1 every 6 seconds;
 * awake, it falls by about 1 every 60. The speed-up flow opens a panel and asks Java for a reward
 * video. Only the reward callback fills sleep to 100, and the thanks panel follows later.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SleepTests : GameTest
{
    static float BobVolume()
    {
        Managers.Player.KarakterZvuk.GetFloat("BobVolume", out float volume);
        return volume;
    }

    [Fact]
    public void LampPutsThePetToSleepAndTheSwitchWakesIt()
    {
        Click("SleepButton");
        LightToggle lamp = Find("Light").GetComponent<LightToggle>();
        SleepNeed sleep = Managers.Player.sleep;

        Tap("Lampa");
        Assert.False(Managers.Player.isAwake);
        Assert.False(lamp.GetComponent<Light>().enabled);
        AssertState("Sleep Start");
        Assert.True(lamp.blackscreen.activeSelf);
        Assert.True(lamp.stars.enableEmission);
        Assert.False(lamp.lighteffect.activeSelf);
        Assert.True(lamp.lamp.GetCurrentAnimatorStateInfo(0).IsName("off"));
        Assert.Same(lamp.Play, lamp._audioSrc.LastPlayed);
        Assert.False(Managers.Room.ArrangeIcon.activeSelf);
        // With no reward video status reported, the speed-up button stays hidden during sleep; the
        // speed-up tests call IzAS_statusRewardVideo("") first to make it appear.
        Assert.False(Managers.Arrangement.Speedup.activeSelf);
        float before = sleep.value;
        EngineHost.RunSeconds(6f);
        // Six seconds asleep should add about 1. The text shows the value truncated by the int
        // cast, so 37.8 reads "37%".
        Assert.InRange(sleep.value - before, 0.9f, 1.1f);
        Assert.Equal((int)sleep.value + "%", sleep.percentageText.text);

        Click("Prekidac");
        Assert.True(Managers.Player.isAwake);
        Assert.True(lamp.GetComponent<Light>().enabled);
        AssertState("Sleep Wake");
        Assert.False(lamp.blackscreen.activeSelf);
        Assert.False(lamp.stars.enableEmission);
        Assert.True(lamp.lighteffect.activeSelf);
        Assert.True(lamp.lamp.GetCurrentAnimatorStateInfo(0).IsName("on"));
        Assert.True(Managers.Room.ArrangeIcon.activeSelf);
        before = sleep.value;
        EngineHost.RunSeconds(60f);
        // Awake, the value falls about 1 over 60 seconds, ten times slower than it rises asleep.
        Assert.InRange(before - sleep.value, 0.9f, 1.1f);
    }

    [Fact]
    public void WakingEndsTheTalkLock()
    {
        Click("SleepButton");
        // Slusaprica starts the talk lock; sleeping and waking with two lamp taps is expected to
        // release it.
        Find("Character").SendMessage("Slusaprica");
        Tap("Lampa");
        Tap("Lampa");
        Button[] buttons = TalkLockedButtons();
        Assert.All(buttons, b => Assert.True(b.interactable));
        Assert.False(Managers.Room.speaktalk);
    }

    [Fact]
    public void SpeedUpVideoFillsSleepAndThanksThePlayer()
    {
        ArrangementManager arrangement = Managers.Arrangement;
        adsUnity.Instance.IzAS_statusRewardVideo("");
        Click("SleepButton");
        Tap("Lampa");
        Assert.True(arrangement.Speedup.activeSelf);

        arrangement.SpeedUp();
        Assert.True(arrangement.Speeduppanel.activeSelf);
        Assert.False(arrangement.Speedup.activeSelf);
        Assert.False(arrangement.prekidac.activeSelf);
        Assert.False(arrangement.enterArrangementButton.activeSelf);

        arrangement.ShowVideospeed();
        Assert.False(arrangement.Speeduppanel.activeSelf);
        Assert.True(JavaCalled("showPosAds", "videorewardads"));
        Assert.False(adsUnity.IMA_rewardVideo);

        // The reward callback sets sleep, its slider and its text to 100 at once; the thanks panel
        // appears between 2.4 and 2.6 seconds later.
        MelvoNorCall.GetInstance().yx_addreward_t3("");
        Assert.Equal(100f, Managers.Player.sleep.value);
        Assert.Equal(100f, Managers.Player.sleep.slid.value);
        Assert.Equal("100%", Managers.Player.sleep.percentageText.text);
        EngineHost.RunSeconds(2.4f);
        Assert.False(arrangement.ThanksForWatching.activeSelf);
        EngineHost.RunSeconds(0.2f);
        Assert.True(arrangement.ThanksForWatching.activeSelf);

        arrangement.ClickCollect();
        Assert.False(arrangement.ThanksForWatching.activeSelf);
        Assert.True(arrangement.prekidac.activeSelf);
        Assert.True(arrangement.enterArrangementButton.activeSelf);
        // BobVolume is read through the mixer on KarakterZvuk by the helper above.
        Assert.Equal(0f, BobVolume());
    }

    [Fact]
    public void SkippedOrFailedVideoGrantsNoSleep()
    {
        ArrangementManager arrangement = Managers.Arrangement;
        adsUnity.Instance.IzAS_statusRewardVideo("");
        Click("SleepButton");
        Tap("Lampa");
        arrangement.SpeedUp();
        arrangement.SpeedUpexit();
        Assert.False(arrangement.Speeduppanel.activeSelf);
        Assert.True(arrangement.prekidac.activeSelf);
        Assert.True(arrangement.Speedup.activeSelf);
        // This reward arrives after the panel was exited and before any video was shown; the final
        // check still expects sleep under 90.
        MelvoNorCall.GetInstance().yx_addreward_t3("");

        arrangement.ShowVideospeed();
        // A failed video followed by 3 seconds gives neither the 100 fill nor the thanks panel.
        MelvoNorCall.GetInstance().yx_rewardFail_t3("");
        EngineHost.RunSeconds(3f);
        Assert.True(Managers.Player.sleep.value < 90f);
        Assert.False(arrangement.ThanksForWatching.activeSelf);
    }
}
