/*
 * A kind of Item that adds a restore amount and a shelf value to the ID, title, unlock level and
 * price.
 */
using System;

public class Food : Item
{

    public int Restors { get; set; }
    public int Shelf { get; set; }
    public Food(String id, String title, int levelUnlock, int price,int restors,int shelf)
    {
        this.ID = id;
        this.Title = title;
        this.LevelUnlock = levelUnlock;
        this.Price = price;
        this.Restors = restors;
        this.Shelf = shelf;
    }
}
