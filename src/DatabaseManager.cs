using System.Collections.Generic;
using UnityEngine;
using LitJson;

/// <summary>
/// Reads the item database (Resources/Database/items.json) with LitJson. Decorations and wardrobe
/// pieces sit under two keys, e.g. "house" then "walls"; foods are one list under "food".
/// </summary>
public class DatabaseManager : MonoBehaviour, IGameManager
{
    private ManagerStatus _status;
    public ManagerStatus status
    {
        get { return _status; }
        private set { _status = value; }
    }

    public List<Food> allFoodList;

    private JsonData _database;

    public void Startup()
    {
        MelvoNorCall.GetInstance().logi("DatabaseManager Startup name:" + gameObject.name);
        LoadDatabase();
        status = ManagerStatus.Started;
    }

    private void LoadDatabase()
    {
        TextAsset ta = Resources.Load("Database/items", typeof(TextAsset)) as TextAsset;
        _database = JsonMapper.ToObject(ta.text);

        allFoodList = new List<Food>();
        JsonData foods = _database["food"];
        for (int i = 0; i < foods.Count; i++)
        {
            JsonData f = foods[i];
            allFoodList.Add(new Food((string)f["ID"], (string)f["Title"], (int)f["LevelUnlock"], (int)f["Price"], (int)f["Restors"], (int)f["Shelf"]));
        }
        MelvoNorCall.GetInstance().logi("DatabaseManager LoadDatabase foods:" + allFoodList.Count);
    }

    /// <summary>
    /// A new list on every call, so each container keeps its own Bought and Selected flags. An item
    /// is bought when PlayerPrefs holds 1 under its ID (ArrangementManager.BuyItem) or when it is free.
    /// </summary>
    public List<Item> GetItemList(string level0, string level1)
    {
        List<Item> items = new List<Item>();
        JsonData list = _database[level0][level1];
        for (int i = 0; i < list.Count; i++)
        {
            JsonData d = list[i];
            Item item = new Item((string)d["ID"], (string)d["Title"], (int)d["LevelUnlock"], (int)d["Price"]);
            item.Bought = PlayerPrefs.GetInt(item.ID) == 1 || item.Price == 0;
            items.Add(item);
        }
        MelvoNorCall.GetInstance().logi("DatabaseManager GetItemList " + level0 + "/" + level1 + " items:" + items.Count);
        return items;
    }
}
