/*
 * Checks the state on load and across reloads. On load the screen is portrait, each listed manager
 * is Started, the balance is 50 and the living room is shown. Coins, the saved room and sleep must
 * carry over a Restart. Loading scene 9 must lead back to scene 1 within one Step, with the coins
 * kept.
 */
using UnityEngine;
using Xunit;

public class StartTests : GameTest
{
    [Fact]
    public void LoadingOpensTheMainRoomWithEveryManagerStarted()
    {
        Assert.Equal(ScreenOrientation.Portrait, Screen.orientation);
        Assert.Equal(ManagerStatus.Started, Managers.Player.status);
        Assert.Equal(ManagerStatus.Started, Managers.Database.status);
        Assert.Equal(ManagerStatus.Started, Managers.Inventory.status);
        Assert.Equal(ManagerStatus.Started, Managers.FoodShelf.status);
        Assert.Equal(ManagerStatus.Started, Managers.Arrangement.status);
        Assert.Equal(ManagerStatus.Started, Managers.Wardrobe.status);
        Assert.Equal("50", Managers.Coin.coinDisplay.text);
        Assert.True(Managers.Room.livingRoom.activeInHierarchy);
        Click("SleepButton");
        Assert.True(Find("Light").GetComponent<Light>().enabled);
    }

    [Fact]
    public void RestartShowsTheSavedCoinsAndRoomAndKeepsThePetAsleep()
    {
        ToggleLamp();
        Managers.Coin.AddCoins(25);
        Managers.Room.goToSupermarket();
        // The Supermarket check after Restart depends on this explicit SaveLastRoom and the Step
        // after it.
        Managers.Room.SaveLastRoom();
        EngineHost.Step();

        Restart();
        Assert.Equal("75", Managers.Coin.coinDisplay.text);
        Assert.Equal("75", Managers.Coin.coinDisplaySupermarket.text);
        Assert.True(Managers.Room.Supermarket.activeSelf);
        Assert.False(Managers.Room.livingRoom.activeSelf);
        Assert.False(Managers.Player.isAwake);
        float sleep = Managers.Player.sleep.value;
        EngineHost.RunSeconds(6f);
        // Still asleep after Restart, so sleep keeps rising by about 1 every 6 seconds.
        Assert.True(Managers.Player.sleep.value > sleep + 0.9f);

        Managers.Room.goToBedRoom();
        EngineHost.Step();
        Assert.False(Find("Light").GetComponent<Light>().enabled);
    }

    [Fact]
    public void LoadingBackThroughSceneNineBringsUpTheMainRoom()
    {
        Managers.Coin.AddCoins(5);
        Application.LoadLevel(9);
        Assert.Equal(9, Application.loadedLevel);
        // Managers.Room is null while scene 9 is loaded. One Step later scene 1 is loaded with a
        // started room and 50 + 5 = 55 coins.
        Assert.True(Managers.Room == null);
        EngineHost.Step();
        Assert.Equal(1, Application.loadedLevel);
        Assert.Equal(ManagerStatus.Started, Managers.Room.status);
        Assert.Equal("55", Managers.Coin.coinDisplay.text);
        Assert.True(Managers.Room.livingRoom.activeSelf);
    }
}
