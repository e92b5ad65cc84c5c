/*
 * Fills an existing card GameObject with one card's sprite, name, number, copy count and rarity
 * frame from CardsDictionary. Instance is set in Awake for callers that need a shared reference.
 */
using UnityEngine;
using UnityEngine.UI;

public class CardPrefab : MonoBehaviour {
    public static CardPrefab Instance;

    void Awake() {
        Instance = this;
    }

    void Update() {

    }

    /// <summary>
    /// newCard must have children named CardImage, CardName, CardNumber and CardFrame, plus
    /// CardCopiesBG and CardCopiesNumber when cardCopies is true.
    /// </summary>
    public void CreateCard(GameObject newCard, int cardId, bool cardCopies = true, bool craftCard = false) {
        GameObject cardImage = newCard.transform.Find("CardImage").gameObject;
        GameObject cardName = newCard.transform.Find("CardName").gameObject;
        GameObject cardNumber = newCard.transform.Find("CardNumber").gameObject;
        GameObject cardFrame = newCard.transform.Find("CardFrame").gameObject;

        cardImage.GetComponent<Image>().sprite = CardsDictionary.cardsList[cardId].cardSprite;
        cardName.GetComponent<Text>().text = CardsDictionary.cardsList[cardId].cardName;
        cardNumber.GetComponent<Text>().text = CardsDictionary.cardsList[cardId].cardNumber;

        // Reading the copy count indexes PlayerCards directly, so the player must own cardId or a
        // KeyNotFoundException is thrown.
        if (cardCopies) {
            GameObject cardCopiesBGObj = newCard.transform.Find("CardCopiesBG").gameObject;
            GameObject cardCopiesObj = newCard.transform.Find("CardCopiesNumber").gameObject;
            cardCopiesBGObj.SetActive(true);
            cardCopiesObj.SetActive(true);
            if (craftCard) {
                // In craft mode the shown count leaves out one copy. Example: owning 3 copies
                // shows "2x".
                cardCopiesObj.GetComponent<Text>().text = (PlayerData.Instance.PlayerCards[cardId] - 1) + "x";
            } else {
                cardCopiesObj.GetComponent<Text>().text = (PlayerData.Instance.PlayerCards[cardId]) + "x";
            }
        }

        // Rarity 5 gets the legendary frame. Rarities 1 to 4 and any other value get the standard
        // frame.
        int rarity = CardsDictionary.cardsList[cardId].cardRarity;
        switch (rarity) {
            case 1:
                cardFrame.GetComponent<Image>().sprite = Resources.Load<Sprite>("CardsFrames/CardFrameV2");
            break;

            case 2:
                cardFrame.GetComponent<Image>().sprite = Resources.Load<Sprite>("CardsFrames/CardFrameV2");
            break;

            case 3:
                cardFrame.GetComponent<Image>().sprite = Resources.Load<Sprite>("CardsFrames/CardFrameV2");
            break;

            case 4:
                cardFrame.GetComponent<Image>().sprite = Resources.Load<Sprite>("CardsFrames/CardFrameV2");
            break;

            case 5:
                cardFrame.GetComponent<Image>().sprite = Resources.Load<Sprite>("CardsFrames/CardFrameV2Legend");
            break;

            default:
                cardFrame.GetComponent<Image>().sprite = Resources.Load<Sprite>("CardsFrames/CardFrameV2");
            break;
        }
    }
}
