/*
 * Checks the settings popup and several small HUD pieces, driving components found by path through
 * the shared GameTest helpers and EngineHost time steps. Opening settings shows the saved
 * character name and puts the pet in the Settings state. Quitting returns it to 1_Idle and shows
 * or hides the gift depending on the reward video status reported before it. The sound toggle,
 * icon and expand animators and the UI coin sound each get a direct check.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SettingsTests : GameTest
{
    /// <summary>
    /// Expression-bodied, so the lookup runs again on every access.
    /// </summary>
    static Settingspan Settings => Find("HUD/Settings").GetComponent<Settingspan>();

    [Fact]
    public void SettingsShowTheSavedNameAndQuitLeavesTheGiftToTheVideo()
    {
        // Set before OpenSet, so the name field is expected to be filled from PlayerPrefs when the
        // popup opens.
        PlayerPrefs.SetString("CharacterName", "Bob");
        Settings.OpenSet();
        Assert.True(Settings.SetPopUp.activeSelf);
        Assert.Equal("Bob", Managers.Room.CharacterNameTextField.text);
        Assert.Equal("欢迎", Find("PrivacyText").GetComponent<Text>().text);
        Assert.Null(GameObject.Find("Privacy & Terms"));
        AssertState("Settings");

        Settings.MoreGames();
        Assert.True(JavaCalled("showPosAds", "tuiguang"));

        // Reporting status "1" right before quitting makes the gift visible; in the next test 15
        // seconds pass between the same status and the quit, and the gift ends up hidden.
        Find("Ads").GetComponent<adsUnity>().IzAS_statusRewardVideo("1");
        Settings.QuitSettings();
        Assert.False(Settings.SetPopUp.activeSelf);
        Assert.True(Managers.Room.Gift.activeSelf);
        AssertState("1_Idle");
    }

    [Fact]
    public void QuittingWithoutAVideoHidesTheGift()
    {
        Find("Ads").GetComponent<adsUnity>().IzAS_statusRewardVideo("1");
        EngineHost.RunSeconds(15f);
        Settings.OpenSet();
        Settings.QuitSettings();
        Assert.False(Managers.Room.Gift.activeSelf);
    }

    [Fact]
    public void SoundToggleSetsTheMixerAndIconsGiveFeedback()
    {
        MicControlC mic = Find("HUD/Settings/Sound").GetComponent<MicControlC>();
        mic.isSoundOn.isOn = true;
        // ToogleSound reads isSoundOn.isOn: true drives MasterVolume to -80, false to -3.9.
        mic.ToogleSound();
        mic.mixer.GetFloat("MasterVolume", out float volume);
        Assert.Equal(-80f, volume);
        mic.isSoundOn.isOn = false;
        mic.ToogleSound();
        mic.mixer.GetFloat("MasterVolume", out volume);
        Assert.Equal(-3.9f, volume);

        Iconclick icon = Find("Icon").GetComponent<Iconclick>();
        icon.Klik();
        Assert.True(icon.anima.GetCurrentAnimatorStateInfo(0).IsName("klik"));
        // In the living room 0.3 seconds takes klik back to pocetno; the last test expects
        // kliknuto outside it.
        EngineHost.RunSeconds(0.3f);
        Assert.True(icon.anima.GetCurrentAnimatorStateInfo(0).IsName("pocetno"));

        AnimExpand expand = Find("Expand").GetComponent<AnimExpand>();
        expand.onClick();
        Assert.True(expand.animator.GetCurrentAnimatorStateInfo(0).IsName("Anim click"));
        expand.onSecondClick();
        Assert.True(expand.animator.GetCurrentAnimatorStateInfo(0).IsName("pocetno"));
        AssertState("Settings");

        UISoundPlayer ui = Find("UISound").GetComponent<UISoundPlayer>();
        ui.PlayCoinSound();
        Assert.Same(ui.CoinSound, ui.GetComponent<AudioSource>().LastPlayed);
    }

    [Fact]
    public void IconStaysPressedOutsideTheLivingRoom()
    {
        Managers.Room.goToSupermarket();
        Iconclick icon = Find("Icon").GetComponent<Iconclick>();
        icon.Klik();
        EngineHost.RunSeconds(0.3f);
        Assert.True(icon.anima.GetCurrentAnimatorStateInfo(0).IsName("kliknuto"));
    }
}
