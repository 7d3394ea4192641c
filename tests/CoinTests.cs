/*
 * Checks that the coin manager saves every balance change under "coins" and mirrors it on both
 * labels. A change made after leaving the main room is saved at once but only shown when the room
 * reloads.
 */
using UnityEngine;
using Xunit;

public class CoinTests : GameTest
{
    [Fact]
    public void AddingAndRemovingCoinsSavesTheBalanceAndShowsIt()
    {
        Managers.Coin.AddCoins(100);
        Assert.Equal(150, PlayerPrefs.GetInt("coins"));
        Assert.Equal("150", Managers.Coin.coinDisplay.text);
        Assert.Equal("150", Managers.Coin.coinDisplaySupermarket.text);

        Managers.Coin.RemoveCoins(30);
        Assert.Equal(120, Managers.Coin.value);
        Assert.Equal(120, PlayerPrefs.GetInt("coins"));
        Assert.Equal("120", Managers.Coin.coinDisplay.text);
        Assert.Equal("120", Managers.Coin.coinDisplaySupermarket.text);
    }

    [Fact]
    public void CoinsAddedOutsideTheMainRoomAreSavedAndShownBackInIt()
    {
        CoinManager coins = Managers.Coin;
        Application.LoadLevel(2);
        coins.AddCoins(40);
        Assert.Equal(90, PlayerPrefs.GetInt("coins"));
        // The old room's label keeps showing 50 while the save already holds 50 + 40 = 90.
        Assert.Equal("50", coins.coinDisplay.text);

        Application.LoadLevel(9);
        // Steps up to 10 frames until scene 9 has brought the main room's coin manager back.
        for (int i = 0; i < 10 && Managers.Coin == null; i++)
        {
            EngineHost.Step();
        }
        Assert.Equal("90", Managers.Coin.coinDisplay.text);
    }
}
