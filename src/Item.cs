using System;

/// <summary>
/// One entry of the database: a decoration, a wardrobe piece or (as Food) a food. The ID is also
/// the texture or prefab name and the PlayerPrefs key that marks it bought.
/// </summary>
[System.Serializable]
public class Item
{
    public String ID { get; set; }
    public String Title { get; set; }
    public int LevelUnlock { get; set; }
    public int Price { get; set; }
    public bool Bought { get; set; }
    public bool Selected { get; set; }

    public Item()
    {
    }

    public Item(String id, String title, int levelUnlock, int price)
    {
        this.ID = id;
        this.Title = title;
        this.LevelUnlock = levelUnlock;
        this.Price = price;
    }
}
