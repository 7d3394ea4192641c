/*
 * Handles a click on a shop item. When its renderer is visible and the player has enough coins, it
 * charges the price and records the item in the inventory by texture name. It then spawns a copy
 * of the shared food prefab wearing this item's texture, plays a purchase clip and adds the copy
 * to the food shelf's cart list. When coins fall short it plays another clip and passes a
 * placement string to MelvoNorCall.showads.
 */
using UnityEngine;

public class BuyFood : MonoBehaviour {

    public AudioSource GlobalSource;
    public AudioClip   MoneyIma;
    public AudioClip   MoneyNema;

    [HideInInspector]
    public Food food;

    private GameObject _foodPrefab;
    private GameObject _foodCopy;
    private Vector3 _instantiatePosition;
    private Quaternion _instantiateRotation;
    private Material _newFoodMaterial;
    

    public void OnMouseDown() {
        MelvoNorCall.GetInstance().logi("BuyFood OnMouseDown ");
        // A price equal to the coins falls into this branch, so the else branch runs only when the
        // price exceeds the coins; e.g. 30 coins buys a 30-coin item and leaves 0.
        if (gameObject.GetComponent<Renderer>().enabled == true && food.Price <= Managers.Coin.value) {

            Managers.Coin.RemoveCoins(food.Price);
            Managers.Inventory.AddItem(gameObject.GetComponent<Renderer>().material.mainTexture.name);

            Debug.Log(gameObject.GetComponent<Renderer>().material.mainTexture.name);

            _foodPrefab = Managers.FoodShelf.foodPrefab;

            // The copy appears 0.1 units along z from the shelf item.
            _instantiatePosition = gameObject.transform.position + new Vector3(0, 0, 0.1f);
            _instantiateRotation = gameObject.transform.rotation;

            _newFoodMaterial = new Material(Shader.Find("Standard"));
            _newFoodMaterial.CopyPropertiesFromMaterial(gameObject.GetComponent<Renderer>().material);
            _newFoodMaterial.mainTexture = gameObject.GetComponent<Renderer>().material.mainTexture;

            // The material is assigned to the shared prefab before Instantiate, so the clone
            // starts with this item's texture, and the prefab keeps it until the next purchase.
            _foodPrefab.GetComponent<Renderer>().material = _newFoodMaterial;

            _foodCopy = Instantiate(_foodPrefab, _instantiatePosition, _instantiateRotation);

            GlobalSource.clip = this.MoneyIma;
            GlobalSource.Play();

            Managers.FoodShelf.foodInCart.Add(_foodCopy);


        } else if (gameObject.GetComponent<Renderer>().enabled == true && food.Price >= Managers.Coin.value) {
            GlobalSource.clip = MoneyNema;
            GlobalSource.Play();
            MelvoNorCall.GetInstance().showads("videorewardshop", "BuyFood OnMouseDown isActive");

        }

    }
    public void BuyGame() {
    }


}
