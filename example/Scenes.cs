/*
 * Builds each scene of the game in code and registers the builder with EngineHost under its build
 * index. Make, Make<T> and MakeButton create named objects, optionally parented, tagged, inactive,
 * given a component or given click listeners. BuildMainRoom puts every manager on one object and
 * then builds the HUD, the pet, the rooms and their props. It hands shared objects to each script
 * that needs them, so one collider, panel or animator is often held by several fields. BuildMakeUp
 * builds the make-up scene's tools, colour tips and face parts in the same way.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// The game's scenes by build index, built as their scene files would: objects named so that
/// GameObject.Find finds them, with the references that must be shared wired by hand. Fields
/// left empty get blank objects of their type when the scene loads.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        EngineHost.RegisterScene(0, BuildLoading);
        EngineHost.RegisterScene(1, BuildMainRoom);
        EngineHost.RegisterScene(2, () => Make<ColorSwitch>("ColorSwitch"));
        EngineHost.RegisterScene(3, () => Make<NumberShooterMain>("NumberShooterMain"));
        EngineHost.RegisterScene(4, () => Make<DropTheBox>("DropTheBox"));
        EngineHost.RegisterScene(5, () => Make<TowerJumpMain>("TowerJumpMain"));
        EngineHost.RegisterScene(6, () => Make<WhackAMoleMain>("WhackAMoleMain"));
        EngineHost.RegisterScene(8, BuildMakeUp);
        EngineHost.RegisterScene(9, () => Make<Loading1>("Loading1"));
    }

    /// <summary>
    /// The parent is set with worldPositionStays false, so the child keeps its own local position.
    /// The object is deactivated only after it is named, parented and tagged, so inactive objects
    /// need no extra step from callers.
    /// </summary>
    static GameObject Make(string name, GameObject parent = null, bool active = true, string tag = null)
    {
        GameObject go = new GameObject(name);
        if (parent != null) go.transform.SetParent(parent.transform, false);
        if (tag != null) go.tag = tag;
        if (!active) go.SetActive(false);
        return go;
    }

    /// <summary>
    /// Returns the new component rather than the object, so callers reach the object through
    /// .gameObject, as the label and shadow lines do.
    /// </summary>
    static T Make<T>(string name, GameObject parent = null, bool active = true, string tag = null) where T : Component
    {
        return Make(name, parent, active, tag).AddComponent<T>();
    }

    /// <summary>
    /// Listeners run in the order given. PlayButton, for example, first calls room.goToLivingRoom
    /// and then ads.ReklamaHapiness.
    /// </summary>
    static Button MakeButton(string name, GameObject parent, params UnityAction[] onClick)
    {
        Button button = Make<Button>(name, parent);
        foreach (UnityAction call in onClick) button.onClick.AddListener(call);
        return button;
    }

    /// <summary>
    /// The "Ads" object carries both adsUnity and Purchaser. BuildMainRoom reads adsUnity.Instance
    /// from it, so scene 0 must have been built first.
    /// </summary>
    static void BuildLoading()
    {
        Make<Loading>("Loading");
        GameObject ads = Make("Ads");
        ads.AddComponent<adsUnity>();
        ads.AddComponent<Purchaser>();
    }

    static void BuildMainRoom()
    {
        // Managers wakes first: the containers read the database in their Awake.
        GameObject managersObject = Make("Managers");
        // All nine managers must sit on this one object, because Managers fills its static fields
        // with GetComponent on its own object.
        managersObject.AddComponent<Managers>();
        PlayerManager player = managersObject.AddComponent<PlayerManager>();
        RoomManager room = managersObject.AddComponent<RoomManager>();
        LevelManager level = managersObject.AddComponent<LevelManager>();
        WardrobeManager wardrobe = managersObject.AddComponent<WardrobeManager>();
        CoinManager coin = managersObject.AddComponent<CoinManager>();
        ArrangementManager arrangement = managersObject.AddComponent<ArrangementManager>();
        InventoryManager inventory = managersObject.AddComponent<InventoryManager>();
        DatabaseManager database = managersObject.AddComponent<DatabaseManager>();
        FoodShelfManager foodShelf = managersObject.AddComponent<FoodShelfManager>();

        // The "MainCamera" tag is what Camera.main looks for.
        Make<Camera>("Main Camera", tag: "MainCamera");

        // HUD: coins, needs, buttons.
        GameObject hud = Make("HUD");
        coin.coinDisplay = Make<Text>("CoinText", hud);
        coin.coinDisplaySupermarket = Make<TextMesh>("CoinTextSupermarket", hud);
        player.eat = Make<EatNeed>("Eat", hud);
        player.play = Make<PlayNeed>("Play", hud);
        player.sleep = Make<SleepNeed>("Sleep", hud);
        player.wc = Make<WCNeed>("WC", hud);
        arrangement.playerUI = hud;
        room.ArrangeIcon = Make("ArrangeIcon", hud);
        room.GoToGymIcon = Make("GymIcon", hud);
        // The gym icon gets its Button directly rather than through MakeButton, with only goToGym
        // and no ad report.
        room.GoToGymIcon.AddComponent<Button>().onClick.AddListener(room.goToGym);
        arrangement.enterArrangementButton = Make("EnterArrangement", hud);
        // ArrangementManager keeps the button's object and its Button component in two separate
        // fields, so both are set here.
        arrangement.EnterArrang = arrangement.enterArrangementButton.AddComponent<Button>();
        arrangement.EnterArrang.onClick.AddListener(arrangement.EnterArangment);
        // The room buttons: each shows its room and reports the tap to the ad side (kept from scene 0).
        adsUnity ads = adsUnity.Instance;
        room.PlayButton = MakeButton("PlayButton", hud, room.goToLivingRoom, ads.ReklamaHapiness);
        room.EatButton = MakeButton("EatButton", hud, room.goToKitchen, ads.ReklamaEat);
        room.WcButton = MakeButton("WcButton", hud, room.goToWC, ads.ReklamaWc);
        room.SleepButton = MakeButton("SleepButton", hud, room.goToBedRoom, ads.ReklamaSleep);
        GameObject labels = Make("Labels", hud);
        foreach (string key in new[] { "Shop", "Settings", "Mini Games", "Supermarket", "Speed Up" })
        {
            // Text is added first, and tx_LOC goes onto the same object through .gameObject. Each
            // label's object name and its STRING are the same key, e.g. "Mini Games".
            Make(key, labels).AddComponent<Text>().gameObject.AddComponent<tx_LOC>().STRING = key;
        }

        // The pet and its touch areas.
        GameObject character = Make("Character");
        Animator anim = character.AddComponent<Animator>();
        CharacterSoundPlayer sound = character.AddComponent<CharacterSoundPlayer>();
        // The food prop starts hidden under the pet.
        sound.food = Make("FoodProp", character, false);
        player.anim = anim;
        room.Character = character;
        room.PausePosition = new Vector3(0f, -20f, 0f);   // where panels park the pet, out of view
        room.CharacterKitchenPostion = new Vector3(2f, 0f, 0f);   // each room's place; the living room's is the origin
        room.CharacterWCPostion = new Vector3(-2f, 0f, 0f);
        room.CharacterWCPostionToilet = new Vector3(-3f, 1f, 0f);
        room.CharacterBedRoomPostion = new Vector3(0f, 1f, 0f);
        room.headCollider = Make("headCollider", character);
        room.headCollider.AddComponent<HeadTouch>();
        room.eatCollider = Make("eatCollider", character);
        room.eatCollider.AddComponent<EatFood>();
        // The food trigger starts inactive, unlike eatCollider, though both carry EatFood.
        player.eatCollider = Make("FoodTrigger", character, false);
        player.eatCollider.AddComponent<EatFood>();
        room.handColliderRight = Make("handColliderRight", character);
        HandTouch hand = room.handColliderRight.AddComponent<HandTouch>();
        // The scratch object lives under the HUD, starts hidden, and gets a RectTransform.
        // HandTouch and NovoGrebanje both hold this same object.
        GameObject scratch = Make("Grebanje", hud, false);
        scratch.AddComponent<RectTransform>();
        hand.Grebe = scratch;
        Make<NovoGrebanje>("ScratchClose", hud).Grebe = scratch;
        room.footCollider = Make("footCollider", character);
        room.footCollider.AddComponent<touchFoot>();
        Make<foottouchl>("footColliderLeft", character);
        room.RepCollider = Make("RepCollider", character);
        room.RepCollider.AddComponent<Rep>();
        room.playCollider = Make("playCollider", character);
        room.playCollider.AddComponent<Play>();
        // Both objects drive the pet's one Animator.
        Make<OciUdarac>("d", character).Karakter = anim;
        Make<OciUdarac>("l", character).Karakter = anim;
        RotateNeck neck = Make<RotateNeck>("Neck", character);
        neck.otherAnimator = anim;
        ShadowScript shadow = Make<ShadowScript>("LegShadow", character);
        shadow.gameObject.AddComponent<SpriteRenderer>();
        // The shadow follows the foot collider's transform.
        shadow.refLeg = room.footCollider.transform;
        shadow.transform.localPosition = new Vector3(0f, -1f, 0f);   // on the floor below the leg

        // Rooms.
        GameObject rooms = Make("Rooms");
        // Only the living room starts active, so it is the only room Program prints right after
        // loading. The other five start hidden.
        room.livingRoom = Make("LivingRoom", rooms);
        room.Kitchen = Make("Kitchen", rooms, false);
        room.BedRoom = Make("BedRoom", rooms, false);
        room.WC = Make("WCRoom", rooms, false);
        room.Gym = Make("Gym", rooms, false);
        room.Supermarket = Make("Supermarket", rooms, false);
        // The arrangement canvas sits at the scene root, outside Rooms, and starts hidden.
        room.currentArrangementCanvas = Make("ArrangementCanvas", null, false);

        // Bedroom: the lamp and its light switch, which decorating and the speed-up offer hide.
        GameObject lightObject = Make("Light", room.BedRoom);
        lightObject.AddComponent<AudioSource>();
        LightToggle lightToggle = lightObject.AddComponent<LightToggle>();
        Make<Lampa>("Lampa", room.BedRoom).light = lightToggle;
        // The switch button calls LightToggle.Toggle. Its object is also handed to the arrangement
        // side, so decorating can hide the switch.
        room.Prekidac = MakeButton("Prekidac", room.BedRoom, lightToggle.Toggle);
        arrangement.prekidac = room.Prekidac.gameObject;

        // Living room: gift, console, cup, decorations.
        // The gift shows only once the ad side reports a reward video (adsUnity.IzAS_statusRewardVideo).
        GameObject giftObject = Make("Gift", room.livingRoom, false);
        Gift gift = giftObject.AddComponent<Gift>();
        // The gift's BoxCollider is on the gift object itself. Its panel, under the HUD, is shared
        // by Gift, RoomManager and, below, MiniGames.
        gift.giftcol = giftObject.AddComponent<BoxCollider>();
        gift.Gift1 = Make("GiftPanel", hud, false);
        room.Gift = giftObject;
        room.Giftpanel = gift.Gift1;

        GameObject console = Make("Konzola", room.livingRoom);
        MiniGames miniGames = console.AddComponent<MiniGames>();
        // One BoxCollider2D is shared by MiniGames, ArrangementManager and RoomManager.
        BoxCollider2D consoleCollider = console.AddComponent<BoxCollider2D>();
        miniGames.ovaj = consoleCollider;
        arrangement.consolegame = consoleCollider;
        room.konzola = consoleCollider;
        // Its own canvas: MiniGames hides the HUD while the panel shows.
        miniGames.MiniGamesPanel = Make("MiniGamePanel", null, false);
        room.MiniGamePanel = miniGames.MiniGamesPanel;
        miniGames.Facijalne = character;
        miniGames.HudCanvas = hud;
        miniGames.GiftPan = gift.Gift1;
        miniGames.Rooms = rooms;
        // The game list is a child of the inactive panel, so its four scripts stay inactive until
        // the panel shows.
        GameObject miniGameList = Make("MiniGameList", miniGames.MiniGamesPanel);
        miniGameList.AddComponent<GameMiniMAnager>();
        miniGameList.AddComponent<Minigamelist>();
        miniGameList.AddComponent<minigameList>();
        miniGameList.AddComponent<test>();
        Make<solja>("Solja", room.livingRoom);

        GameObject settings = Make("Settings", hud);
        Settingspan settingspan = settings.AddComponent<Settingspan>();
        settingspan.SetPopUp = Make("SetPopUp", settings);
        Make<Text>("PrivacyText", settingspan.SetPopUp).text = "Privacy Policy";
        // This makes "Privacy & Terms" a child of "other", which is itself a child of Settings.
        Make("Privacy & Terms", Make("other", settings));
        // The settings pop-up is the same object for Settingspan, MiniGames and
        // ArrangementManager.
        miniGames.Settings = settingspan.SetPopUp;
        arrangement.SettingsPanel = settingspan.SetPopUp;
        Make<AnimExpand>("Expand", hud);
        Make<Iconclick>("Icon", hud);
        Make<AudioSource>("UISound", hud).gameObject.AddComponent<UISoundPlayer>();
        Make<MicControlC>("Sound", settings);

        // Coin shop.
        GameObject shop = Make("Shop", hud);
        Ui ui = shop.AddComponent<Ui>();
        ui.Rooms = rooms;
        shop.AddComponent<BuyCoins>();
        Make<DugmeVideo>("VideoButton", shop);
        Make<Buying>("Buying", shop);

        // Decorations and wardrobe.
        int id = 0;
        // The id counter is shared with the wardrobe loop, so every container gets its own id.
        // Walls through windows take 0 to 6, then "kose" takes 7 and "oci" takes 8. Only these
        // house containers get the "item-container" tag.
        foreach (string category in new[] { "walls", "sinks", "rugs", "tiles", "kitchens", "tablecloths", "windows" })
        {
            InstantiateItems container = Make<InstantiateItems>("Container-" + category, room.livingRoom, true, "item-container");
            container.JSONLevel0 = "house";
            container.JSONLevel1 = category;
            container.uniqueID = id++;
            container._setMaterialOnly = true;
        }
        GameObject wardrobeCanvas = Make("WardrobeCanvas");
        wardrobe.wardrobeCanvas = wardrobeCanvas;
        List<InstantiateItems> clothes = new List<InstantiateItems>();
        foreach (string category in new[] { "kose", "oci" })
        {
            // Wardrobe containers differ from house ones by _twoMaterials and carry no tag. They
            // are also collected for WardrobeManager.
            InstantiateItems container = Make<InstantiateItems>("Wardrobe-" + category, wardrobeCanvas);
            container.JSONLevel0 = "wardrobe";
            container.JSONLevel1 = category;
            container.uniqueID = id++;
            container._setMaterialOnly = true;
            container._twoMaterials = true;
            clothes.Add(container);
        }
        wardrobe.wardrobeContainers = clothes.ToArray();
        Make<WarderobeCameraC>("WardrobeCamera", wardrobeCanvas);

        // Kitchen: fridge and food slots; supermarket shelf.
        Make<ClickOnFridge>("Fridge", room.Kitchen);
        GameObject foodContainer = Make("FoodKontejer", room.Kitchen);
        arrangement.FoodKontejer = foodContainer;
        List<FoodContainer> slots = new List<FoodContainer>();
        // Four slots, each tagged "food" with a MeshRenderer, a collider and DragFood. Each count
        // label is a sibling under FoodKontejer, not a child of its slot. FillEmptySlots fills
        // slots in database order, so a fifth held food gets no slot.
        for (int i = 0; i < 4; i++)
        {
            GameObject slot = Make("FoodSlot" + i, foodContainer, true, "food");
            slot.AddComponent<MeshRenderer>();
            slot.AddComponent<BoxCollider>();
            slot.AddComponent<DragFood>();
            slots.Add(new FoodContainer { container = slot, count = Make<Text>("FoodCount" + i, foodContainer) });
        }
        inventory.slots = slots.ToArray();
        // The food prefab stays inactive at the root, with a MeshRenderer for its texture.
        foodShelf.foodPrefab = Make("FoodPrefab", null, false);
        foodShelf.foodPrefab.AddComponent<MeshRenderer>();
        List<BuyFood> shelf = new List<BuyFood>();
        // FoodShelfManager indexes shelfItems by each food's Shelf number, so every Shelf value in
        // the database must lie in 0 to 15. Each item needs the MeshRenderer because ArrangeShelf
        // reads its Renderer.
        for (int i = 0; i < 16; i++)
        {
            BuyFood item = Make<BuyFood>("ShelfItem" + i, room.Supermarket);
            item.gameObject.AddComponent<MeshRenderer>();
            shelf.Add(item);
        }
        foodShelf.shelfItems = shelf.ToArray();
        // The back button only changes room and reports nothing to the ad side.
        MakeButton("BackToKitchen", room.Supermarket, room.goToKitchen);

        // WC: soap, shower, curtain, bubbles, brush.
        GameObject soapObject = Make("Soap", room.WC, true, "sapun");   // the bubbles' UnistyTrigger counts what is tagged "sapun"
        soapObject.AddComponent<AudioSource>();
        soapObject.AddComponent<SpriteRenderer>();
        Soap soap = soapObject.AddComponent<Soap>();
        arrangement.Sapun = soapObject;
        // The soap's BoxCollider is handed to ArrangementManager as well.
        arrangement.sapunn = soapObject.AddComponent<BoxCollider>();
        GameObject showerObject = Make("Shower", room.WC);
        showerObject.AddComponent<AudioSource>();
        ShowerController shower = showerObject.AddComponent<ShowerController>();
        // The shower holds the soap component made just above.
        shower.soap = soap;
        // The water drop is a prefab: its copies are live scene objects.
        shower.Unistivac = Resources.Load<GameObject>("Prefabs/Unistivac");
        if (shower.Unistivac.GetComponent<Moving>() == null)
        {
            shower.Unistivac.tag = "Unistivac";
            shower.Unistivac.AddComponent<BoxCollider>();
            shower.Unistivac.AddComponent<Rigidbody>();
            shower.Unistivac.AddComponent<Moving>();
        }
        arrangement.shower = showerObject;
        GameObject curtain = Make("Curtain", room.WC);
        curtain.transform.position = new Vector3(-5.8f, 0f, 0f);   // open, at the end of its range
        // This marker records the curtain's open position, copied from the curtain at (-5.8, 0,
        // 0).
        room.ZavesaOtvorena = Make("ZavesaOtvorena", room.WC).transform;
        room.ZavesaOtvorena.position = curtain.transform.position;
        curtain.AddComponent<Animator>();
        curtain.AddComponent<DragObject>();
        GameObject body = Make("Body", room.WC);
        body.AddComponent<MeshRenderer>();
        // The body carries UnistyTrigger just like the bubbles, but it is untagged and its
        // renderer stays on.
        body.AddComponent<UnistyTrigger>();
        for (int i = 0; i < 5; i++)
        {
            // Five bubbles tagged "sope-sphere" start with their renderers off. Each is scaled to
            // 5 through the transform that fade shares with its object.
            GameObject bubble = Make("Bubble" + i, room.WC, true, "sope-sphere");
            bubble.AddComponent<MeshRenderer>().enabled = false;
            bubble.AddComponent<BoxCollider>();
            bubble.AddComponent<UnistyTrigger>();   // soaped once, washed off by the water
            bubble.AddComponent<fade>().transform.localScale = new Vector3(5, 5, 5);
        }
        Make<BubbleDestroyer>("BubbleDestroyer", room.WC);
        Make<DestroySoap>("DestroySoap", room.WC);
        Make<ParticleCollider>("ParticleCollider", room.WC);
        // The toothbrush drives the pet's animator, the same one given to PlayerManager.
        Dragzubi brush = Make<Dragzubi>("Brush", room.WC);
        brush.karakter = anim;
        brush.gameObject.AddComponent<BoxCollider>();   // what the paste's trigger meets
        Make<Enterzubi>("Pasta", room.WC);
    }

    static void BuildMakeUp()
    {
        SminkanjeManager manager = Make<SminkanjeManager>("SminkanjeManager");
        // The manager reaches the selector through the sminkaa field.
        SminkaSelect select = Make<SminkaSelect>("SminkaSelect");
        manager.sminkaa = select;
        manager.KarminLista = new List<Karmin>();
        manager.SenkaLista = new List<Senke>();
        manager.RumeniloLista = new List<Rumenilo>();
        for (int i = 0; i < 3; i++)
        {
            // Each of the three lists gets three entries priced 0, 100 and 200 (Pare = 100 * i),
            // each with its own lock object. OpenBuy number i is given the same index.
            manager.KarminLista.Add(new Karmin { Objekat = Make<SphereCollider>("Karmin" + i), Pare = 100 * i, LockImage = Make("KarminLock" + i) });
            manager.SenkaLista.Add(new Senke { Objekat = Make<SphereCollider>("Senka" + i), Pare = 100 * i, LockImage = Make("SenkaLock" + i) });
            manager.RumeniloLista.Add(new Rumenilo { Objekat = Make<SphereCollider>("Rumenilo" + i), Pare = 100 * i, LockImage = Make("RumeniloLock" + i) });
            Make<OpenBuy>("OpenBuy" + i).Broj = i;
        }

        // One face Animator is shared by the three drag tools and both eye parts. The cheeks and
        // lips are not given it.
        Animator face = Make<Animator>("Face");
        foreach (string brush in new[] { "cetka", "karmin", "gumica" })
        {
            // Only the "karmin" tool is tagged, with its own name.
            Dragsminka drag = Make<Dragsminka>(brush, null, true, brush == "karmin" ? "karmin" : null);
            drag.karakter = face;
        }
        // The brush's paint tips, named by their colour as the face parts read them.
        foreach (string colour in new[] { "belo", "zeleno", "purple", "yellow", "blue" })
        {
            // GameObject.Find only sees the "cetka" object because the loop above has already made
            // it, so this loop must stay after it. The five tips become children of that brush.
            Make<SphereCollider>(colour, GameObject.Find("cetka"));
        }
        Color white = new Color(1f, 1f, 1f, 1f), green = new Color(0f, 1f, 0f, 1f), purple = new Color(0.5f, 0f, 0.5f, 1f);
        Color yellow = new Color(1f, 0.92f, 0.016f, 1f), blue = new Color(0f, 0f, 1f, 1f);
        foreach (string eye in new[] { "sminkal", "sminkad" })
        {
            // Each eye part gets its own new Standard material, named after the eye. Every face
            // part gets the same five colours.
            EnterSminka part = Make<EnterSminka>(eye);
            part.Oko = new Material(Shader.Find("Standard")) { name = "Oko-" + eye };
            part.Karakter = face;
            part.whiteC = white; part.greenC = green; part.purpleC = purple; part.yellowC = yellow; part.blueC = blue;
        }
        EnterSminkaobraz cheeks = Make<EnterSminkaobraz>("obrazi");
        cheeks.Oko = new Material(Shader.Find("Standard")) { name = "Obrazi" };
        cheeks.whiteC = white; cheeks.greenC = green; cheeks.purpleC = purple; cheeks.yellowC = yellow; cheeks.blueC = blue;
        EnterSminkausta lips = Make<EnterSminkausta>("usta");
        lips.Oko = new Material(Shader.Find("Standard")) { name = "Usta" };
        lips.whiteC = white; lips.greenC = green; lips.purpleC = purple; lips.yellowC = yellow; lips.blueC = blue;
        // Gotomain is made last, on its own object at the root.
        Make<Gotomain>("Gotomain");
    }
}
