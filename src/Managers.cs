using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Every manager is a component on the one object that holds this. Awake takes each, starts them
/// in turn (the database before those that read it, the room before the arrangement, whose
/// Startup calls Room.Exit), then waits a frame at a time until all report Started. It must wake
/// before the scene's other scripts, which read these in their own Awake.
/// </summary>
public class Managers : MonoBehaviour
{
    public static PlayerManager Player;
    public static RoomManager Room;
    public static LevelManager Level;
    public static ArrangementManager Arrangement;
    public static WardrobeManager Wardrobe;
    public static CoinManager Coin;
    public static InventoryManager Inventory;
    public static DatabaseManager Database;
    public static FoodShelfManager FoodShelf;

    private List<IGameManager> _redosled;

    public void Awake()
    {
        MelvoNorCall.GetInstance().logi("Managers Awake");

        Database = GetComponent<DatabaseManager>();
        Player = GetComponent<PlayerManager>();
        Level = GetComponent<LevelManager>();
        Coin = GetComponent<CoinManager>();
        Inventory = GetComponent<InventoryManager>();
        FoodShelf = GetComponent<FoodShelfManager>();
        Room = GetComponent<RoomManager>();
        Arrangement = GetComponent<ArrangementManager>();
        Wardrobe = GetComponent<WardrobeManager>();

        _redosled = new List<IGameManager>();
        _redosled.Add(Database);
        _redosled.Add(Player);
        _redosled.Add(Level);
        _redosled.Add(Coin);
        _redosled.Add(Inventory);
        _redosled.Add(FoodShelf);
        _redosled.Add(Room);
        _redosled.Add(Arrangement);
        _redosled.Add(Wardrobe);

        foreach (IGameManager manager in _redosled)
        {
            manager.Startup();
        }

        StartCoroutine(CekajPokretanje());
    }

    private IEnumerator CekajPokretanje()
    {
        int spremni = 0;
        while (spremni < _redosled.Count)
        {
            spremni = 0;
            foreach (IGameManager manager in _redosled)
            {
                if (manager.status == ManagerStatus.Started)
                {
                    spremni++;
                }
            }
            if (spremni < _redosled.Count)
            {
                yield return null;
            }
        }
        MelvoNorCall.GetInstance().logi("Managers all started: " + spremni + "/" + _redosled.Count);
    }
}
