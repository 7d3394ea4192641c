using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The supermarket's shelf: each food of the database stands on the shelf item its Shelf number
/// names (an index into shelfItems), textured by its ID. BuyFood sells only visible items, so foods
/// above the player's level and shelf items without a food stay hidden.
/// </summary>
public class FoodShelfManager : MonoBehaviour, IGameManager
{
    private ManagerStatus _status;
    public ManagerStatus status
    {
        get { return _status; }
        private set { _status = value; }
    }

    public GameObject foodPrefab;
    public List<GameObject> foodInCart = new List<GameObject>();
    public BuyFood[] shelfItems = new BuyFood[0];

    public void Startup()
    {
        MelvoNorCall.GetInstance().logi("FoodShelfManager Startup name:" + gameObject.name);
        ArrangeShelf();
        status = ManagerStatus.Started;
    }

    private void ArrangeShelf()
    {
        for (int i = 0; i < shelfItems.Length; i++)
        {
            shelfItems[i].GetComponent<Renderer>().enabled = false;
        }
        foreach (Food food in Managers.Database.allFoodList)
        {
            BuyFood item = shelfItems[food.Shelf];
            item.food = food;
            Renderer renderer = item.GetComponent<Renderer>();
            renderer.material.mainTexture = Resources.Load("Textures/food/" + food.ID, typeof(Texture)) as Texture;
            renderer.enabled = food.LevelUnlock <= Managers.Level.level;
        }
        MelvoNorCall.GetInstance().logi("FoodShelfManager ArrangeShelf level:" + Managers.Level.level);
    }
}
