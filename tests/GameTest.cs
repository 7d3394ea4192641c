using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test launches the game at scene 0 from an empty save, runs frames until the main room's
/// managers have started, and quits the game when it ends.
/// </summary>
public abstract class GameTest : IDisposable
{
    protected GameTest()
    {
        PlayerPrefs.FilePath = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.test.txt");
        PlayerPrefs.DeleteAll();
        PlayerPrefs.Save();
        adsUnity.IMA_rewardVideo = false;
        adsUnity.No_ads = 0;
        MiniGames.OpenMini = 0;
        Soap.KOlkoBalonceta = 0;
        AndroidJavaClass.Calls.Clear();
        Scenes.Register();
        Launch();
    }

    public void Dispose()
    {
        EngineHost.Shutdown();
    }

    /// <summary>Starts the app at scene 0 and runs frames until the main room is up.</summary>
    protected static void Launch()
    {
        EngineHost.Start(0);
        for (int i = 0; i < 100 && !(Application.loadedLevel == 1 && Managers.Room != null && Managers.Room.status == ManagerStatus.Started); i++)
        {
            EngineHost.Step();
        }
        EngineHost.Step(2);
        Assert.Equal(1, Application.loadedLevel);
    }

    /// <summary>Quits the app (PlayerPrefs saved) and launches it again.</summary>
    protected static void Restart()
    {
        EngineHost.Shutdown();
        Launch();
    }

    protected static GameObject Find(string name)
    {
        GameObject found = GameObject.Find(name);
        Assert.NotNull(found);
        return found;
    }

    /// <summary>A tap as the engine delivers it: OnMouseDown, then OnMouseUp.</summary>
    protected static void Tap(string name)
    {
        GameObject tapped = Find(name);
        tapped.SendMessage("OnMouseDown");
        tapped.SendMessage("OnMouseUp");
    }

    /// <summary>A click on a UI button as the engine delivers it, and the frame it falls in.</summary>
    protected static void Click(string name)
    {
        EngineHost.Click(Find(name).GetComponent<Button>());
        EngineHost.Step();
    }

    /// <summary>The six buttons the talk lock (CharacterSoundPlayer.Slusaprica) locks.</summary>
    protected static Button[] TalkLockedButtons()
    {
        return new[] { Managers.Room.Prekidac, Managers.Room.PlayButton, Managers.Room.SleepButton, Managers.Room.WcButton, Managers.Room.EatButton, Managers.Arrangement.EnterArrang };
    }

    /// <summary>Puts the pet to sleep, or wakes it, with the bedroom's lamp, then goes back to the living room.</summary>
    protected static void ToggleLamp()
    {
        Click("SleepButton");
        Tap("Lampa");
        Click("PlayButton");
    }

    protected static void AssertState(string state)
    {
        Assert.True(Managers.Player.anim.GetCurrentAnimatorStateInfo(0).IsName(state), "expected the pet in state " + state);
    }

    protected static bool JavaCalled(string method, string firstArgument)
    {
        return AndroidJavaClass.Calls.Any(c => c.Method == method && c.Args.Length > 0 && Equals(c.Args[0], firstArgument));
    }
}
