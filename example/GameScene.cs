/*
 * Builds the Game scene's object tree in one pass. Build first adds one object per catalogue type,
 * then the shared message panel, the player data, the scrolling room and a MenuButtonControl. The
 * private builders each return a menu root, which goes into the matching MenuButtonControl field,
 * and they take the panel, player or menus they wire to. The booster and craft builders also
 * register clips with the Host, so that setting an animator parameter later sends a method to a
 * menu object. Build ends by moving the message panel to the last place among the roots.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using static Ui;

/// <summary>
/// The Game scene: the room with its cats, the quest list and the menus. The catalogues come first,
/// so that they start before the scripts that read them.
/// </summary>
static class GameScene {
    public static void Build(Host host) {
        // AddComponent(Type) is used because the types come from an array, and each object is
        // named after its type; for example, QuestsDictionary gets an object called
        // QuestsDictionary.
        foreach (Type catalogue in new[] { typeof(CatHelperDictionary), typeof(CardsDictionary), typeof(RoupasDictionary),
                                           typeof(ObjectsDictionary), typeof(SceneDictionary), typeof(QuestsDictionary) }) {
            Obj(catalogue.Name).AddComponent(catalogue);
        }

        // The panel is built before its users, because PlayerData, SendTextMessage and the quest,
        // options and craft menus all receive this same object.
        GameObject messageMenu = MessageMenu();

        PlayerData player = Obj("PlayerData").Add<PlayerData>();
        player.coinsText = Text("CoinsText", null);
        player.rubyText = Text("RubyText", null);
        // The card list starts empty, and nothing in this builder fills it.
        player.cardObjList = new List<GameObject>();
        player.messageMenu = messageMenu;
        player.tutorialMenu = Image("TutorialMenu", null, false).gameObject;
        // The close button sits under the tutorial menu and is wired to CloseTutorialMessage on
        // the TutorialControl added to that same menu.
        Button(player.tutorialMenu, player.tutorialMenu.Add<TutorialControl>(), "CloseTutorialMessage");
        Obj("SendTextMessage").Add<SendTextMessage>().messageMenu = messageMenu;

        // Room returns the scroll rect, whose content is the SceneryBG object; both are handed to
        // the menus just below.
        ScrollRect scenery = Room();
        Obj("CatGold").Add<CatGold>();
        Obj("AdHandler").Add<AdHandler>();
        Obj("CardPrefab").Add<CardPrefab>();
        ServerTime serverTime = Obj("ServerTime").Add<ServerTime>();
        // The button sits under the ServerTime object and is wired to that object's GetServerTime.
        Button(serverTime.gameObject, serverTime, "GetServerTime");

        MenuButtonControl menus = Obj("MenuButtonControl").Add<MenuButtonControl>();
        menus.sceneryScroll = scenery;
        menus.sceneryBG = scenery.content.gameObject;
        // This opener has a null parent, so it sits at the root and not under AllMenu.
        Button(null, menus, "OpenAllMenu");
        menus.allMenu = Obj("AllMenu", null, false);
        menus.allMenu.Add<Animator>();
        // Each name makes one button under AllMenu, wired to the MenuButtonControl handler of that
        // name, so there are nine in this order.
        foreach (string handler in new[] { "OpenAlbumMenu", "OpenMinigameMenu", "OpenBoosterMenu", "OpenWardrobeMenu", "OpenCraftMenu",
                                           "OpenShopMenu", "OpenOptionsMenu", "CloseAllMenu", "CloseEverything" }) {
            Button(menus.allMenu, menus, handler);
        }
        // RoomButton is the only menu opener here built with the extra null and false arguments.
        menus.roomButton = Button("RoomButton", null, menus, "OpenRoomMenu", null, false).gameObject;
        // Each builder returns its menu root, which becomes the matching MenuButtonControl field;
        // the quest, options and craft menus also get the shared message panel.
        menus.questMenu = QuestMenu(player, messageMenu, menus);
        menus.albumMenu = AlbumMenu(menus);
        menus.minigameMenu = MinigameMenu(menus);
        menus.boosterMenu = BoosterMenu(host, menus);
        menus.shopMenu = ShopMenu(menus);
        menus.wardrobeMenu = WardrobeMenu(menus);
        menus.optionsMenu = OptionsMenu(messageMenu, menus);
        menus.craftMenu = CraftMenu(host, messageMenu, menus);

        // The special menu is a child of the SpecialCardControl object and holds a GatoPlaneta
        // image and a button wired to CloseSpecialMenu.
        SpecialCardControl special = Obj("SpecialCardControl").Add<SpecialCardControl>();
        special.specialMenu = Obj("SpecialMenu", special.gameObject, false);
        Image("GatoPlaneta", special.specialMenu, false);
        Button(special.specialMenu, special, "CloseSpecialMenu");

        // This runs after every menu exists; because Unity UI draws later siblings over earlier
        // ones, the panel ends up drawn over all the root-level menus.
        messageMenu.transform.SetAsLastSibling();
    }

    /// <summary>The panel that every message of the scene shows in.</summary>
    static GameObject MessageMenu() {
        // Each kind of message has its own child: NewCatMessage, DefaultMessage and CoinsMessage.
        // Names such as CMText repeat under them, so lookups must go through the child.
        GameObject messageMenu = Image("MessageMenu", null, false).gameObject;
        GameObject newCat = Obj("NewCatMessage", messageMenu, false);
        Text("CMText", newCat);
        Image("CMCat", newCat);
        Text("CMText", Obj("DefaultMessage", messageMenu, false));
        GameObject coins = Obj("CoinsMessage", messageMenu, false);
        // Only the coins title is localized here, with the key SCR_GANHOU; the other message texts
        // are plain.
        Text("CMTitle", coins).Localized("SCR_GANHOU");
        Text("CMText", coins);
        Text("CMCoinValue", coins);
        Image("CMCoin", coins);
        return messageMenu;
    }

    /// <summary>The room: two sceneries with eight places each for the cats.</summary>
    static ScrollRect Room() {
        ScrollRect scenery = Obj("Scenery").Add<ScrollRect>();
        // The background is 1920 by 1080 and carries an Image, a ClickTrigger and the
        // SceneDisplayControl that receives the cat prefabs.
        GameObject bg = Obj("SceneryBG", scenery.gameObject).Size(1920, 1080);
        bg.Add<Image>();
        bg.Add<ClickTrigger>();
        // The scroll rect moves this background, so the rooms and places built under it scroll
        // together.
        scenery.content = (RectTransform)bg.transform;
        SceneDisplayControl display = bg.Add<SceneDisplayControl>();
        // Each room is tagged ScenePositions and gets Pos0 to Pos7, tagged scenePosDef. Each is at
        // x = -700 + 200i, so x runs from -700 to 700, and y is -300 for even i and -150 for odd
        // i; for example, Pos3 is at (-100, -150).
        foreach (string room in new[] { "Quarto", "Jardim" }) {
            GameObject positions = Obj(room, bg).Tagged("ScenePositions");
            for (int i = 0; i < 8; i++) Obj("Pos" + i, positions).Tagged("scenePosDef").At(-700 + i * 200, i % 2 == 0 ? -300 : -150);
        }

        // The one cat prefab has an image, an animator, a toggle that starts off, a CatVar and a
        // CatMenu, with the Hat, Body, Face and Tail images as children.
        GameObject cat = Prefab("CatPrefab").Size(150, 150);
        cat.Add<Image>();
        cat.Add<Animator>();
        cat.Add<Toggle>().isOn = false;
        cat.Add<CatVar>();
        CatMenu catMenu = cat.Add<CatMenu>();
        foreach (string part in new[] { "Hat", "Body", "Face", "Tail" }) Image(part, cat, false);
        // The Find succeeds because the loop above just made a child named Tail; only that part
        // gets its own animator.
        cat.transform.Find("Tail").gameObject.Add<Animator>();
        // The cat's menu panel is a child of the cat, tagged CatMenu, 240 by 140, at (0, 160).
        GameObject menu = Image("CatMenu", cat, false).gameObject.Tagged("CatMenu").Size(240, 140).At(0, 160);
        Text("CatName", menu);
        // The menu's button is wired to CatGoQuest on the cat's own CatMenu, so every copy of the
        // prefab calls its own cat.
        Button(menu, catMenu, "CatGoQuest");
        // The vehicle is a separate prefab, 300 by 150, kept in a CatMenu field rather than built
        // as a child of the cat.
        catMenu.vehicleObj = Prefab("VehicleObj").Size(300, 150);
        catMenu.vehicleObj.Add<Image>();
        display.catPrefab = cat;

        // The gold cat prefab is 150 by 150, and the Button added to it has no handler wired here.
        display.catGoldPrefab = Prefab("CatGoldPrefab").Size(150, 150);
        display.catGoldPrefab.Add<Image>();
        display.catGoldPrefab.Add<Button>();
        return scenery;
    }

    static GameObject QuestMenu(PlayerData player, GameObject messageMenu, MenuButtonControl menus) {
        // Builds the quest menu and the BuscaPrefab template for one entry; QuestMenuControl keeps
        // both, along with the 900 by 200 BuscaContainer, the player and the panel.
        GameObject questMenu = Obj("QuestMenu");
        questMenu.Add<Animator>();
        QuestMenuControl quests = questMenu.Add<QuestMenuControl>();
        quests.player = player;
        quests.messageMenu = messageMenu;
        quests.buscaContainer = Obj("BuscaContainer", questMenu).Size(900, 200);
        GameObject busca = Prefab("BuscaPrefab").Tagged("BuscaPrefab").Size(250, 200);
        busca.Add<Image>();
        busca.Add<Button>();
        // The ad images and the cat's hat and face are built with false, while the cat image, time
        // background and time text are built without it.
        Image("AdButton", busca, false);
        Image("AdBack", busca, false);
        Image("CatImg", busca);
        Image("CatHat", busca, false);
        Image("CatFace", busca, false);
        Image("TimeBg", busca);
        Text("TimeText", busca);
        quests.buscaPrefab = busca;
        // The close button is wired to QuestMenu on MenuButtonControl, not to the quest control.
        Button(questMenu, menus, "QuestMenu");
        return questMenu;
    }

    static GameObject AlbumMenu(MenuButtonControl menus) {
        // The album menu has a paged card list, driven by AlbumMenuControl, and the themed albums,
        // driven by AlbumSceneControl.
        GameObject albumMenu = Obj("AlbumMenu", null, false);
        AlbumMenuControl album = albumMenu.Add<AlbumMenuControl>();
        Text("TextPage", albumMenu);
        Obj("CardContainer", albumMenu).Size(900, 1200);
        // The album card prefab is tagged AlbumCard and carries a Button, a CardView and a
        // CardChainNumber text that is switched off.
        album.cardPrefab = Card("CardPrefab", null, true).Tagged("AlbumCard");
        album.cardPrefab.Add<Button>();
        album.cardPrefab.Add<CardView>();
        Text("CardChainNumber", album.cardPrefab).gameObject.SetActive(false);
        album.setaRight = Button("SetaRight", albumMenu, album, "PagePlus").gameObject;
        album.setaLeft = Button("SetaLeft", albumMenu, album, "PageMinus").gameObject;
        // The toggle is wired to CollectedCardsToggle on the album control, which keeps it in
        // collectedCards.
        album.collectedCards = Toggle("CollectedCards", albumMenu, album, "CollectedCardsToggle");

        // The themed albums: each holds a slot for every card of its group.
        AlbumSceneControl scene = Obj("AlbumScene", albumMenu).Add<AlbumSceneControl>();
        scene.albumScroll = Obj("AlbumScroll", scene.gameObject).Add<ScrollRect>();
        // firstCard holds each album's first id plus one end value, so album i covers firstCard[i]
        // to firstCard[i+1] - 1. PirateAlbum covers 0 to 7 (8 slots), ZodiacAlbum 14 to 25 (12)
        // and TrabalhoAlbum 62 to 76 (15), 77 slots in all. The array must stay one longer than
        // names.
        int[] firstCard = { 0, 8, 14, 26, 35, 46, 54, 62, 77 };
        string[] names = { "PirateAlbum", "ElementalAlbum", "ZodiacAlbum", "FoodAlbum", "GregosAlbum", "NordicAlbum", "EgitoAlbum", "TrabalhoAlbum" };
        GameObject[] albums = new GameObject[names.Length];
        for (int i = 0; i < names.Length; i++) {
            // Only the first album is built with true, and it also becomes the scroll's first
            // content below.
            albums[i] = Obj(names[i], scene.albumScroll.gameObject, i == 0);
            for (int id = firstCard[i]; id < firstCard[i + 1]; id++) {
                GameObject slot = Obj("CardObj" + id, albums[i]);
                slot.Add<Image>();
                // Each slot stores its own id in CardObj and gets CardImage, Frame, CName and
                // CNumber children.
                slot.Add<CardObj>().cardId = id;
                Image("CardImage", slot);
                Image("Frame", slot);
                Text("CName", slot);
                Text("CNumber", slot);
            }
        }
        scene.albumScroll.content = (RectTransform)albums[0].transform;
        // The fields follow the order of names, so albums[2] is the zodiac album; reordering names
        // means reordering these lines too.
        scene.pirateAlbum = albums[0];
        scene.elementalAlbum = albums[1];
        scene.zodiacAlbum = albums[2];
        scene.foodAlbum = albums[3];
        scene.gregosAlbum = albums[4];
        scene.nordicAlbum = albums[5];
        scene.egitoAlbum = albums[6];
        scene.trabalhoAlbum = albums[7];
        scene.setaR = Button("SetaR", scene.gameObject, scene, "SetaRight").gameObject;
        // Of the two album arrows, only SetaL is built with the extra null and false arguments.
        scene.setaL = Button("SetaL", scene.gameObject, scene, "SetaLeft", null, false).gameObject;
        return albumMenu;
    }

    static GameObject MinigameMenu(MenuButtonControl menus) {
        GameObject minigameMenu = Obj("MinigameMenu", null, false);
        MinigameMenuControl minigame = minigameMenu.Add<MinigameMenuControl>();
        // The focus panel holds the buttons for StartMinigame12casas and CloseMinigamefocus. The
        // menu itself holds the focus opener and the close button, which is wired to
        // MenuButtonControl.
        minigame.MinigameFocus = Image("MinigameFocus", minigameMenu, false).gameObject;
        Button(minigame.MinigameFocus, minigame, "StartMinigame12casas");
        Button(minigame.MinigameFocus, minigame, "CloseMinigamefocus");
        Button(minigameMenu, minigame, "OpenMinigameFocus");
        Button(minigameMenu, menus, "CloseMinigameMenu");
        return minigameMenu;
    }

    static GameObject BoosterMenu(Host host, MenuButtonControl menus) {
        GameObject boosterMenu = Obj("BoosterMenu", null, false);
        boosterMenu.Add<Animator>();
        BoosterMenuControl booster = boosterMenu.Add<BoosterMenuControl>();
        booster.defaultMenu = Obj("DefaultMenu", boosterMenu);
        // The big booster image loads its sprite from the BoosterComum path.
        Image("BoosterBig", booster.defaultMenu, true, "Sprites/UI/BoosterSprites/BoosterComum");
        booster.boosterNumberText = Text("BoosterNumberText", booster.defaultMenu);
        // These two arrows are stored but get no handler here.
        booster.setaRight = Button("SetaRight", booster.defaultMenu).gameObject;
        booster.setaLeft = Button("SetaLeft", booster.defaultMenu).gameObject;
        Button(booster.defaultMenu, booster, "OpenBooster");

        // The opening clip's object, whose last frame sends OpenBoosterFinished.
        GameObject opening = Obj("BoosterAnim", boosterMenu);
        booster.boosterAnim = opening.Add<Animator>();
        opening.Add<BoosterFinished>();
        booster.cardOpen1 = Card("CardOpen1", opening, false);
        booster.cardOpen2 = Card("CardOpen2", opening, false);
        booster.cardOpen3 = Card("CardOpen3", opening, false);
        // After the Host sees boosterOpen set to true on this animator, it sends
        // OpenBoosterFinished to the opening object ClipTime later. The value is compared with
        // Equals, so only a bool true triggers it.
        host.OnClip(booster.boosterAnim, "boosterOpen", true, opening, "OpenBoosterFinished");

        // The back arrow is wired to SetaBack on the booster control and is built with the extra
        // null and false arguments.
        booster.setaBack = Button("SetaBack", boosterMenu, booster, "SetaBack", null, false).gameObject;
        Button(boosterMenu, menus, "CloseBoosterMenu");
        return boosterMenu;
    }

    static GameObject ShopMenu(MenuButtonControl menus) {
        // Builds the shop's groups under one menu: the category buttons, the clothing part
        // buttons, the booster offers, the item area with its prefab and confirm dialog, and the
        // cash offers on IAPManager.
        GameObject shopMenu = Obj("ShopMenu", null, false);
        shopMenu.Add<Animator>();
        ShopMenuControl shop = shopMenu.Add<ShopMenuControl>();

        shop.buttonsContainer = Obj("ButtonsContainer", shopMenu);
        // The category and part buttons are stored on the shop control with no handler wired here.
        shop.sBoosterBut = Button("SBoosterBut", shop.buttonsContainer);
        shop.sRoupasBut = Button("SRoupasBut", shop.buttonsContainer);
        shop.sObjetosBut = Button("SObjetosBut", shop.buttonsContainer);
        shop.sSceneryBut = Button("SSceneryBut", shop.buttonsContainer);
        shop.sCashBut = Button("SCashBut", shop.buttonsContainer);

        shop.roupaButtonsContainer = Obj("RoupaButtonsContainer", shopMenu, false);
        shop.sHatBut = Button("SHatBut", shop.roupaButtonsContainer);
        shop.sBodyBut = Button("SBodyBut", shop.roupaButtonsContainer);
        shop.sFaceBut = Button("SFaceBut", shop.roupaButtonsContainer);
        shop.sTailBut = Button("STailBut", shop.roupaButtonsContainer);

        shop.boosterContainer = Obj("BoosterContainer", shopMenu, false);
        shop.shopBooster = ShopBooster("ShopBooster", shop.boosterContainer, "Sprites/UI/BoosterSprites/BoosterComum");
        shop.shopBoosterGold = ShopBooster("ShopBoosterGold", shop.boosterContainer, "Sprites/UI/BoosterSprites/BoosterGold");
        // ShopKeys uses the same gold booster sprite as ShopBoosterGold.
        shop.shopKeys = ShopBooster("ShopKeys", shop.boosterContainer, "Sprites/UI/BoosterSprites/BoosterGold");

        shop.shopItemContainer = Obj("ShopItemContainer", shopMenu, false).Size(800, 800);
        shop.setaRight = Button("SetaRight", shop.shopItemContainer).gameObject;
        shop.setaLeft = Button("SetaLeft", shop.shopItemContainer).gameObject;
        // The ShopItem prefab is tagged ShopItem and holds an image under SItemImage, a name, a
        // price and a coin image.
        shop.shopItem = Prefab("ShopItem").Tagged("ShopItem");
        shop.shopItem.Add<Image>();
        shop.shopItem.Add<Button>();
        Image("Image", Obj("SItemImage", shop.shopItem));
        Text("SItemName", shop.shopItem);
        Text("SItemPrice", shop.shopItem);
        Image("SItemCoin", shop.shopItem, true, "Sprites/UI/Coin");

        shop.shopConfirmMenu = Image("ShopConfirmMenu", shopMenu, false).gameObject;
        Text("SCItemName", shop.shopConfirmMenu);
        Image("Image", Obj("SCItemImage", shop.shopConfirmMenu));
        Text("SCItemDescription", shop.shopConfirmMenu);
        Text("SCItemPrice", shop.shopConfirmMenu);
        Image("SCItemCoin", shop.shopConfirmMenu);
        // SCConfirm gets no handler here, unlike the cancel button, which is wired to
        // ShopConfirmCancel.
        Button("SCConfirm", shop.shopConfirmMenu);
        Button(shop.shopConfirmMenu, shop, "ShopConfirmCancel");

        shop.setaBack = Button("SetaBack", shopMenu, shop, "SetaBack", null, false).gameObject;
        shop.cashContainer = Obj("CashContainer", shopMenu, false);
        IAPManager iap = Obj("IAPManager", shop.cashContainer).Add<IAPManager>();
        // The six price texts are children of the IAPManager object and are kept in its fields.
        iap.priceRuby25 = Text("PriceRuby25", iap.gameObject);
        iap.priceRuby100 = Text("PriceRuby100", iap.gameObject);
        iap.priceRuby300 = Text("PriceRuby300", iap.gameObject);
        iap.priceRubyCoin50 = Text("PriceRubyCoin50", iap.gameObject);
        iap.priceRubyCoin150 = Text("PriceRubyCoin150", iap.gameObject);
        iap.priceRubyCoin450 = Text("PriceRubyCoin450", iap.gameObject);
        // Each name makes one button under IAPManager, wired to the handler spelled as given; for
        // example, BuyRubycoin50 has a lower-case c, unlike the priceRubyCoin50 field.
        foreach (string handler in new[] { "BuyRuby25", "BuyRuby100", "BuyRuby300", "BuyRubycoin50", "BuyRubycoin150", "BuyRubycoin450", "RestorePurchases" }) {
            Button(iap.gameObject, iap, handler);
        }
        Button(shopMenu, menus, "CloseShopMenu");
        return shopMenu;
    }

    static GameObject ShopBooster(string name, GameObject parent, string sprite) {
        // Makes one offer button under the parent, with an SBPrice text and an SBImage loaded from
        // the sprite path; all three booster offers use it.
        GameObject item = Button(name, parent).gameObject;
        Text("SBPrice", item);
        Image("SBImage", item, true, sprite);
        return item;
    }

    static GameObject WardrobeMenu(MenuButtonControl menus) {
        GameObject wardrobeMenu = Obj("WardrobeMenu", null, false);
        WardrobeMenuControl wardrobe = wardrobeMenu.Add<WardrobeMenuControl>();
        wardrobe.catObj = Image("CatObj", wardrobeMenu).gameObject;
        // The wardrobe cat gets the same four part images as the room's cat prefab.
        foreach (string part in new[] { "Hat", "Body", "Face", "Tail" }) Image(part, wardrobe.catObj, false);
        wardrobe.catSetaLeft = Button("CatSetaLeft", wardrobeMenu).gameObject;
        wardrobe.catSetaRight = Button("CatSetaRight", wardrobeMenu).gameObject;

        InputField input = Obj("InputCatName", wardrobeMenu).Add<InputField>();
        wardrobe.inputCatName = input;
        wardrobe.inputPlaceholder = Text("InputPlaceholder", input.gameObject);
        wardrobe.nameInput = Text("NameInput", input.gameObject);
        // The field shows its text through NameInput, and ending an edit calls ChangeName on the
        // wardrobe; Host.Type sets the text and invokes onEndEdit in the same way.
        input.textComponent = wardrobe.nameInput;
        input.onEndEdit.AddPersistentListener(wardrobe, "ChangeName");

        wardrobe.hatButton = Button("HatButton", wardrobeMenu);
        wardrobe.bodyButton = Button("BodyButton", wardrobeMenu);
        wardrobe.faceButton = Button("FaceButton", wardrobeMenu);
        wardrobe.tailButton = Button("TailButton", wardrobeMenu);
        wardrobe.roupasContainer = Obj("RoupasContainer", wardrobeMenu).Size(800, 600);
        wardrobe.containerSetaLeft = Button("ContainerSetaLeft", wardrobeMenu).gameObject;
        wardrobe.containerSetaRight = Button("ContainerSetaRight", wardrobeMenu).gameObject;
        // The RoupaItem prefab is tagged WDitem and has a Button but no handler; only its image
        // child is built here.
        wardrobe.roupaItem = Prefab("RoupaItem").Tagged("WDitem");
        wardrobe.roupaItem.Add<Image>();
        wardrobe.roupaItem.Add<Button>();
        Image("Image", wardrobe.roupaItem);
        Button(wardrobeMenu, menus, "ClosewardrobeMenu");
        return wardrobeMenu;
    }

    static GameObject OptionsMenu(GameObject messageMenu, MenuButtonControl menus) {
        GameObject optionsMenu = Obj("OptionsMenu", null, false);
        optionsMenu.Add<Animator>();
        OptionsMenu options = optionsMenu.Add<OptionsMenu>();
        // The music source is a root object, not a child of the options menu, and the options
        // control keeps it.
        options.musicSource = Obj("MusicSource").Add<AudioSource>();
        // The two toggles are wired to OnMusicValueChange and OnNotificationsChanged on the
        // options control.
        options.musicToggle = Toggle("MusicToggle", optionsMenu, options, "OnMusicValueChange");
        options.notifToggle = Toggle("NotifToggle", optionsMenu, options, "OnNotificationsChanged");
        options.messageMenu = messageMenu;

        // The GPlayError panel holds two buttons, wired to LoginAgain and GPErrorClose.
        options.gPlayError = Image("GPlayError", optionsMenu, false).gameObject;
        Button(options.gPlayError, options, "LoginAgain");
        Button(options.gPlayError, options, "GPErrorClose");

        options.passwordMenu = Image("PasswordMenu", optionsMenu, false).gameObject;
        InputField code = Obj("PasswordInput", options.passwordMenu).Add<InputField>();
        options.codeInput = Text("CodeInput", code.gameObject);
        // The password field shows its text through CodeInput, which the options control keeps;
        // CheckPassword and ClosePasswordMenu are wired below it.
        code.textComponent = options.codeInput;
        Button(options.passwordMenu, options, "CheckPassword");
        Button(options.passwordMenu, options, "ClosePasswordMenu");

        options.idiomaMenu = Image("IdiomaMenu", optionsMenu, false).gameObject;
        // Both language buttons are wired to CloseIdiomaMenu and differ only in the argument they
        // pass, pt or en.
        Button(options.idiomaMenu, options, "CloseIdiomaMenu", "pt");
        Button(options.idiomaMenu, options, "CloseIdiomaMenu", "en");
        // The flag starts with the Brazil sprite.
        options.idiomaFlag = Image("IdiomaFlag", optionsMenu, true, "Sprites/Flag/Brazil").gameObject;

        foreach (string handler in new[] { "ShowAchievements", "GPEntrar", "GPSair", "OpenPasswordMenu", "OpenIdiomaMenu" }) Button(optionsMenu, options, handler);
        // DeleteSavePlus and CloseOptionsMenu belong to MenuButtonControl, not to the options
        // control.
        Button(optionsMenu, menus, "DeleteSavePlus");
        Button(optionsMenu, menus, "CloseOptionsMenu");
        return optionsMenu;
    }

    static GameObject CraftMenu(Host host, GameObject messageMenu, MenuButtonControl menus) {
        GameObject craftMenu = Obj("CraftMenu", null, false);
        Animator animator = craftMenu.Add<Animator>();
        CraftMenuControl craft = craftMenu.Add<CraftMenuControl>();
        craft.messageMenu = messageMenu;
        // The craft card prefab is tagged CraftCardPrefab, and the craft control keeps it along
        // with the CardSelect panel, its 900 by 800 container and its arrows.
        craft.cardPrefab = Card("CardPrefab", null, true).Tagged("CraftCardPrefab");
        craft.cardPrefab.Add<Button>();
        craft.cardSelect = Obj("CardSelect", craftMenu, false);
        craft.cardContainer = Obj("CardContainer", craft.cardSelect).Size(900, 800);
        craft.setaRight = Button("SetaRight", craft.cardSelect).gameObject;
        craft.setaLeft = Button("SetaLeft", craft.cardSelect).gameObject;
        craft.cardWhiteSelect = Card("CardWhiteSelect", craftMenu, false);
        // The forge button gets no handler here.
        craft.forjarButton = Button("ForjarButton", craftMenu);
        Button(craftMenu, craft, "OpenSelectCard");
        Button(craftMenu, menus, "CloseCraftMenu");
        // The forging clip ends with OpenMessage, which pays the reward.
        host.OnClip(animator, "craftCard", true, craftMenu, "OpenMessage");
        return craftMenu;
    }
}
