/*
 * Checks the room buttons and taps from a fresh game: each shows exactly one of the six rooms and
 * puts its objects in reach, and the kitchen and bedroom also move the character to their own
 * spot.
 */
using UnityEngine;
using Xunit;

public class RoomTests : GameTest
{
    static void AssertOnlyRoom(GameObject shown)
    {
        foreach (GameObject room in new[] { Managers.Room.livingRoom, Managers.Room.Kitchen, Managers.Room.BedRoom, Managers.Room.WC, Managers.Room.Gym, Managers.Room.Supermarket })
        {
            // Only the expected room is active; every other one is inactive.
            Assert.Equal(room == shown, room.activeSelf);
        }
    }

    [Fact]
    public void RoomButtonsShowTheirRoomFromAFreshGame()
    {
        Click("EatButton");
        AssertOnlyRoom(Managers.Room.Kitchen);
        Assert.Equal(Managers.Room.CharacterKitchenPostion, Managers.Room.Character.transform.position);
        Find("FoodSlot0");
        // Entering the kitchen logs the eat ad check through the Java "logi" call.
        Assert.True(JavaCalled("logi", "adsUnity ReklamaEat"));
        Tap("Fridge");
        AssertOnlyRoom(Managers.Room.Supermarket);
        Click("BackToKitchen");
        AssertOnlyRoom(Managers.Room.Kitchen);

        Click("WcButton");
        AssertOnlyRoom(Managers.Room.WC);
        Find("Soap");
        Find("Shower");
        Click("SleepButton");
        AssertOnlyRoom(Managers.Room.BedRoom);
        Assert.Equal(Managers.Room.CharacterBedRoomPostion, Managers.Room.Character.transform.position);
        Find("Lampa");
        Click("PlayButton");
        AssertOnlyRoom(Managers.Room.livingRoom);
        Click("GymIcon");
        AssertOnlyRoom(Managers.Room.Gym);
    }
}
