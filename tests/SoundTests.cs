/*
 * Checks character sound and counter events, sent as messages to the Character object the way its
 * animation events would arrive. Each event plays its clip on the character's AudioSource at a set
 * volume, and some volumes depend on room state. The Brojac and Stomak events step the brojacanim
 * integer and set Vrati when it wraps. foodenter shows the food prop only in the hungry idle while
 * awake.
 */
using UnityEngine;
using Xunit;

public class SoundTests : GameTest
{
    static CharacterSoundPlayer Sound { get { return Find("Character").GetComponent<CharacterSoundPlayer>(); } }

    static void Event(string name)
    {
        Find("Character").SendMessage(name);
    }

    /// <summary>
    /// Checks both the last clip and the source volume, since the events share one source.
    /// </summary>
    static void AssertPlayed(AudioClip clip, float volume)
    {
        Assert.Same(clip, Sound._audioSrc.LastPlayed);
        Assert.Equal(volume, Sound._audioSrc.volume);
    }

    [Fact]
    public void AnimationEventsPlayTheirClipsAtTheirVolumes()
    {
        Assert.Same(Find("Character").GetComponent<AudioSource>(), Sound._audioSrc);
        Event("Padapocetak");
        AssertPlayed(Sound.Pad0, 0.6f);
        Event("Patoss");
        AssertPlayed(Sound.Patos, 0.2f);
        Event("PlayAnim_6_2");
        AssertPlayed(Sound.Anim_6_2, 0.5f);
        Event("PlayDrink");
        AssertPlayed(Sound.Drink, 0.5f);
        // A repeated PlayDrink is expected to play Anim_17, not Drink again.
        Event("PlayDrink");
        AssertPlayed(Sound.Anim_17, 0.5f);
    }

    [Fact]
    public void SatisfiedSoundIsSilentWhileTheMiniGamePanelIsOpen()
    {
        PlayHii onEnter = new PlayHii { tmp = Find("Character") };
        onEnter.OnStateEnter(Managers.Player.anim, Managers.Player.anim.GetCurrentAnimatorStateInfo(0), 0);
        AssertPlayed(Sound.Anim_1, 1f);

        Tap("Konzola");
        Assert.True(Managers.Room.MiniGamePanel.activeSelf);
        onEnter.OnStateEnter(Managers.Player.anim, Managers.Player.anim.GetCurrentAnimatorStateInfo(0), 0);
        AssertPlayed(Sound.Anim_1, 0f);
    }

    [Fact]
    public void EmptySoundIsMutedOutsideTheWcWhileWcIsHigh()
    {
        Event("UTULIMUZIKU");
        AssertPlayed(Sound.Empty, 0f);
        // Lowering wc by 60 lifts the mute: the Empty sound goes from volume 0 to 0.7.
        Managers.Player.wc.IncWCValue(-60f);
        Event("UTULIMUZIKU");
        AssertPlayed(Sound.Empty, 0.7f);
    }

    [Fact]
    public void CountersCycleAndFireVratiWhenTheyWrap()
    {
        Animator anim = Managers.Player.anim;
        Event("BrojacZaDve");
        Event("BrojacZaDve");
        Assert.Equal(2, anim.GetInteger("brojacanim"));
        Assert.False(anim.GetBool("Vrati"));
        // BrojacZaDve counts 1, 2 and wraps to 0 with Vrati on the third event; BrojacZaTri wraps
        // on the fourth; Stomakdve wraps on its second.
        Event("BrojacZaDve");
        Assert.Equal(0, anim.GetInteger("brojacanim"));
        Assert.True(anim.GetBool("Vrati"));

        Event("BrojacZaTri");
        Event("BrojacZaTri");
        Event("BrojacZaTri");
        Assert.Equal(3, anim.GetInteger("brojacanim"));
        Event("BrojacZaTri");
        Assert.Equal(0, anim.GetInteger("brojacanim"));

        Event("Stomakdve");
        Assert.Equal(1, anim.GetInteger("brojacanim"));
        Event("Stomakdve");
        Assert.Equal(0, anim.GetInteger("brojacanim"));
    }

    [Fact]
    public void FoodPropShowsOnlyWhenIdlingHungryAndHidesAfterASecond()
    {
        Managers.Player.anim.Play("1_Idle");
        Event("foodenter");
        Assert.False(Sound.food.activeSelf);

        Managers.Player.anim.Play("Hangry Iddle");
        Event("foodenter");
        Assert.True(Sound.food.activeSelf);
        // The prop hides between 0.9 and 1.1 seconds after foodenter.
        EngineHost.RunSeconds(0.9f);
        Assert.True(Sound.food.activeSelf);
        EngineHost.RunSeconds(0.2f);
        Assert.False(Sound.food.activeSelf);

        // ToggleLamp puts the pet to sleep, and then the same state and event leave the prop
        // hidden.
        ToggleLamp();
        Managers.Player.anim.Play("Hangry Iddle");
        Event("foodenter");
        Assert.False(Sound.food.activeSelf);
    }
}
