/*
 * Runs the in-game shop. A top menu of buttons leads to booster packs, clothing categories, other
 * item categories and a cash panel, and ChooseShopMenu shows each one by toggling containers.
 * Clothing categories build a list of the items the player does not own yet, page it with
 * Pagination, and lay out one page of instantiated shopItem prefabs on a grid. Clicking an item
 * opens a confirm panel whose buy button charges coins or rubies on PlayerData, grants the item,
 * saves, and rebuilds the current list so the bought item drops out. Start must run before any
 * menu call, because it loads the player and the fixed offers.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class ShopMenuControl : MonoBehaviour {

    public GameObject setaLeft;
    public GameObject setaRight;
    public GameObject shopItemContainer;
    public GameObject shopItem;
    public GameObject shopConfirmMenu;
    public GameObject shopBooster;
    public GameObject shopBoosterGold;
    public GameObject shopKeys;
    public GameObject buttonsContainer;
    public GameObject boosterContainer;
    public GameObject roupaButtonsContainer;
    public GameObject setaBack;
    public GameObject cashContainer;
    public Button sBoosterBut;
    public Button sRoupasBut;
    public Button sObjetosBut;
    public Button sSceneryBut;
    public Button sCashBut;
    public Button sHatBut;
    public Button sBodyBut;
    public Button sFaceBut;
    public Button sTailBut;

    private List<ShopItemClass> boosterList = new List<ShopItemClass>();
    private List<ShopItemClass> itemsList = new List<ShopItemClass>();
    /// <summary>
    /// Holds the items now offered in the grid. ChangeShopContainer replaces it on each call, and
    /// UpdateShopGallery indexes it by the current page range.
    /// </summary>
    private List<ShopItemClass> shopList = new List<ShopItemClass>();
    /// <summary>
    /// Holds the category from the last ChangeShopContainer call, so the same list can be rebuilt
    /// after a purchase.
    /// </summary>
    private int shopCategory = 3;

    private ShopItemClass booster;
    private ShopItemClass boosterGold;
    private ShopItemClass keysShop;
    private int boosterPrice;
    private int boosterGoldPrice;
    private int keysPrice;
    private Sprite rubySprite;
    private PlayerData player;
    private Pagination shopPages;
    /// <summary>
    /// Static so other scripts can tell whether the confirm panel is open. ShopConfirm sets it and
    /// ShopConfirmCancel clears it.
    /// </summary>
    public static bool confirmMenuActive = false;

    /// <summary>
    /// Other code sets this to ask for the top-level menu, and Update consumes it on the next
    /// frame.
    /// </summary>
    public static bool resetShopMenu;
    /// <summary>
    /// Holds the last value passed to ChooseShopMenu. SetaBack reads it to pick the parent screen.
    /// </summary>
    private int currentShopMenu;
    private int setaBackMenu;

    // Use this for initialization
    void Start () {
        // Expects a scene object named PlayerData that carries that component. Purchases read and
        // change its balances and inventories.
        player = GameObject.Find("PlayerData").GetComponent<PlayerData>();

        rubySprite = Resources.Load<Sprite>("Sprites/UI/rubyIcon");
        // The prices are fixed here and written into each offer's price label, so the label
        // matches the amount charged.
        boosterPrice = 200;
        boosterGoldPrice = 150;
        keysPrice = 500;
        shopBooster.transform.Find("SBPrice").GetComponent<Text>().text = boosterPrice.ToString();
        shopBoosterGold.transform.Find("SBPrice").GetComponent<Text>().text = boosterGoldPrice.ToString();
        shopKeys.transform.Find("SBPrice").GetComponent<Text>().text = keysPrice.ToString();

        // The fixed offers reuse the sprites already set on their buttons. Their currency string,
        // "coin" or "ruby", later decides which balance ShopConfirmBuy charges.
        booster = new ShopItemClass(0, 0, "Pacote Comum", "Pacote contendo 3 cartas aleatórias.", boosterPrice, "coin", shopBooster.transform.Find("SBImage").GetComponent<Image>().sprite);
        boosterGold = new ShopItemClass(1, 0, "Pacote Dourado", "Pacote contendo 3 cartas, com garantia de uma carta rara ou de maior raridade.", boosterGoldPrice, "ruby", shopBoosterGold.transform.Find("SBImage").GetComponent<Image>().sprite);
        keysShop = new ShopItemClass(3, 10, "Chave", "Libere novas cartas com essa chave", keysPrice, "coin", shopBoosterGold.transform.Find("SBImage").GetComponent<Image>().sprite);
        boosterList.Add(booster);
        boosterList.Add(boosterGold);

        // Each lambda reads the field, so the confirm panel shows the offer built above.
        shopBooster.GetComponent<Button>().onClick.AddListener(()=>{ShopConfirm(booster);});
        shopBoosterGold.GetComponent<Button>().onClick.AddListener(()=>{ShopConfirm(boosterGold);});
        shopKeys.GetComponent<Button>().onClick.AddListener(()=>{ShopConfirm(keysShop);});

        // Menu codes for ChooseShopMenu: 1 boosters, 2 clothing buttons, 3 to 6 the hat, body,
        // face and tail grids, 7 objects, 8 scenery and 9 cash.
        sBoosterBut.onClick.AddListener(()=>{ChooseShopMenu(1);});
        sRoupasBut.onClick.AddListener(()=>{ChooseShopMenu(2);});
        sHatBut.onClick.AddListener(()=>{ChooseShopMenu(3);});
        sBodyBut.onClick.AddListener(()=>{ChooseShopMenu(4);});
        sFaceBut.onClick.AddListener(()=>{ChooseShopMenu(5);});
        sTailBut.onClick.AddListener(()=>{ChooseShopMenu(6);});
        sObjetosBut.onClick.AddListener(()=>{ChooseShopMenu(7);});
        sSceneryBut.onClick.AddListener(()=>{ChooseShopMenu(8);});
        sCashBut.onClick.AddListener(()=>{ChooseShopMenu(9);});
    }
	
	// Update is called once per frame
	void Update () {
        if(resetShopMenu) {
            ChooseShopMenu(0);
            resetShopMenu = false;
        }
	}

    /// <summary>
    /// Shows one shop screen by enabling its container and hiding the others. 0 is the top menu,
    /// and every other known code shows the back arrow. Codes 3 to 8 and 10 also rebuild the item
    /// grid for a category.
    /// </summary>
    public void ChooseShopMenu(int cShopMenu) {
        switch(cShopMenu) {
            case 0:
                cashContainer.SetActive(false);
                buttonsContainer.SetActive(true);
                shopItemContainer.SetActive(false);
                boosterContainer.SetActive(false);
                roupaButtonsContainer.SetActive(false);
                setaBack.SetActive(false);
            break;
            case 1:
                cashContainer.SetActive(false);
                buttonsContainer.SetActive(false);
                shopItemContainer.SetActive(false);
                boosterContainer.SetActive(true);
                roupaButtonsContainer.SetActive(false);
                setaBack.SetActive(true);
            break;
            case 2:
                cashContainer.SetActive(false);
                buttonsContainer.SetActive(false);
                shopItemContainer.SetActive(false);
                boosterContainer.SetActive(false);
                roupaButtonsContainer.SetActive(true);
                setaBack.SetActive(true);
            break;
            case 3:
                cashContainer.SetActive(false);
                buttonsContainer.SetActive(false);
                shopItemContainer.SetActive(true);
                boosterContainer.SetActive(false);
                roupaButtonsContainer.SetActive(false);
                setaBack.SetActive(true);
                ChangeShopContainer(1);
            break;
            case 4:
                cashContainer.SetActive(false);
                buttonsContainer.SetActive(false);
                shopItemContainer.SetActive(true);
                boosterContainer.SetActive(false);
                roupaButtonsContainer.SetActive(false);
                setaBack.SetActive(true);
                ChangeShopContainer(2);
            break;
            case 5:
                cashContainer.SetActive(false);
                buttonsContainer.SetActive(false);
                shopItemContainer.SetActive(true);
                boosterContainer.SetActive(false);
                roupaButtonsContainer.SetActive(false);
                setaBack.SetActive(true);
                ChangeShopContainer(3);
            break;
            case 6:
                cashContainer.SetActive(false);
                buttonsContainer.SetActive(false);
                shopItemContainer.SetActive(true);
                boosterContainer.SetActive(false);
                roupaButtonsContainer.SetActive(false);
                setaBack.SetActive(true);
                ChangeShopContainer(4);
            break;
            case 7:
                cashContainer.SetActive(false);
                buttonsContainer.SetActive(false);
                shopItemContainer.SetActive(true);
                boosterContainer.SetActive(false);
                roupaButtonsContainer.SetActive(false);
                setaBack.SetActive(true);
                // Objects map to category 6, and scenery (code 8, and also code 10) maps to
                // category 5. ChangeShopContainer builds no items for these categories, so the
                // grid opens empty.
                ChangeShopContainer(6);
            break;
            case 8:
                cashContainer.SetActive(false);
                buttonsContainer.SetActive(false);
                shopItemContainer.SetActive(true);
                boosterContainer.SetActive(false);
                roupaButtonsContainer.SetActive(false);
                setaBack.SetActive(true);
                ChangeShopContainer(5);
            break;
            case 9:
                cashContainer.SetActive(true);
                buttonsContainer.SetActive(false);
                shopItemContainer.SetActive(false);
                boosterContainer.SetActive(false);
                roupaButtonsContainer.SetActive(false);
                setaBack.SetActive(true);
            break;

            case 10:
                cashContainer.SetActive(false);
                buttonsContainer.SetActive(false);
                shopItemContainer.SetActive(true);
                boosterContainer.SetActive(false);
                roupaButtonsContainer.SetActive(false);
                setaBack.SetActive(true);
                ChangeShopContainer(5);
            break;

            // Unknown codes show the top menu but leave cashContainer in whatever state it was.
            default:
                buttonsContainer.SetActive(true);
                shopItemContainer.SetActive(false);
                boosterContainer.SetActive(false);
                roupaButtonsContainer.SetActive(false);
                setaBack.SetActive(false);
            break;
        }
        // Stored even for unknown codes, which SetaBack then treats as top level.
        currentShopMenu = cShopMenu;
    }

    /// <summary>
    /// The clothing grids (3 to 6) go back to the clothing buttons (2). Every other screen,
    /// including 2 itself, goes back to the top menu (0).
    /// </summary>
    public void SetaBack() {
        switch (currentShopMenu) {
            case 3:
                setaBackMenu = 2;
                break;
            case 4:
                setaBackMenu = 2;
                break;
            case 5:
                setaBackMenu = 2;
                break;
            case 6:
                setaBackMenu = 2;
                break;
            default:
                setaBackMenu = 0;
                break;
        }
        ChooseShopMenu(setaBackMenu);
    }

    /// <summary>
    /// Rebuilds the offer list for one category and resets paging. Categories 1 to 4 are hats,
    /// bodies, faces and tails. Any other value gives an empty list with the same 2 by 2 page.
    /// </summary>
    public void ChangeShopContainer(int category) {
        int containerCol = 0;
        int containerRow = 0;
        shopCategory = category;
        
        // Keeps only one Pagination wired to the arrows. Without clearing, listeners from earlier
        // calls would remain, and each click would also step old paginations and redraw several
        // times.
        setaRight.GetComponent<Button>().onClick.RemoveAllListeners();
        setaLeft.GetComponent<Button>().onClick.RemoveAllListeners();

        shopList = new List<ShopItemClass>();
        PlayerRoupaClass roupinha = new PlayerRoupaClass();
        // These lists collect the ids the player already owns, despite their names. The filters
        // below offer only dictionary items whose id is not in them.
        List<int> hatDontHave = new List<int>();
        List<int> bodyDontHave = new List<int>();
        List<int> faceDontHave = new List<int>();
        List<int> tailDontHave = new List<int>();
        
        foreach(PlayerRoupaClass pRoupinha in player.PlayerHats) {
            hatDontHave.Add(pRoupinha.roupaId);
        }
        foreach(PlayerRoupaClass pRoupinha in player.PlayerBodys) {
            bodyDontHave.Add(pRoupinha.roupaId);
        }
        foreach(PlayerRoupaClass pRoupinha in player.PlayerFaces) {
            faceDontHave.Add(pRoupinha.roupaId);
        }
        foreach(PlayerRoupaClass pRoupinha in player.PlayerTails) {
            tailDontHave.Add(pRoupinha.roupaId);
        }
        switch (category) {
            case 1:
                foreach(RoupinhaClass roupa in RoupasDictionary.hatList.Values) {
                    // Example: owned hat ids {2, 5} with dictionary hats 1, 2, 3 and 5 leave hats
                    // 1 and 3 on sale.
                    if(!hatDontHave.Contains(roupa.roupaId)) {
                        shopList.Add(roupa.roupaShop);
                    }
                }
                containerCol = 2;
                containerRow = 2;
                break;
            case 2:
                foreach(RoupinhaClass roupa in RoupasDictionary.bodyList.Values) {
                    if(!bodyDontHave.Contains(roupa.roupaId)) {
                        shopList.Add(roupa.roupaShop);
                    }
                }
                containerCol = 2;
                containerRow = 2;
                break;
            case 3:
                foreach(RoupinhaClass roupa in RoupasDictionary.faceList.Values) {
                    if(!faceDontHave.Contains(roupa.roupaId)) {
                        shopList.Add(roupa.roupaShop);
                    }
                }
                containerCol = 2;
                containerRow = 2;
                break;
            case 4:
                foreach(RoupinhaClass roupa in RoupasDictionary.tailList.Values) {
                    if(!tailDontHave.Contains(roupa.roupaId)) {
                        shopList.Add(roupa.roupaShop);
                    }
                }
                containerCol = 2;
                containerRow = 2;
                break;
            default:
                containerCol = 2;
                containerRow = 2;
                break;
        }

        // The page size is col times row, which is 4 here. The item count decides how many pages
        // the arrows can step through.
        shopPages = new Pagination(setaRight, setaLeft, containerCol * containerRow, shopList.Count);
        shopPages.PageChanged();
        // The page step is added before the redraw, so when one click runs both, the gallery reads
        // the new page range.
        setaRight.GetComponent<Button>().onClick.AddListener(()=>{shopPages.ClickSetaRight();});
        setaLeft.GetComponent<Button>().onClick.AddListener(()=>{shopPages.ClickSetaLeft();});
        setaRight.GetComponent<Button>().onClick.AddListener(()=>{UpdateShopGallery(containerCol, containerRow);});
        setaLeft.GetComponent<Button>().onClick.AddListener(()=>{UpdateShopGallery(containerCol, containerRow);});
        // With nothing to sell, the right arrow is hidden.
        if(shopList.Count < 1) {
            setaRight.SetActive(false);
        }

        UpdateShopGallery(containerCol, containerRow);
    }

    /// <summary>
    /// Clears the grid, then instantiates one prefab per item in the current page range. Each item
    /// goes into a cell of a col by row grid that divides the container's size.
    /// </summary>
    public void UpdateShopGallery(int col = 2, int row = 2) {
        
        // Runs before the empty check, so an empty list still clears items left from the previous
        // page or category.
        DestroyShopItems();
        if(shopList.Count < 1) {
            return;
        }

        Gallery shopGallery = new Gallery(col, row);
        // Cell size is the container size divided by the grid. For example, an 800 by 600
        // container on a 2 by 2 grid gives 400 by 300 cells.
        float larguraContainer = shopItemContainer.GetComponent<RectTransform>().sizeDelta.x / col;
        float alturaContainer = shopItemContainer.GetComponent<RectTransform>().sizeDelta.y / row;
        float x = 0;
        float y = 0;

        // The loop covers indices from InitalElement up to, but not including, FinalElement.
        int initialElement = shopPages.InitalElement;
        int finalElement = shopPages.FinalElement;
        for (var i = initialElement; i < finalElement; i++) {
            GameObject item = Instantiate(shopItem, shopItemContainer.transform);
            Image itemImg = item.transform.Find("SItemImage/Image").GetComponent<Image>();
            Text itemName = item.transform.Find("SItemName").GetComponent<Text>();
            Text itemPrice = item.transform.Find("SItemPrice").GetComponent<Text>();
            Image itemCoin = item.transform.Find("SItemCoin").GetComponent<Image>();
            
            itemName.text = shopList[i].itemName;
            itemPrice.text = shopList[i].itemPrice.ToString();
            itemImg.sprite = shopList[i].itemSprite;

            // Coin items keep the prefab's coin icon; only ruby items swap it.
            if(shopList[i].itemCurrency == "ruby") {
                itemCoin.sprite = rubySprite;
            }

            // i modulo the page size gives the slot within the page. With 4 per page, item 5 sits
            // in slot 1 of the second page.
            x = shopGallery.GetPosX((i%(col*row)), larguraContainer);
            y = shopGallery.GetPosY((i%(col*row)), alturaContainer);

            item.GetComponent<RectTransform>().anchoredPosition = new Vector2(x, y);

            // Copying the item into a local variable gives each lambda its own item. The for
            // variable i is shared across iterations and would be past the range by the time of a
            // click.
            var j = shopList[i];
            item.GetComponent<Button>().onClick.AddListener(()=>{ShopConfirm(j);});
        }
    }

    /// <summary>
    /// Fills the confirm panel with the item and wires the buy button to it. A second click while
    /// the panel is open is ignored.
    /// </summary>
    public void ShopConfirm(ShopItemClass item) {
        if(shopConfirmMenu.activeSelf) {
            return;
        }
        confirmMenuActive = true;
        shopConfirmMenu.SetActive(true);

        ShopItemClass shopItem = item;
        GameObject shopItemName = shopConfirmMenu.transform.Find("SCItemName").gameObject;
        GameObject shopItemImg = shopConfirmMenu.transform.Find("SCItemImage/Image").gameObject;
        GameObject shopItemDescription = shopConfirmMenu.transform.Find("SCItemDescription").gameObject;
        GameObject shopItemPrice = shopConfirmMenu.transform.Find("SCItemPrice").gameObject;
        GameObject shopItemCoin = shopConfirmMenu.transform.Find("SCItemCoin").gameObject;
        GameObject shopConfirm = shopConfirmMenu.transform.Find("SCConfirm").gameObject;

        // Any currency other than "coin" shows the ruby icon, which matches ShopConfirmBuy
        // charging rubies for any non-coin currency.
        if(shopItem.itemCurrency == "coin") {
            shopItemCoin.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/UI/Coin");
        } else {
            shopItemCoin.GetComponent<Image>().sprite = rubySprite;
        }
        shopItemName.GetComponent<Text>().text = shopItem.itemName;
        shopItemImg.GetComponent<Image>().sprite = shopItem.itemSprite;
        shopItemDescription.GetComponent<Text>().text = shopItem.itemDescription;
        shopItemPrice.GetComponent<Text>().text = shopItem.itemPrice + " ?";

        // Clearing first leaves only the current item's purchase on the button. Otherwise one
        // click would also buy every item confirmed earlier.
        shopConfirm.GetComponent<Button>().onClick.RemoveAllListeners();
        shopConfirm.GetComponent<Button>().onClick.AddListener(()=>{ShopConfirmBuy(shopItem.itemCurrency, shopItem.itemPrice, shopItem);});
    }

    /// <summary>
    /// Charges the chosen balance first, then grants by category: 0 gives boosters by itemId, and 1
    /// to 4 add an unequipped piece to the matching clothing list. On success it shows a message,
    /// saves, rebuilds the current list and closes the confirm panel. If the balance is too low, it
    /// only shows an error and leaves the panel open.
    /// </summary>
    public void ShopConfirmBuy(string currency, int price, ShopItemClass shopItem) {
        if(currency == "coin") {
            // Example: 250 coins and a price of 200 leave 50. A price of 300 fails with no change.
            if(player.PlayerCoins >= price) {
                player.PlayerCoins -= price;
                if(shopItem.itemCategory == 0) {
                    switch (shopItem.itemId) {
                        case 0:
                            player.PlayerBooster++;
                            break;
                        case 1:
                            player.PlayerBoosterGold++;
                            break;
                        default:
                            break;
                    }
                }
                if(shopItem.itemCategory == 1) {
                    PlayerRoupaClass pRoupinha = new PlayerRoupaClass(shopItem.itemId, shopItem.itemCategory, false);
                    player.PlayerHats.Add(pRoupinha);
                }
                if(shopItem.itemCategory == 2) {
                    PlayerRoupaClass pRoupinha = new PlayerRoupaClass(shopItem.itemId, shopItem.itemCategory, false);
                    player.PlayerBodys.Add(pRoupinha);
                }
                if(shopItem.itemCategory == 3) {
                    PlayerRoupaClass pRoupinha = new PlayerRoupaClass(shopItem.itemId, shopItem.itemCategory, false);
                    player.PlayerFaces.Add(pRoupinha);
                }
                if(shopItem.itemCategory == 4) {
                    PlayerRoupaClass pRoupinha = new PlayerRoupaClass(shopItem.itemId, shopItem.itemCategory, false);
                    player.PlayerTails.Add(pRoupinha);
                }

                // Category 10 unlocks pack 6, then pack 7 on the next purchase. Once both are
                // owned, the price is given back and an error is shown, and nothing is saved or
                // closed.
                if(shopItem.itemCategory == 10) {
                    if(!player.PlayerPacks.Contains(6)) {
                        // The pack number is appended to the localized unlock text.
                        SendTextMessage.SystemMessage(TinyLocalization.LocalizationManager.GetTranslation("SCR_LOCK") + " 6!", 1);
                        player.PlayerPacks.Add(6);
                        SaveData.SavePlayer(player);
                        ChangeShopContainer(shopCategory);
                        ShopConfirmCancel();
                    } else {
                        if(!player.PlayerPacks.Contains(7)) {
                            SendTextMessage.SystemMessage(TinyLocalization.LocalizationManager.GetTranslation("SCR_LOCK") + " 7!", 1);
                            player.PlayerPacks.Add(7);
                            SaveData.SavePlayer(player);
                            ChangeShopContainer(shopCategory);
                            ShopConfirmCancel();
                        } else {
                            SendTextMessage.SystemMessage(TinyLocalization.LocalizationManager.GetTranslation("SCR_NOKEYS"), 0);
                            player.PlayerCoins += price;
                        }
                    }
                    
                } else {
                    // Boosters and clothing bought with coins end here.
                    SendTextMessage.SystemMessage(TinyLocalization.LocalizationManager.GetTranslation("SCR_COMPROU") + " " + shopItem.itemName + "!", 1);
                    SaveData.SavePlayer(player);
                    ChangeShopContainer(shopCategory);
                    ShopConfirmCancel();
                }

            } else {
                SendTextMessage.SystemMessage(TinyLocalization.LocalizationManager.GetTranslation("SCR_NOCOIN") + " ", 0);
            }
        } else { //RUBY
            if(player.PlayerRuby >= price) {
                player.PlayerRuby -= price;
                if(shopItem.itemCategory == 0) {
                    // In the ruby branch, category 0 grants only the gold booster (itemId 1).
                    if(shopItem.itemId == 1) {
                        player.PlayerBoosterGold++;
                    }
                }
                if(shopItem.itemCategory == 1) {
                    PlayerRoupaClass pRoupinha = new PlayerRoupaClass(shopItem.itemId, shopItem.itemCategory, false);
                    player.PlayerHats.Add(pRoupinha);
                }
                if(shopItem.itemCategory == 2) {
                    PlayerRoupaClass pRoupinha = new PlayerRoupaClass(shopItem.itemId, shopItem.itemCategory, false);
                    player.PlayerBodys.Add(pRoupinha);
                }
                if(shopItem.itemCategory == 3) {
                    PlayerRoupaClass pRoupinha = new PlayerRoupaClass(shopItem.itemId, shopItem.itemCategory, false);
                    player.PlayerFaces.Add(pRoupinha);
                }
                if(shopItem.itemCategory == 4) {
                    PlayerRoupaClass pRoupinha = new PlayerRoupaClass(shopItem.itemId, shopItem.itemCategory, false);
                    player.PlayerTails.Add(pRoupinha);
                }
                SendTextMessage.SystemMessage(TinyLocalization.LocalizationManager.GetTranslation("SCR_COMPROU") + " " + shopItem.itemName + "!", 1);
                SaveData.SavePlayer(player);
                ChangeShopContainer(shopCategory);
                ShopConfirmCancel();
            } else {
                SendTextMessage.SystemMessage(TinyLocalization.LocalizationManager.GetTranslation("SCR_NORUBY") + " ", 0);
            }
        }
    }

    /// <summary>
    /// Closes the confirm panel. It is also called after each successful purchase.
    /// </summary>
    public void ShopConfirmCancel() {
        shopConfirmMenu.SetActive(false);
        confirmMenuActive = false;
    }

    public void DestroyShopItems() {
        // Finds items by tag, so the shopItem prefab must carry the "ShopItem" tag. Unity applies
        // Destroy at the end of the frame, after the new items are placed.
        GameObject[] destroyObjProblem = GameObject.FindGameObjectsWithTag("ShopItem");
        foreach (GameObject obj in destroyObjProblem) {
            Destroy(obj);
        }
    }

    private void HandleRemoteUpdate() {
    } 
}
