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
        Assert.True(Find("Light").GetComponent<Light>().enabled);
    }
}
