using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Counts the foods the player holds, saved in PlayerPrefs under "inventory." + the food's ID, and
/// shows them in the kitchen's slots. A slot's food is known by its texture's name, as EatFood reads it.
/// </summary>
public class InventoryManager : MonoBehaviour, IGameManager
{
    private ManagerStatus _status;
    public ManagerStatus status
    {
        get { return _status; }
        private set { _status = value; }
    }

    /// <summary>
    /// Kitchen slots: an object with DragFood, tag "food" and a MeshRenderer, and its count label.
    /// </summary>
    public FoodContainer[] slots = new FoodContainer[0];

    private Dictionary<string, int> _counts;

    public void Startup()
    {
        MelvoNorCall.GetInstance().logi("InventoryManager Startup name:" + gameObject.name);
        _counts = new Dictionary<string, int>();
        foreach (Food food in Managers.Database.allFoodList)
        {
            _counts[food.ID] = PlayerPrefs.GetInt("inventory." + food.ID, 0);
        }
        FillEmptySlots();
        status = ManagerStatus.Started;
    }

    /// <summary>
    /// Buying passes "Food-potions-…" and BuyFood a texture name, so the id is matched to the
    /// database's ID without regard to case.
    /// </summary>
    private Food FindFood(string id)
    {
        foreach (Food food in Managers.Database.allFoodList)
        {
            if (string.Equals(food.ID, id, System.StringComparison.OrdinalIgnoreCase))
            {
                return food;
            }
        }
        return null;
    }

    public void AddItem(string id)
    {
        Food food = FindFood(id);
        if (food == null)
        {
            MelvoNorCall.GetInstance().logi("InventoryManager AddItem unknown id:" + id);
            return;
        }
        SetCount(food, _counts[food.ID] + 1);
        MelvoNorCall.GetInstance().logi("InventoryManager AddItem id:" + food.ID + " count:" + _counts[food.ID]);
        FillEmptySlots();
    }

    private void SetCount(Food food, int count)
    {
        _counts[food.ID] = count;
        PlayerPrefs.SetInt("inventory." + food.ID, count);
    }

    /// <summary>
    /// Uses up the food just eaten: the slot whose object is named DragFood.FoodName. Its count
    /// falls by one; at zero the food leaves the inventory and FillEmptySlots moves the next one up.
    /// </summary>
    public void InstantiateItem()
    {
        foreach (FoodContainer slot in slots)
        {
            if (slot.container.name != DragFood.FoodName)
            {
                continue;
            }
            Food food = FindFood(slot.container.GetComponent<MeshRenderer>().material.mainTexture.name);
            if (_counts[food.ID] > 0)
            {
                SetCount(food, _counts[food.ID] - 1);
                MelvoNorCall.GetInstance().logi("InventoryManager InstantiateItem id:" + food.ID + " left:" + _counts[food.ID]);
            }
            return;
        }
    }

    /// <summary>
    /// Puts each held food, in database order, into a slot: renderer on, its texture, its count.
    /// The slots left over are hidden with an empty label.
    /// </summary>
    public void FillEmptySlots()
    {
        int s = 0;
        foreach (Food food in Managers.Database.allFoodList)
        {
            if (s >= slots.Length)
            {
                break;
            }
            if (_counts[food.ID] > 0)
            {
                MeshRenderer renderer = slots[s].container.GetComponent<MeshRenderer>();
                renderer.material.mainTexture = Resources.Load("Textures/food/" + food.ID, typeof(Texture)) as Texture;
                renderer.enabled = true;
                slots[s].count.text = _counts[food.ID].ToString();
                s++;
            }
        }
        for (; s < slots.Length; s++)
        {
            slots[s].container.GetComponent<MeshRenderer>().enabled = false;
            slots[s].count.text = "";
        }
    }
}
