/*
 * Runs the house-arrangement shop and the sleep speed-up flow around it. The buy, select, next and
 * previous buttons act on the InstantiateItems container stored in _lastInstanciateItemsUsed. That
 * container is registered by its CicleItems, so it must be set before any of those buttons are
 * used. SetDisplayText caches the shown item's price and unlock level for BuyItem to check.
 * ArrangementMode switches between arrangement mode and the normal room widgets for whichever room
 * is active, and on exit it saves every container's selection. OnApplicationFocus tidies panels,
 * banners and the room layout when the app gains or loses focus.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ArrangementManager : MonoBehaviour, IGameManager
{
    private ManagerStatus _status;
    public ManagerStatus status
    {
        get
        {
            return this._status;
        }
        private set
        {
            this._status = value;
        }
    }
    public Button EnterArrang;
    public GameObject LevelePanel;
    public GameObject SettingsPanel;
    public AudioClip Select;
    public AudioSource Global;
    public AudioClip ImaPare;
    public AudioClip NemaPare;
    public AudioClip Next;
    public AudioClip Panel;
    public GameObject Speeduppanel;
    public GameObject Speedup;
    public GameObject ThanksForWatching;
    public GameObject Beloafter;

    /// <summary>
    /// Set to 1 by a successful BuyItem and back to 0 by a failed one; ArrangementMode(false) reads
    /// it once to pick an exit animation, then clears it.
    /// </summary>
    public float Buyed;
    public BoxCollider sapunn;

    /// <summary>
    /// Container whose item the panel currently shows; CallNextItem, CallPreviousItem, BuyItem and
    /// SelectItem all dereference it.
    /// </summary>
    [HideInInspector]
    public InstantiateItems _lastInstanciateItemsUsed;

    public Text itemTitle;
    public Text itemUnlockLevelText;
    public Text itemPriceText;
    public GameObject buyButton;
    public GameObject selectButton;
    public GameObject levelUnlockDisplay;
    public GameObject lockImage;
    public GameObject arrangementPanel;
    public GameObject enterArrangementButton;
    public BoxCollider2D consolegame;
    public GameObject exitArrangementButton;
    public GameObject playerUI;
    public GameObject shower;
    public GameObject foodCanvas;
    public GameObject EnterWardrobeMode;
    public GameObject Open;
    public GameObject Sapun;
    public GameObject prekidac;
    public GameObject FoodKontejer;
    public Animator ArangmentIcon;
    /// <summary>
    /// True while arrangement mode is on; only ArrangementMode writes it, and OnApplicationFocus
    /// reads it to re-hide room widgets when focus returns.
    /// </summary>
    public bool isActiveArrangment;

    [HideInInspector]
    public GameObject _displayCanvas;
    /// <summary>
    /// Re-read from Managers.Room.currentArrangementCanvas on every ArrangementMode call, so it
    /// always belongs to the room that is current at that moment.
    /// </summary>
    private GameObject _houseArrangementCanvas;

    /// <summary>
    /// Cached by SetDisplayText so BuyItem can test price and level without asking the container
    /// again.
    /// </summary>
    private int _itemUnlockLevel;
    private int _itemPrice;
    public GameObject Guitar;
    public GameObject MiniGames;
    public GameObject PushRecord;
    /// <summary>
    /// Leaves the current room through Managers.Room.Exit, clears any pending purchase flag, then
    /// reports Started; the status setter is private, so only this class changes it.
    /// </summary>
    public void Startup()
    {
        Managers.Room.Exit();
        Buyed = 0;
        status = ManagerStatus.Started;
        MelvoNorCall.GetInstance().logi("ArrangementManager Startup");
    }

    /// <summary>
    /// Unity calls this on focus gain and loss. On gain, the speed-up button shows only when a
    /// reward video is available and the player is not awake. The banner is hidden if the settings,
    /// supermarket or mini-game panel is open: settings is also closed, and a mini game also exits
    /// the room. In every other case the banner is shown.
    /// </summary>
    public void OnApplicationFocus(bool focus)
    {
        MelvoNorCall.GetInstance().logi("ArrangementManager OnApplicationFocus focus:" + focus.ToString());

        if (focus)
        {
            Managers.Room.speaktalk = false;
            if (adsUnity.IMA_rewardVideo && !Managers.Player.isAwake)
            { Speedup.SetActive(true); }
            else
            { Speedup.SetActive(false); }

            // Keeps the BobVolume mixer parameter muted while the level-up canvas is still up
            // after returning.
            if (Managers.Level.levelUpCanvas.activeInHierarchy)
            {
                Managers.Player.KarakterZvuk.SetFloat("BobVolume", -80f);
            }

            if (SettingsPanel.activeInHierarchy)
            {
                adsUnity.HideBanner();
                SettingsPanel.SetActive(false);
            }
            else if (Managers.Room.Supermarket.activeInHierarchy)
            {
                adsUnity.HideBanner();
            }
            else if (Managers.Room.MiniGamePanel.activeInHierarchy)
            {
                adsUnity.HideBanner();
                Managers.Room.Exit();
            }
            else
            {
                adsUnity.ShowBanner();
            }

            // Reapplies the arrangement layout so room widgets and the console collider stay off
            // while the mode is active.
            if (isActiveArrangment)
            {
                Managers.Room.Character.transform.position = Managers.Room.PausePosition;
                EnterWardrobeMode.SetActive(false);
                Open.SetActive(false);
                Guitar.SetActive(false);
                MiniGames.SetActive(false);
                PushRecord.SetActive(false);
                consolegame.enabled = false;
                Managers.Room.GoToGymIcon.SetActive(false);
                Managers.Player.anim.Play("Settings");
                Managers.Room.Gift.SetActive(false);
            }


        }



        // On loss, every transient panel is closed and arrangement mode is left.
        // ArrangementMode(false) also rebuilds and saves each container's selection, so items only
        // previewed are dropped. Wardrobe mode is left only when it is active.
        if (!focus)
        {
 
            Managers.Room.speaktalk = false;
            Beloafter.SetActive(false);
            ThanksForWatching.SetActive(false);
            Speeduppanel.SetActive(false);
            ArrangementMode(false);
            if (Managers.Player.isAwake)
            { Managers.Player.anim.Play("Settings"); }
            Managers.Room.Giftpanel.SetActive(false);
            Managers.Room.NoQuit();
            Managers.Room.Gift.SetActive(false);
            if (Managers.Wardrobe.isActiveWarderobe)
            {
                Managers.Wardrobe.WardrobeMode(false);
            }
        }
    }

    /// <summary>
    /// The lock image hides when the level is at least the unlock level (&gt;=). For example, level
    /// 3 with unlock 5 shows the lock, while level 5 with unlock 5 hides it. The title is passed
    /// through getEn2Ch before it is displayed.
    /// </summary>
    public void SetDisplayText(string _title, int _price, int _unlockLevel)
    {
        _itemPrice = _price;
        _itemUnlockLevel = _unlockLevel;
        if (Managers.Level.level >= _itemUnlockLevel)
        {
            lockImage.SetActive(false);
        }
        else
        {
            lockImage.SetActive(true);
        }

        itemTitle.text = MelvoNorCall.GetInstance().getEn2Ch(_title);
        itemPriceText.text = _price.ToString();
        itemUnlockLevelText.text = _unlockLevel.ToString();
    }

    /// <summary>
    /// Plays the Next clip and then advances the registered container, which wraps from the last
    /// item to the first.
    /// </summary>
    public void CallNextItem()
    {
        NextItem_func();
        _lastInstanciateItemsUsed.NextItem();
    }

    /// <summary>
    /// Fills sleep to 100 and syncs the slider and percentage text straight away. The thanks panel
    /// follows 2.5 seconds later through izbaciPanel, which is started by name, so the string must
    /// match the method name.
    /// </summary>
    public void Collect()
    {

        MelvoNorCall.GetInstance().logi("ArrangementManager Collect ");
        StartCoroutine("izbaciPanel");
        Managers.Player.KarakterZvuk.SetFloat("BobVolume", -80f);
        Managers.Player.sleep.value = 100;
        Managers.Player.sleep.slid.value = (Managers.Player.sleep.value);
        Managers.Player.sleep.SetPercentageText();

    }

    /// <summary>
    /// Closes the thanks panel, brings back the buttons that ShowVideospeed and SpeedUp hid,
    /// unmutes BobVolume and flashes Beloafter.
    /// </summary>
    public void ClickCollect()
    {
        MelvoNorCall.GetInstance().logi("ArrangementManager ClickCollect ");
        enterArrangementButton.SetActive(true);
        prekidac.SetActive(true);
        ThanksForWatching.SetActive(false);
        Managers.Player.KarakterZvuk.SetFloat("BobVolume", 0f);
        StartCoroutine("Belo");
    }

    /// <summary>
    /// Shows Beloafter for 0.2 seconds, then hides it.
    /// </summary>
    IEnumerator Belo()
    {
        Beloafter.SetActive(true);
        yield return new WaitForSeconds(0.2f);
        Beloafter.SetActive(false);
    }
    /// <summary>
    /// Hides the entry button, prekidac and both speed-up objects, and mutes BobVolume before
    /// asking adsUnity for a reward video with the placement "Sleep".
    /// </summary>
    public void ShowVideospeed()
    {
        MelvoNorCall.GetInstance().logi("ArrangementManager ShowVideospeed ");
        enterArrangementButton.SetActive(false);
        prekidac.SetActive(false);
        Managers.Player.KarakterZvuk.SetFloat("BobVolume", -80f);
        Speeduppanel.SetActive(false);
        Speedup.SetActive(false);
        adsUnity.ShowRewardVideo("Sleep");
    } 

    /// <summary>
    /// Waits 2.5 seconds, then shows the thanks panel and plays the Panel clip at half volume.
    /// </summary>
    IEnumerator izbaciPanel()
    {
        yield return new WaitForSeconds(2.5f);
        ThanksForWatching.SetActive(true);
        Global.clip = Panel;
        Global.Play();
        Global.volume = 0.5f;
    }
     
    /// <summary>
    /// Opens the speed-up panel and hides the arrangement entry button and prekidac while it is
    /// open.
    /// </summary>
    public void SpeedUp()
    {
        MelvoNorCall.GetInstance().logi("ArrangementManager SpeedUp ");
        Managers.Player.KarakterZvuk.SetFloat("BobVolume", -80f);
        Speeduppanel.SetActive(true);
        Speedup.SetActive(false);
        Global.clip = Panel;
        Global.Play();
        Global.volume = 0.5f;
        enterArrangementButton.SetActive(false);
        prekidac.SetActive(false);
    }
    /// <summary>
    /// Closes the speed-up panel, unmutes BobVolume and restores prekidac. It keeps the living-room
    /// widgets hidden. The Speedup button returns only when a reward video is available.
    /// </summary>
    public void SpeedUpexit()
    {
        MelvoNorCall.GetInstance().logi("ArrangementManager SpeedUpexit ");
        Managers.Player.KarakterZvuk.SetFloat("BobVolume", 0f);
        EnterWardrobeMode.SetActive(false);
        enterArrangementButton.SetActive(false);
        Open.SetActive(false);
        Guitar.SetActive(false);
        MiniGames.SetActive(false);
        Speeduppanel.SetActive(false);
        prekidac.SetActive(true);
        if (adsUnity.IMA_rewardVideo)
        { Speedup.SetActive(true); }
        else
        { Speedup.SetActive(false); }
    }
    /// <summary>
    /// Plays the Next clip and steps the registered container back, wrapping from the first item to
    /// the last.
    /// </summary>
    public void CallPreviousItem()
    {
        NextItem_func();
        _lastInstanciateItemsUsed.PreviousItem();
    }

    /// <summary>
    /// A purchase needs both enough coins and the required level, and a price equal to the balance
    /// is allowed. For example, price 50 with 50 coins at a high enough level succeeds. On success
    /// the coins are removed, PlayerPrefs stores 1 under the item's ID, and the buy button is
    /// swapped for select. The item is then selected, and Buyed is set.
    /// </summary>
    public void BuyItem()
    { MelvoNorCall.GetInstance().logi("ArrangementManager BuyItem ");
        if (_itemPrice <= Managers.Coin.value && Managers.Level.level >= _itemUnlockLevel)
        {
            Managers.Coin.RemoveCoins(_itemPrice);
            PlayerPrefs.SetInt(_lastInstanciateItemsUsed.getCurrentItem().ID, 1);
            _lastInstanciateItemsUsed.isItemBought(true);
            buyButton.SetActive(false);
            levelUnlockDisplay.SetActive(false);
            selectButton.SetActive(true);
            Global.clip = ImaPare;
            Global.Play();
            Global.volume = 0.5f;
            // SelectItem reassigns the same AudioSource, so the Select clip replaces the ImaPare
            // clip started just above.
            SelectItem();
            Buyed = 1;
        }
        else
        { Buyed = 0;
            Global.clip = NemaPare;
            Global.Play();
            Global.volume = 0.5f;
            // The showads call happens only when coins are short, so a failure caused only by the
            // level plays the NemaPare clip without it.
            if (_itemPrice > Managers.Coin.value)
            {
                MelvoNorCall.GetInstance().showads("videorewardshop", "ArrangementManager BuyItem");
            }
        }
    }

    /// <summary>
    /// Marks the container's current item as selected in memory. The index is written to
    /// PlayerPrefs only when SaveItemsUsed runs, on leaving arrangement mode or through
    /// VracajNormalno.
    /// </summary>
    public void SelectItem()
    {
        Global.clip = Select;
        Global.Play();
        Global.volume = 0.5f;
        _lastInstanciateItemsUsed.SelectItem();
    }
    /// <summary>
    /// Plays only the Next clip; the navigation methods and InstantiateItems.CicleItems use it as
    /// their click sound.
    /// </summary>
    public void NextItem_func()
    {
        Global.clip = Next;
        Global.Play();
        Global.volume = 0.5f;
    }
    /// <summary>
    /// The first part turns player UI, Sapun, shower and food canvas opposite to the arrangement
    /// canvas, hides the item panel and parks the character at PausePosition. Entering then hides
    /// every room widget. Leaving restores the widgets for the first match among living room,
    /// kitchen, WC, numberTwo and bedroom. After that it saves all containers.
    /// </summary>
    public void ArrangementMode(bool isActive)
    {
        Debug.Log("test");
        MelvoNorCall.GetInstance().logi("ArrangementManager ArrangementMode isActive:" + isActive.ToString());
        isActiveArrangment = isActive;
        Debug.Log(isActiveArrangment);

        _houseArrangementCanvas = Managers.Room.currentArrangementCanvas;
        playerUI.SetActive(!isActive);
        consolegame.enabled = false;
        Sapun.SetActive(!isActive);
        _houseArrangementCanvas.SetActive(isActive);
        arrangementPanel.SetActive(false);
        enterArrangementButton.SetActive(false);
        exitArrangementButton.SetActive(isActive);
        // This is only a holding position; the exit branches below move the character to the spot
        // for its room.
        Managers.Room.Character.transform.position = Managers.Room.PausePosition;

        shower.SetActive(!isActive);
        foodCanvas.SetActive(!isActive);
        FoodKontejer.SetActive(false);
        Managers.Room.GoToGymIcon.SetActive(!isActive);

        if (isActive)
        {
            Managers.Room.Gift.SetActive(false);
            enterArrangementButton.SetActive(false);
            EnterWardrobeMode.SetActive(false);
            Open.SetActive(false);
            Guitar.SetActive(false);
            consolegame.enabled = false;
            MiniGames.SetActive(false);
            PushRecord.SetActive(false);
            if (Managers.Room.livingRoom.activeInHierarchy)
            {
                Managers.Room.GoToGymIcon.SetActive(false);
            }
            else
            {
                Managers.Room.GoToGymIcon.SetActive(false);
            }
        }
        else if (!isActiveArrangment)
        {
            enterArrangementButton.SetActive(true);
            FoodKontejer.SetActive(true);
            // The living room is the only room that re-enables the gift, the gym icon, the console
            // collider and all the activity buttons. The gift appears only when a reward video is
            // available.
            if (Managers.Room.livingRoom.activeInHierarchy)
            {
                if (!adsUnity.IMA_rewardVideo)
                {
                    Managers.Room.Gift.SetActive(false);
                }
                else
                {
                    Managers.Room.Gift.SetActive(true);
                }
                Managers.Room.GoToGymIcon.SetActive(true);
                Managers.Room.Character.transform.position = Managers.Room.CharacterLivingRoomPostion;
                EnterWardrobeMode.SetActive(true);
                Open.SetActive(true);
                Guitar.SetActive(true);
                MiniGames.SetActive(true);
                PushRecord.SetActive(true);
                consolegame.enabled = true;
                Managers.Player.anim.Play("1_Idle");
            }
            else if (Managers.Room.Kitchen.activeInHierarchy)
            {
                Managers.Room.Character.transform.position = Managers.Room.CharacterKitchenPostion;
                EnterWardrobeMode.SetActive(false);
                Open.SetActive(false);
                Guitar.SetActive(false);
                PushRecord.SetActive(false);
                MiniGames.SetActive(false);
                PushRecord.SetActive(false);
                Managers.Room.GoToGymIcon.SetActive(false);
                consolegame.enabled = false;
                Managers.Player.anim.Play("1_Idle");
            }
            else if (Managers.Room.WC.activeInHierarchy)
            {
                Managers.Room.Character.transform.position = Managers.Room.CharacterWCPostion;
                EnterWardrobeMode.SetActive(false);
                Open.SetActive(false);
                Guitar.SetActive(false);
                MiniGames.SetActive(false);
                PushRecord.SetActive(false);
                Managers.Room.GoToGymIcon.SetActive(false);
                consolegame.enabled = false;
                Managers.Player.anim.Play("1_Idle");
                sapunn.enabled = true;
            }
            else if (Managers.Player.wc.numberTwo)
            {
                Managers.Room.Character.transform.position = Managers.Room.CharacterWCPostionToilet;
                EnterWardrobeMode.SetActive(false);
                enterArrangementButton.SetActive(false);
                Open.SetActive(false);
                Guitar.SetActive(false);
                MiniGames.SetActive(false);
                PushRecord.SetActive(false);
                Managers.Room.GoToGymIcon.SetActive(false);
                consolegame.enabled = false;
                sapunn.enabled = false;
            }
            else if (Managers.Room.BedRoom.activeInHierarchy)
            {
                Managers.Room.Character.transform.position = Managers.Room.CharacterBedRoomPostion;
                EnterWardrobeMode.SetActive(false);
                prekidac.SetActive(true);
                Guitar.SetActive(false);
                MiniGames.SetActive(false);
                PushRecord.SetActive(false);
                Managers.Room.GoToGymIcon.SetActive(false);
                consolegame.enabled = false;
                Managers.Player.anim.Play("1_Idle");
            }
        }

        // Every object tagged item-container that has an InstantiateItems rebuilds its selected
        // item and saves that index. This discards items that were browsed but never selected.
        if (!isActive)
        {
            GameObject[] allObjectsToInstantiate = GameObject.FindGameObjectsWithTag("item-container");

            for (int i = 0; i < allObjectsToInstantiate.Length; i++)
            {
                InstantiateItems _instanciateItems = allObjectsToInstantiate[i].GetComponent<InstantiateItems>();

                if (_instanciateItems != null)
                {
                    _instanciateItems.InstantiateSelectedItem();
                    _instanciateItems.SaveItemsUsed();
                }
            }

            // After a purchase, one animation plays: "Sleep Start" in the bedroom, "Settings"
            // elsewhere. Buyed is then cleared, so it plays only once.
            if (Buyed == 1)
            {
                if (Managers.Room.isInBedRoom)
                {
                    Managers.Player.anim.Play("Sleep Start");
                }
                else
                {
                   Managers.Player.anim.Play("Settings");
                }
                Buyed = 0;
            }
        }

    }

    /// <summary>
    /// Starts IconClick with a 1 second delay, so the icon animation plays before the mode
    /// switches.
    /// </summary>
    public void EnterArangment()
    {
        StartCoroutine(IconClick(1f));
    }

    /// <summary>
    /// Runs the same restore-and-save loop as leaving ArrangementMode without changing any UI.
    /// CicleItems calls it so that other containers revert to their chosen items.
    /// </summary>
    public void VracajNormalno()
    {
        GameObject[] allObjectsToInstantiate = GameObject.FindGameObjectsWithTag("item-container");

        for (int i = 0; i < allObjectsToInstantiate.Length; i++)
        {
            InstantiateItems _instanciateItems = allObjectsToInstantiate[i].GetComponent<InstantiateItems>();

            if (_instanciateItems != null)
            {
                _instanciateItems.InstantiateSelectedItem();
                _instanciateItems.SaveItemsUsed();
            }
        }
    }

    /// <summary>
    /// Plays the icon animation and waits Time seconds. It then enters arrangement mode and also
    /// hides prekidac, which ArrangementMode(true) does not touch, before playing the Settings
    /// animation.
    /// </summary>
    IEnumerator IconClick(float Time)
    {
        ArangmentIcon.Play("Arranngment");
        yield return new WaitForSeconds(Time);
        ArrangementMode(true);
        consolegame.enabled = false;
        prekidac.SetActive(false);
        Managers.Player.anim.Play("Settings");
    }

}
