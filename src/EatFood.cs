/*
 * Drives the pet's reactions to touch and to food dragged onto it. Clicks build a tap counter that
 * ends in a fall animation, throttled by a 4-second cooldown. While a collider tagged "food"
 * overlaps, each physics step reads the item's texture name as its ID. When DragFood._canEat
 * allows it and the item is still visible, the item's effect is applied to the player's needs, its
 * mesh is hidden and "Eat Second" usually plays. Hiding the renderer is what marks an item as
 * used.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class EatFood : MonoBehaviour {

    private List <Food> _food;
    private string _eatFoodID;
    public CharacterSoundPlayer status { get; private set; }
    /// <summary>
    /// Counts accepted head taps from 0 to 3; reaching 3 arms the fall on the next accepted click.
    /// </summary>
    private int _hitCNT;
    private Coroutine _canBeHitCorutine;
    private Animator _anim;
    private bool _canBeHit = true;

    public void Start () {
        _anim = Managers.Player.anim;

    }

    /// <summary>
    /// Trace: accepted clicks raise the count to 1, 2 and 3, playing HeadTouch each time, and the
    /// fourth plays Fall and resets it to 0. A Fall still playing blocks the increment, and a
    /// HeadTouch still playing blocks the fall.
    /// </summary>
    public void OnMouseDown() {
        if(_canBeHit) {
            if (_hitCNT == 3) {
                if (!Managers.Player.anim.GetCurrentAnimatorStateInfo(0).IsName("HeadTouch")) {
                    Managers.Player.anim.Play("Fall");
                    _hitCNT = 0;
                    Debug.Log(_eatFoodID);
                }
            }
            else  {
                if (!Managers.Player.anim.GetCurrentAnimatorStateInfo(0).IsName("Fall")) {
                    _hitCNT++;
                    Managers.Player.anim.Play("HeadTouch");
                }
            }
        }
   
            // Runs on every click, accepted or not, so input stays closed for 4 s after the first
            // click, and extra clicks queue more re-enable calls. Invoke finds ToogleCanBeHit by
            // name, so renaming that method breaks the cooldown.
            _canBeHit = false;
            Invoke("ToogleCanBeHit",4f);

    }

    public void  ToogleCanBeHit() {
        _canBeHit = true;
    }

    /// <summary>
    /// Called every physics step while overlapping, so an item that fails every condition below
    /// stays visible and is retried each step until it leaves.
    /// </summary>
    public void OnTriggerStay (Collider other) {
        if(other.tag == "food") {
           
            // Until the "firstLaunch" key exists, the Spavaj and Food animator integers are forced
            // to 1 and 0 on every overlap step.
            if(!PlayerPrefs.HasKey("firstLaunch")) {
                Managers.Player.anim.SetInteger("Spavaj", 1);
                Managers.Player.anim.SetInteger("Food", 0);
            }
            Debug.Log("Eat1");
            Debug.Log(DragFood._canEat + "StaJe");
            _eatFoodID = other.gameObject.GetComponent<Renderer>().material.mainTexture.name;
            // A hidden item was eaten on an earlier step of this overlap.
            if (DragFood._canEat && other.gameObject.GetComponent<MeshRenderer>().enabled) {
                Debug.Log("Eat2");
                // Everything except the four named potions goes through the food list here, drinks
                // included, while eat is under 95; at exactly 95 nothing is restored.
                if(_eatFoodID != "food-potions-3-Max-Potion" && _eatFoodID !="food-potions-1-Energy-Potion" && _eatFoodID != "food-potions-2-Hungry-Potion" && _eatFoodID != "food-potions-4-Sleep-Potion" && Managers.Player.eat.value < 95f ) {

                    _food = Managers.Database.allFoodList;
                    // There is no break: each list entry with this ID adds its Restors again, and
                    // an ID missing from the list restores nothing and leaves the item visible.
                    for (int i = 0; i < _food.Count; i++) {
                        if (_food[i].ID == _eatFoodID) {
                            Managers.Player.eat.IncEatValue(_food[i].Restors);
                            other.gameObject.GetComponent<MeshRenderer>().enabled = false;
                            // Drinks skip the animation here, but their own blocks below are
                            // separate ifs and can still play it in the same call when sleep is
                            // under 95.
                            if (_eatFoodID != "food-drinks-1-Coffee" && _eatFoodID != "food-drinks-2-Ice-Tea" && _eatFoodID != "food-drinks-3-Milk" && _eatFoodID != "food-drinks-5-Orange-Juice" && _eatFoodID != "food-drinks-4-Milkshake" && _eatFoodID != "food-drinks-6-Orangeade" && _eatFoodID != "food-potions-7-Strawberry-Juice" && _eatFoodID != "food-drinks-7-Strawberry-Juice") {
                                _anim.Play("Eat Second");
                            }
                        }
                    }

                }

                if (_eatFoodID == "food-potions-4-Sleep-Potion" && Managers.Player.sleep.value < 100f) {

                    Managers.Player.sleep.value = 100f;
                    Managers.Player.sleep.slid.value = Managers.Player.sleep.value;
                    Managers.Player.sleep.SetPercentageText();

                    other.gameObject.GetComponent<MeshRenderer>().enabled = false;
                            _anim.Play("Eat Second");
                }
                // Runs when any one of the four needs is under 100, then fills all four to 100,
                // keeping each slider and percentage text in step.
                if (_eatFoodID == "food-potions-3-Max-Potion") {
                    if (Managers.Player.eat.value < 100f || Managers.Player.wc.value < 100f || Managers.Player.play.value < 100f || Managers.Player.sleep.value < 100f) {
                        Managers.Player.eat.value = 100f;
                        Managers.Player.eat.slid.value = Managers.Player.eat.value;
                        Managers.Player.eat.SetPercentageText();

                        Managers.Player.sleep.value = 100f;
                        Managers.Player.sleep.slid.value = Managers.Player.sleep.value;
                        Managers.Player.sleep.SetPercentageText();

                        Managers.Player.wc.value = 100f;
                        Managers.Player.wc.slid.value = Managers.Player.sleep.value;
                        Managers.Player.wc.SetPercentageText();

                        Managers.Player.play.value = 100f;
                        Managers.Player.play.slid.value = Managers.Player.play.value;
                        Managers.Player.play.SetPercentageText();


                        other.gameObject.GetComponent<MeshRenderer>().enabled = false;
                                _anim.Play("Eat Second");
                    }
                }
                if (_eatFoodID == "food-potions-1-Energy-Potion" && Managers.Player.play.value < 100f) {

                    Managers.Player.play.value = 100f;
                    Managers.Player.play.slid.value = Managers.Player.play.value;
                    Managers.Player.play.SetPercentageText();

                    other.gameObject.GetComponent<MeshRenderer>().enabled = false;
                        _anim.Play("Eat Second");

                    print(Managers.Player.play.value);
                }
                // Unlike the food-list path, this sets eat straight to 100 instead of adding a
                // Restors amount.
                if (_eatFoodID == "food-potions-2-Hungry-Potion" && Managers.Player.eat.value < 95f) {

                    Managers.Player.eat.value = 100f;
                    Managers.Player.eat.slid.value = Managers.Player.eat.value;
                    Managers.Player.eat.SetPercentageText();

                    other.gameObject.GetComponent<MeshRenderer>().enabled = false;
                        _anim.Play("Eat Second");

                    print(Managers.Player.sleep.value);
                }
                // The drink blocks only check sleep under 95 and change no need value here; Coffee
                // also triggers the player's PlayerPrefs autosave.
                if (_eatFoodID == "food-drinks-1-Coffee" && Managers.Player.sleep.value < 95f) {
                    other.gameObject.GetComponent<MeshRenderer>().enabled = false;
                    Managers.Player.AutoSavePlayerPrefs();
                    
                    _anim.Play("Eat Second");

                }
                if (_eatFoodID == "food-drinks-2-Ice-Tea" && Managers.Player.sleep.value < 95f) {
                    other.gameObject.GetComponent<MeshRenderer>().enabled = false;
                    _anim.Play("Eat Second");

                }
                if (_eatFoodID == "food-drinks-3-Milk" && Managers.Player.sleep.value < 95f) {
                    other.gameObject.GetComponent<MeshRenderer>().enabled = false;
                    _anim.Play("Eat Second");

                }
                // The sleep slider and text are refreshed to the current value, which this block
                // leaves unchanged.
                if (_eatFoodID == "food-drinks-4-Milkshake" && Managers.Player.sleep.value < 95f) {
                   
                    Managers.Player.sleep.slid.value = Managers.Player.sleep.value;
                    Managers.Player.sleep.SetPercentageText();
                    other.gameObject.GetComponent<MeshRenderer>().enabled = false;
                     _anim.Play("Eat Second");

                }
                if (_eatFoodID == "food-drinks-5-Orange-Juice" && Managers.Player.sleep.value < 95f) {
                    other.gameObject.GetComponent<MeshRenderer>().enabled = false;
                    _anim.Play("Eat Second");

                }
                if (_eatFoodID == "food-drinks-6-Orangeade" && Managers.Player.sleep.value < 95f) {
                    other.gameObject.GetComponent<MeshRenderer>().enabled = false;
                     _anim.Play("Eat Second");
                }
                // This potion ID also went through the food-list branch, since only four potion
                // IDs are excluded there.
                if (_eatFoodID == "food-potions-7-Strawberry-Juice" && Managers.Player.sleep.value < 95f) {
                    other.gameObject.GetComponent<MeshRenderer>().enabled = false;
                    PlayerPrefs.Save();
                   _anim.Play("Eat Second");
                }
            }
        }

    }
}

/// <summary>
/// Serializable so Unity can show this container-and-count pair in the Inspector as a field of
/// other components.
/// </summary>
[System.Serializable]
public class FoodContainer {
    public GameObject container;
    public Text count;
}
