/*
 * Tests the console's mini-game panel, which opens on tapping the console and hides the coin
 * label. Each mini game is started by a message to the list and loads its own scene, after the
 * pet's needs have been saved. Its double-coins reward, paid through the rewarded-ad callback,
 * shows in the main room when the game is relaunched. The console does nothing while the pet
 * sleeps and hints a sleep potion when the pet is tired.
 */
using UnityEngine;
using Xunit;

public class MiniGameTests : GameTest
{
    [Fact]
    public void EachMiniGameSavesThePetLoadsItsSceneAndPaysItsDoubleCoins()
    {
        Tap("Konzola");
        Assert.True(Managers.Room.MiniGamePanel.activeSelf);
        Assert.False(Managers.Coin.coinDisplay.gameObject.activeInHierarchy);
        var games = new (string start, int scene, string reward)[]
        {
            ("OpenColor", 2, "DoubleCoinsSwitch"), ("Numbershoter", 3, "DoubleCoinsNumber"), ("Dropbox", 4, "DoubleCoinsDrop"),
            ("towerjump", 5, "DoubleCoinsTowerJump"), ("Mole", 6, "DoubleCoinsWhackMole"),
        };
        int coins = 50;
        foreach (var game in games)
        {
            // A minute passes first, so the sleep value saved on leaving differs from launch.
            EngineHost.RunSeconds(60f);
            float sleep = Managers.Player.sleep.value;
            Find("MiniGameList").SendMessage(game.start);
            EngineHost.RunSeconds(0.3f);
            Assert.Equal(game.scene, Application.loadedLevel);

            ((MiniGameReward)Object.FindObjectsOfType(typeof(MiniGameReward))[0]).coinsEarned = 10;
            adsUnity.ShowRewardVideo(game.reward);
            MelvoNorCall.GetInstance().yx_addreward_t3("");
            coins += 10;

            Launch();   // killed in the mini game: what it saved comes back, panel open
            Assert.True(Managers.Room.MiniGamePanel.activeSelf);
            // Sleep comes back as saved, allowing 0.05 of drift.
            Assert.InRange(Managers.Player.sleep.value, sleep - 0.05f, sleep);
            Assert.Equal(coins.ToString(), Managers.Coin.coinDisplay.text);
        }
        // After the last mini game the saved last room is 0.
        Assert.Equal(0, PlayerPrefs.GetInt("LastRoom", -1));
    }

    [Fact]
    public void ConsoleDoesNothingAsleepAndHintsThePotionWhenTired()
    {
        MiniGames console = Find("Konzola").GetComponent<MiniGames>();
        ToggleLamp();
        Tap("Konzola");
        console.OpenMiniButton();
        EngineHost.RunSeconds(0.5f);
        Assert.False(Managers.Room.MiniGamePanel.activeSelf);

        ToggleLamp();
        // At a sleep of 5 the console refuses and shows the potion hint, which hides again within
        // 2.1 s.
        Managers.Player.sleep.value = 5f;
        Tap("Konzola");
        Assert.False(Managers.Room.MiniGamePanel.activeSelf);
        Assert.True(console.SleepPotion.activeSelf);
        EngineHost.RunSeconds(2.1f);
        Assert.False(console.SleepPotion.activeSelf);
    }

    [Fact]
    public void ClosedPanelStaysClosedAfterRestart()
    {
        Tap("Konzola");
        Restart();   // reopened as it was left: the cat is silent until the panel closes
        MiniGames console = Find("Konzola").GetComponent<MiniGames>();
        // Relaunched with the panel open, the cat's sound is muted until Close sets it back to 1.
        Assert.Equal(0f, console.Macka.volume);
        console.Close();
        Assert.Equal(1f, console.Macka.volume);
        Restart();
        Assert.False(Managers.Room.MiniGamePanel.activeSelf);
        Assert.True(Find("HUD").activeSelf);
    }

    [Fact]
    public void ListAndCupLoadTheirScenes()
    {
        // CloseGameList and LoadTest both end in scene 0; each case restarts to be back in the
        // room.
        foreach (var (method, scene) in new[] { ("OpenCircleGame", 2), ("OpenTapAndJump", 3), ("OpenTest", 6), ("CloseGameList", 0), ("LoadTest", 0) })
        {
            Tap("Konzola");
            Find("MiniGameList").SendMessage(method);
            Assert.Equal(scene, Application.loadedLevel);
            Restart();
        }
        Find("Solja").SendMessage("OnMouseDown");
        Assert.Equal(8, Application.loadedLevel);
    }
}
