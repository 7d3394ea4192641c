/*
 * One placeable slot of interchangeable items in the category named by JSONLevel0 and JSONLevel1,
 * loaded from Managers.Database. It keeps _currentItem for the item being previewed and
 * _selectedItem for the one chosen. Only _selectedItem is saved to PlayerPrefs, under a key built
 * from both levels and uniqueID. Showing an item either swaps a material texture or instantiates a
 * prefab as a child, then refreshes the ArrangementManager panel. Awake needs Managers.Arrangement
 * and Managers.Database to be ready.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class InstantiateItems : MonoBehaviour
{ 
    public string JSONLevel0;
    public string JSONLevel1;

    public int uniqueID;
    public int defaultItem;

    [HideInInspector]
    public int _currentItem;
    [HideInInspector]
    public int _selectedItem;

    public List<Item> _items;

    public bool _setMaterialOnly;
    public bool _twoMaterials;
    public Material _material;
    public Material _material2;

    private ArrangementManager _arrangementManager;
    private GameObject _item;
    private GameObject _houseArrangementPanel;

    private string _currentItemPrefs;
    private string _selectedItemPrefs;

    /// <summary>
    /// For example, levels "house" and "sofa" with uniqueID 2 give the key
    /// "house.sofa.2._selectedItem", which reads as 0 when absent. Without the "firstLaunch" key,
    /// the index is only saved and nothing is instantiated.
    /// </summary>
    public void Awake()
    {
        _selectedItemPrefs = JSONLevel0 + "." + JSONLevel1 + "." + uniqueID + "._selectedItem";

        _selectedItem = PlayerPrefs.GetInt(_selectedItemPrefs, 0);
        _currentItem = _selectedItem;

        _arrangementManager = Managers.Arrangement;
        _houseArrangementPanel = _arrangementManager.arrangementPanel;

        _houseArrangementPanel.SetActive(false);

        _items = Managers.Database.GetItemList(JSONLevel0, JSONLevel1);

        if (!PlayerPrefs.HasKey("firstLaunch"))
        {
            SaveItemsUsed();
        }
        else
        {
             InstantiateSelectedItem();
        }
    }

    /// <summary>
    /// Reverts every arrangement and wardrobe container to its selected item, advances this one and
    /// opens the panel. It then registers this container as the target of the manager's buttons.
    /// </summary>
    public void CicleItems()
    {
        Managers.Arrangement.VracajNormalno();
        Managers.Wardrobe.VracajNormalno();
        Managers.Arrangement.NextItem_func();
        Debug.Log("CicleItem");
        // Wraps at the end: with 3 items, index 2 goes to 0.
        if (_currentItem >= _items.Count - 1)
        {
            _currentItem = 0;
        }
        else
        {
            _currentItem++;
        }


        InstantiateItem(_currentItem);

        _houseArrangementPanel.SetActive(true);

        _arrangementManager._lastInstanciateItemsUsed = this;

        if (Managers.Wardrobe.isActiveWarderobe )
        {
            Managers.Player.anim.Play("Wardrobe Iddle");
        }
    }

    public void NextItem()
    {
        if (_currentItem >= _items.Count - 1)
        {
            _currentItem = 0;
        }
        else
        {
            _currentItem++;
        }

        InstantiateItem(_currentItem);
    }

    public void PreviousItem()
    {
        // Wraps at the start: with 3 items, index 0 goes to 2.
        if (_currentItem <= 0)
        {
            _currentItem = _items.Count - 1;
        } 
        else
        {
            _currentItem--;
        } 

        InstantiateItem(_currentItem);
    }

    public Item getCurrentItem()
    {
        return _items[_currentItem];
    }

    public void isItemBought(bool _bought)
    {
        _items[_currentItem].Bought = _bought;
    }

    /// <summary>
    /// Texture-only slots load from Textures/JSONLevel0/JSONLevel1. Two-material slots load one
    /// texture from the wardrobe folder into both materials. Other slots replace their child with
    /// the prefab, parented with worldPositionStays false so it keeps its local transform. The
    /// buttons then follow the item's Bought flag.
    /// </summary>
    public void InstantiateItem(int itemFromJSON)
    {
        if (_setMaterialOnly && !_twoMaterials)
        {
            _material.mainTexture = Resources.Load("Textures/" + JSONLevel0 + "/" + JSONLevel1 + "/" + _items[itemFromJSON].ID, typeof(Texture)) as Texture;
        }
        else if (_setMaterialOnly && _twoMaterials)
        {
            _material2.mainTexture = Resources.Load("Textures/wardrobe/" + JSONLevel1 + "/" + _items[itemFromJSON].ID, typeof(Texture)) as Texture;
            _material.mainTexture = Resources.Load("Textures/wardrobe/" + JSONLevel1 + "/" + _items[itemFromJSON].ID, typeof(Texture)) as Texture;
        }
        else
        {
            foreach (Transform child in transform)
            {
                // Destroy is deferred until the end of the frame, so the old children still exist
                // during the rest of this call.
                Destroy(child.gameObject);
            }

            _item = Instantiate(Resources.Load("Prefabs/" + JSONLevel0 + "/" + JSONLevel1 + "/" + _items[itemFromJSON].ID)) as GameObject;
            _item.transform.SetParent(this.gameObject.transform, false);
        }

        _arrangementManager.SetDisplayText(_items[itemFromJSON].Title, _items[itemFromJSON].Price, _items[itemFromJSON].LevelUnlock);

        if (_items[itemFromJSON].Bought)
        {
            _arrangementManager.buyButton.SetActive(false);
            _arrangementManager.levelUnlockDisplay.SetActive(false);
            _arrangementManager.selectButton.SetActive(true);

        }
        else
        {

            _arrangementManager.buyButton.SetActive(true);
            _arrangementManager.levelUnlockDisplay.SetActive(true);
            _arrangementManager.selectButton.SetActive(false);
        }
    }

    public void InstantiateSelectedItem()
    {
        InstantiateItem(_selectedItem);
    }

    /// <summary>
    /// Acts only when defaultItem is 1: it shows index 0 and makes it selected without saving it.
    /// </summary>
    public void InstantiateDefaultItem()
    {
        if (defaultItem == 1)
        {
            InstantiateItem(defaultItem - 1);
            _selectedItem = defaultItem - 1;
        }
    }

    public void SelectItem()
    {
        _selectedItem = _currentItem;
        _items[_currentItem].Selected = true;
    }

    /// <summary>
    /// Writes the selected index and flushes PlayerPrefs to storage right away.
    /// </summary>
    public void SaveItemsUsed()
    {
        PlayerPrefs.SetInt(_selectedItemPrefs, _selectedItem);
        PlayerPrefs.Save();
    }
}
