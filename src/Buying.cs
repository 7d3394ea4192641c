/*
 * Grants a fixed bundle of inventory items when BuyGame is called, logging each step through
 * MelvoNorCall.logi. BuyGame delegates to Buyui, which runs four helpers in order. Each helper
 * adds item ids to Managers.Inventory with one AddItem call per unit: five Max potions, ten Energy
 * potions, ten Hungry potions and one Sleep potion. A single BuyGame call therefore adds 26 items.
 */
using UnityEngine;

public class Buying : MonoBehaviour
{
	public Buying()
	{

	}

	// Use this for initialization
	void Start ()
	{
		MelvoNorCall.GetInstance().logi ("Buying Start ");

	}
	
	/// <summary>
	/// Nothing here records that the bundle was already granted, so each call adds all 26 items
	/// again.
	/// </summary>
	public void BuyGame()
	{
		MelvoNorCall.GetInstance().logi ("Buying BuyGame ");
		Buyui();
		
		
		
	}
	
	
	
	/// <summary>
	/// The order decides the order of the items added to the inventory: Max, then Energy, then
	/// Food, then Sleep.
	/// </summary>
	void Buyui()
	{
		MelvoNorCall.GetInstance().logi ("Buying Buyui ");
		MaxPotions();
		Energy();
		Food ();
		SleepPotions();
	}


	/// <summary>
	/// This helper adds a single unit, while the other helpers add five or ten.
	/// </summary>
	void SleepPotions ()
	{
		Managers.Inventory.AddItem("Food-potions-4-Sleep-Potion");
	}

	/// <summary>
	/// The count is the number of repeated calls, so change the quantity by adding or removing
	/// lines.
	/// </summary>
	void MaxPotions(){
		Managers.Inventory.AddItem("Food-potions-3-Max-Potion");
		Managers.Inventory.AddItem("Food-potions-3-Max-Potion");
		Managers.Inventory.AddItem("Food-potions-3-Max-Potion");
		Managers.Inventory.AddItem("Food-potions-3-Max-Potion");
		Managers.Inventory.AddItem("Food-potions-3-Max-Potion");

	}
	
	void Energy(){
		Managers.Inventory.AddItem("Food-potions-1-Energy-Potion");
		Managers.Inventory.AddItem("Food-potions-1-Energy-Potion");
		Managers.Inventory.AddItem("Food-potions-1-Energy-Potion");
		Managers.Inventory.AddItem("Food-potions-1-Energy-Potion");
		Managers.Inventory.AddItem("Food-potions-1-Energy-Potion");
		Managers.Inventory.AddItem("Food-potions-1-Energy-Potion");
		Managers.Inventory.AddItem("Food-potions-1-Energy-Potion");
		Managers.Inventory.AddItem("Food-potions-1-Energy-Potion");
		Managers.Inventory.AddItem("Food-potions-1-Energy-Potion");
		Managers.Inventory.AddItem("Food-potions-1-Energy-Potion");
	}
	
	void Food(){
		Managers.Inventory.AddItem("Food-potions-2-Hungry-Potion");
		Managers.Inventory.AddItem("Food-potions-2-Hungry-Potion");
		Managers.Inventory.AddItem("Food-potions-2-Hungry-Potion");
		Managers.Inventory.AddItem("Food-potions-2-Hungry-Potion");
		Managers.Inventory.AddItem("Food-potions-2-Hungry-Potion");
		Managers.Inventory.AddItem("Food-potions-2-Hungry-Potion");
		Managers.Inventory.AddItem("Food-potions-2-Hungry-Potion");
		Managers.Inventory.AddItem("Food-potions-2-Hungry-Potion");
		Managers.Inventory.AddItem("Food-potions-2-Hungry-Potion");
		Managers.Inventory.AddItem("Food-potions-2-Hungry-Potion");
	}
	
}
