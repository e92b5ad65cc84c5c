/*
 * Opens card boosters. OpenBooster takes one booster of the selected type from PlayerData and
 * draws three cards from the packs the player owns. It fills the three card slots, starts the open
 * animation, saves the player and refreshes every registered album card. In a common booster the
 * middle draw can become a coin, ruby or booster prize instead of a card. Such prizes are only
 * flagged during the draw and are paid out in Update once the static boosterFinished flag is true
 * again (BoosterFinished sets it). SetaBack leaves the open view only when boosterFinished is true
 * and no card is enlarged in CardView.
 */
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;
using TinyLocalization;

public class BoosterMenuControl : MonoBehaviour {
    /// <summary>
    /// Set in Awake, so other scripts can reach the most recently awakened menu.
    /// </summary>
    public static BoosterMenuControl Instance;

    /// <summary>
    /// Shared with other classes. boosterFinished gates prize payout and SetaBack. boosterOpening
    /// marks an open in progress. allMenuBooster asks Update to reset the selection to the common
    /// booster.
    /// </summary>
    public static bool boosterFinished = true;
    public static bool boosterOpening = false, allMenuBooster = false;

    private const string UNIQUE_CARDS_EVENT = "YOUR_ACHIEVEMENT_ID_UNIQUE_CARDS";

    public Text boosterNumberText;
    public GameObject cardOpen1, cardOpen2, cardOpen3;
    public GameObject defaultMenu, setaBack;
    public GameObject setaRight;
    public GameObject setaLeft;

    /// <summary>
    /// The three reveal slots, in draw order. Slot 1 is the middle one that can hold a prize.
    /// </summary>
    List<GameObject> cardOpenList;

    /// <summary>
    /// boosterType is 1 for common, 2 for gold and 3 for diamond. playerBooster caches the count
    /// shown in boosterNumberText and is refreshed wherever a count changes here.
    /// </summary>
    int boosterType = 1, playerBooster;
    /// <summary>
    /// Prize flags for the middle slot. They are set during a draw and cleared when paid.
    /// </summary>
    bool coinCard, rubyCard, boosterCard;

    PlayerData player;

    public Animator boosterAnim;

    void Awake() {
        Instance = this;
    }

    void Start () {
        cardOpenList = new List<GameObject>();
        cardOpenList.Add(cardOpen1);
        cardOpenList.Add(cardOpen2);
        cardOpenList.Add(cardOpen3);

        // Requires a scene object named exactly "PlayerData" that carries the PlayerData
        // component.
        player = GameObject.Find("PlayerData").GetComponent<PlayerData>();

        playerBooster = player.PlayerBooster;

        setaRight.GetComponent<Button>().onClick.AddListener(() => {
            SetBoosterType(2);
        });

        setaLeft.GetComponent<Button>().onClick.AddListener(() => {
            SetBoosterType(1);
        });

        setaLeft.SetActive(false);
    }
	
	void Update () {
        if (allMenuBooster) {
            // Runs once per request because the flag is cleared right after.
            SetBoosterType(1);
            allMenuBooster = false;
        }

        boosterNumberText.text = playerBooster + "x";

        // Prizes wait until the open animation reports finished. Each flag is cleared after
        // payment so the reward is added only once.
        if (boosterFinished) {
            if (rubyCard) {
                player.PlayerRuby += 10;
                SendTextMessage.CoinsMessage(LocalizationManager.GetTranslation("SCR_GANHOU").ToString(),10,2);
                rubyCard = false;
            }
            if (boosterCard) {
                player.PlayerBooster++;
                playerBooster = player.PlayerBooster;
                SendTextMessage.CoinsMessage(LocalizationManager.GetTranslation("SCR_GANHOU").ToString(), 1, 3);
                boosterCard = false;
            }
            if (coinCard) {
                player.PlayerCoins += 100;
                SendTextMessage.CoinsMessage(LocalizationManager.GetTranslation("SCR_GANHOU").ToString(), 100, 1);
                coinCard = false;
            }
        }
    }

    public void OpenBooster() {
        bool noBooster = false;
        switch (boosterType) {
            case 1:
                // A type whose count is zero, or an unknown type, sets noBooster. Nothing is then
                // consumed and no UI changes.
                if (player.PlayerBooster == 0) {
                    noBooster = true;
                } else {
                    player.PlayerBooster--;
                    playerBooster = player.PlayerBooster;
                }
                break;
            case 2:
                if (player.PlayerBoosterGold == 0) {
                    noBooster = true;
                } else {
                    player.PlayerBoosterGold--;
                    playerBooster = player.PlayerBoosterGold;
                }
                break;
            case 3:
                if (player.PlayerBoosterDiamond == 0) {
                    noBooster = true;
                } else {
                    player.PlayerBoosterDiamond--;
                    playerBooster = player.PlayerBoosterDiamond;
                }
                break;
            default:
                noBooster = true;
            break;
        }

        //If no booster, doesn't open.
        if (noBooster) {
            return;
        }


        defaultMenu.SetActive(false);
        setaBack.SetActive(true);

        List<int> pullCards = new List<int>();
        boosterOpening = true;
        // boosterFinished stays false until the animation side sets it again, which holds back
        // both prize payout and SetaBack.
        boosterFinished = false;

        // Clears prize flags from any earlier draw before this one can set them.
        coinCard = false;
        rubyCard = false;
        boosterCard = false;


        for (int i = 0; i < 3; i++) {
            // r is drawn from 0 to 100, so a threshold of 0.05 means about a 0.05% (one in 2000)
            // chance of a legendary draw.
            float chanceLegend = 0.05f;
            bool legendSpecial = false;

            if (boosterType == 2) {
                legendSpecial = true;
            }

            int randomCard = 0;
            List<int> availableCards = new List<int>();
            // Candidate cards are those whose cardGroup is among the player's owned packs. The
            // list is sorted by ID.
            foreach(CardsClass c in CardsDictionary.cardsList.Values) {
                if (player.PlayerPacks.Contains(c.cardGroup)) {
                    availableCards.Add(c.cardID);
                }
            }

            availableCards.Sort();

            List<int> possibleCards = new List<int>();
            float r = Random.Range(0f, 100f);

            // Gold boosters first try only cards the player does not own yet, within the rolled
            // tier (legendary, rarity 5, or any other rarity).
            if (legendSpecial) {
                if (r <= chanceLegend) {
                    for (int j = 0; j < availableCards.Count; j++) {
                        int k = availableCards[j];
                        if (CardsDictionary.cardsList[k].cardRarity == 5) {
                            if (!player.PlayerCards.ContainsKey(CardsDictionary.cardsList[k].cardID)) {
                                possibleCards.Add(CardsDictionary.cardsList[k].cardID);
                            }
                        }
                    }
                } else {
                    for (int j = 0; j < availableCards.Count; j++) {
                        int k = availableCards[j];
                        if (CardsDictionary.cardsList[k].cardRarity != 5) {
                            if (!player.PlayerCards.ContainsKey(CardsDictionary.cardsList[k].cardID)) {
                                possibleCards.Add(CardsDictionary.cardsList[k].cardID);
                            }
                        }
                    }
                }
            }

            // Common boosters always land here, and gold boosters do too once every card of the
            // rolled tier is owned. In that case the same tier is taken regardless of ownership.
            if (possibleCards.Count == 0) {
                possibleCards = new List<int>();
                if (r <= chanceLegend) {
                    for (int j = 0; j < availableCards.Count; j++) {
                        int k = availableCards[j];
                        if (CardsDictionary.cardsList[k].cardRarity == 5) {
                            possibleCards.Add(CardsDictionary.cardsList[k].cardID);
                        }
                    }
                } else {
                    for (int j = 0; j < availableCards.Count; j++) {
                        int k = availableCards[j];
                        if (CardsDictionary.cardsList[k].cardRarity != 5) {
                            possibleCards.Add(CardsDictionary.cardsList[k].cardID);
                        }
                    }
                }
            }

            randomCard = possibleCards[Random.Range(0, possibleCards.Count)];

            bool cardAdded = false;

            // Rerolls until the card differs from earlier pulls in this booster. With more than
            // three candidates this always ends, since pullCards holds at most two IDs. With three
            // or fewer candidates, duplicates are allowed.
            if (possibleCards.Count > 3) {
                while (!cardAdded) {
                    if (!pullCards.Contains(randomCard)) {
                        cardAdded = true;
                    } else {
                        randomCard = possibleCards[Random.Range(0, possibleCards.Count)];
                    }
                }
            }

            // Middle slot of a non-gold booster: r2 up to 2 gives a ruby prize, up to 5 a booster,
            // up to 35 coins, so roughly 2%, 3% and 30%. The remaining 65% gives the card, and a
            // prize replaces the card entirely.
            if (i == 1 && !legendSpecial) {
                float r2 = Random.Range(0f, 100f);
                if (r2 <= 35f) {
                    if (r2 <= 2f) {
                        rubyCard = true;
                    }
                    else if (r2 <= 5f) {
                        boosterCard = true;
                    }
                    else {
                        coinCard = true;
                    }
                } else {
                    pullCards.Add(randomCard);
                    if (player.PlayerCards.ContainsKey(randomCard)) {
                        // PlayerCards maps card ID to copy count. A repeat raises the count and a
                        // new card starts at 1.
                        player.PlayerCards[randomCard]++;
                    }
                    else {
                        player.PlayerCards.Add(randomCard, 1);
                    }
                }
            } else {
                pullCards.Add(randomCard);
                if (player.PlayerCards.ContainsKey(randomCard)) {
                    player.PlayerCards[randomCard]++;
                } else {
                    player.PlayerCards.Add(randomCard, 1);
                }
            }

            CardsClass currentCard = CardsDictionary.cardsList[randomCard];
            GameObject cardOpened = cardOpenList[i];
            Text cardNameText = cardOpened.transform.Find("CardName").gameObject.GetComponent<Text>();
            GameObject cardNumberObj = cardOpened.transform.Find("CardNumber").gameObject;
            Image cardImg = cardOpened.transform.Find("CardImage").gameObject.GetComponent<Image>();
            Image cardFrame = cardOpened.transform.Find("CardFrame").gameObject.GetComponent<Image>();
            
            if (i == 1) {
                // A prize slot hides the card number, shows the prize frame and amount, and skips
                // the card display below.
                if (coinCard || rubyCard || boosterCard) {
                    cardOpened.transform.Find("CardNumber").gameObject.SetActive(false);
                    if (rubyCard) {
                        cardFrame.sprite = Resources.Load<Sprite>("Sprites/FrameRuby");
                        cardOpened.transform.Find("CardName").gameObject.GetComponent<Text>().text = "10";
                    } else if (boosterCard) {
                        cardFrame.sprite = Resources.Load<Sprite>("Sprites/FrameBooster");
                        cardOpened.transform.Find("CardName").gameObject.GetComponent<Text>().text = "1";
                    } else {
                        cardFrame.sprite = Resources.Load<Sprite>("Sprites/FrameCoin");
                        cardOpened.transform.Find("CardName").gameObject.GetComponent<Text>().text = "100";
                    }
                    continue;
                }
            }

            cardOpened.transform.Find("CardNumber").gameObject.SetActive(true);
            cardOpened.transform.Find("CardName").gameObject.SetActive(true);

            cardNameText.text = currentCard.cardName;
            cardNumberObj.GetComponent<Text>().text = currentCard.cardNumber;
            cardImg.sprite = currentCard.cardSprite;

            // Only rarity 5 gets the legendary frame. Every other value uses the standard frame.
            switch (currentCard.cardRarity) {
                case 1:
                    cardFrame.sprite = Resources.Load<Sprite>("CardsFrames/CardFrameV2");
                    break;
                case 2:
                    cardFrame.sprite = Resources.Load<Sprite>("CardsFrames/CardFrameV2");
                    break;
                case 3:
                    cardFrame.sprite = Resources.Load<Sprite>("CardsFrames/CardFrameV2");
                    break;
                case 4:
                    cardFrame.sprite = Resources.Load<Sprite>("CardsFrames/CardFrameV2");
                    break;
                case 5:
                    cardFrame.sprite = Resources.Load<Sprite>("CardsFrames/CardFrameV2Legend");
                    break;
                default:
                    cardFrame.sprite = Resources.Load<Sprite>("CardsFrames/CardFrameV2");
                    break;
            }
        }

        boosterAnim.SetBool("boosterOpen", true);

        SaveData.SavePlayer(player);

        // PlayerCards counts distinct card IDs, so this reports the achievement as complete (100)
        // once ten different cards are owned. It only does so for a signed-in user, and the result
        // is ignored.
        if (player.PlayerCards.Count >= 10) {
            if (Social.localUser.authenticated) {
                Social.ReportProgress("YOUR_ACHIEVEMENT_ID_TEN_CARDS", 100, (bool success) => {
                });
            }
        }

        // Refreshes owned and unowned looks on every album card after the new cards are added.
        UpdateCards();
    }

    /// <summary>
    /// Only 1 (gold arrow shown) and 2 (common arrow shown) are distinct. Any other value behaves
    /// as 1. The booster image is looked up by child path on each call.
    /// </summary>
    public void SetBoosterType(int type) {
        boosterType = type;

        Image boosterImage = transform.Find("DefaultMenu/BoosterBig").gameObject.GetComponent<Image>();
        switch (type) {
            case 1:
                boosterAnim.SetInteger("boosterType", 1);
                boosterImage.sprite = Resources.Load<Sprite>("Sprites/UI/BoosterSprites/BoosterComum");
                playerBooster = player.PlayerBooster;
                setaLeft.SetActive(false);
                setaRight.SetActive(true);
            break;
            
            case 2:
                boosterAnim.SetInteger("boosterType", 2);
                boosterImage.sprite = Resources.Load<Sprite>("Sprites/UI/BoosterSprites/BoosterGold");
                playerBooster = player.PlayerBoosterGold;
                setaLeft.SetActive(true);
                setaRight.SetActive(false);
            break;
            
            default:
                boosterAnim.SetInteger("boosterType", 1);
                boosterImage.sprite = Resources.Load<Sprite>("Sprites/UI/BoosterSprites/BoosterComum");
                playerBooster = player.PlayerBooster;
                setaLeft.SetActive(false);
                setaRight.SetActive(true);
            break;
        }
    }

    public void SetaBack() {
        // Leaving is blocked while the animation runs or a card is enlarged. Afterwards
        // CheckGatoPlaneta runs, which may grant the special card.
        if (boosterFinished) {
            if (!CardView.cardBigView) {
                boosterAnim.SetBool("boosterOpen", false);
                boosterOpening = false;
                defaultMenu.SetActive(true);
                setaBack.SetActive(false);
                CheckGatoPlaneta();
            }
        }
    }

    /// <summary>
    /// Owning all of cards 8 to 12 grants card 13 with one copy and shows its special screen. The
    /// check for card 13 makes this happen at most once.
    /// </summary>
    public void CheckGatoPlaneta() {
        int cardId = 8;
        int cardId2 = 9;
        int cardId3 = 10;
        int cardId4 = 11;
        int cardId5 = 12;
        int cardReward = 13;

        if (player.PlayerCards.ContainsKey(cardId) && 
            player.PlayerCards.ContainsKey(cardId2) && 
            player.PlayerCards.ContainsKey(cardId3) && 
            player.PlayerCards.ContainsKey(cardId4) && 
            player.PlayerCards.ContainsKey(cardId5) && 
            !player.PlayerCards.ContainsKey(cardReward)) {

            SpecialCardControl.Instance.OpenGatoPlaneta();
            player.PlayerCards.Add(cardReward, 1);
        }
    }

    public void UpdateCards() {
        // The list holds every CardObj that has run Start. UpdateCards re-reads ownership for each
        // one and then flags the album for its own refresh.
        Debug.Log("TETE: " + PlayerData.Instance.cardObjList.Count);

        foreach (GameObject card in PlayerData.Instance.cardObjList) {
            card.GetComponent<CardObj>().UpdateCard();
            Debug.Log("pistola mecanic");
        }
        AlbumMenuControl.updateAlbum = true;
    }

}
