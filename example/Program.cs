using System;
using UnityEngine;

/// <summary>
/// The host's part: builds the scenes by build index, starts at scene 0, runs frames until the
/// main room is up and prints what it shows.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Scenes.Register();
        EngineHost.Start(0);
        for (int i = 0; i < 300 && (Application.loadedLevel != 1 || Managers.Room == null || Managers.Room.status != ManagerStatus.Started); i++)
        {
            EngineHost.Step();
        }
        EngineHost.Step(5);

        Console.WriteLine("scene: " + Application.loadedLevel);
        Console.WriteLine("coins: " + Managers.Coin.coinDisplay.text);
        Console.WriteLine("eat: " + Managers.Player.eat.value + ", play: " + Managers.Player.play.value + ", sleep: " + Managers.Player.sleep.value + ", wc: " + Managers.Player.wc.value);
        Console.WriteLine("awake: " + Managers.Player.isAwake);
        foreach (GameObject room in new[] { Managers.Room.livingRoom, Managers.Room.Kitchen, Managers.Room.BedRoom, Managers.Room.WC, Managers.Room.Gym, Managers.Room.Supermarket })
        {
            if (room.activeInHierarchy) Console.WriteLine("room: " + room.name);
        }
        EngineHost.Shutdown();
    }
}
