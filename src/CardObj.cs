/*
 * One album slot for the card with the given cardId. Start caches the slot's child parts by name,
 * draws the card and registers the slot in PlayerData.Instance.cardObjList.
 * BoosterMenuControl.UpdateCards walks that list to redraw every slot after a booster opens.
 */
using UnityEngine;
using UnityEngine.UI;

public class CardObj : MonoBehaviour {
    /// <summary>
    /// Set in the Inspector. It must be a key of CardsDictionary.cardsList, or the lookup in Start
    /// throws.
    /// </summary>
    public int cardId;
    int cardGroup;

    Image cardBG, cardImage, cardFrame;
    Text cardName, cardNumberText;

    CardsClass card;

    // Use this for initialization
    void Start () {
        card = CardsDictionary.cardsList[cardId];
        cardBG = GetComponent<Image>();
        cardImage = transform.Find("CardImage").GetComponent<Image>();
        cardFrame = transform.Find("Frame").GetComponent<Image>();
        cardName = transform.Find("CName").GetComponent<Text>();
        cardNumberText = transform.Find("CNumber").GetComponent<Text>();

        UpdateCard();

        // Registration comes after the first draw, so UpdateCards only reaches slots whose child
        // parts are already cached.
        PlayerData.Instance.cardObjList.Add(gameObject);
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    /// <summary>
    /// Owned means PlayerCards has the ID, with any copy count.
    /// </summary>
    public void UpdateCard() {
        bool dropped;
        if (PlayerData.Instance.PlayerCards.ContainsKey(cardId)) {
            dropped = true;
        }else {
            dropped = false;
        }

        if (dropped) {
            cardImage.sprite = card.cardSprite;
            cardImage.gameObject.SetActive(true);

            // An owned legendary switches to the gold frame and background. It re-enables the
            // frame and text and makes the background fully opaque, undoing the hidden unowned
            // state below.
            if (card.cardRarity != 5) {
                cardFrame.sprite = Resources.Load<Sprite>("CardsFrames/FrameComum");
            } else {
                cardFrame.sprite = Resources.Load<Sprite>("CardsFrames/FrameGold");
                cardBG.sprite = Resources.Load<Sprite>("CardsFrames/FrameBGGold");
                cardFrame.gameObject.SetActive(true);
                cardName.gameObject.SetActive(true);
                cardNumberText.gameObject.SetActive(true);
                cardBG.color = new Color32(255, 255, 255, 255);
            }

            cardName.text = card.cardName;
            cardNumberText.text = card.cardNumber;
        } else {
            cardImage.sprite = card.cardSprite;
            // An unowned card keeps its sprite but hides the image. A non-legendary still shows
            // its frame, name and number.
            cardImage.gameObject.SetActive(false);
            if (card.cardRarity != 5) {
                cardFrame.sprite = Resources.Load<Sprite>("CardsFrames/FrameComum");
                cardName.text = card.cardName;
                cardNumberText.text = card.cardNumber;
            } else {
                cardFrame.sprite = Resources.Load<Sprite>("CardsFrames/FrameGold");
                cardBG.sprite = Resources.Load<Sprite>("CardsFrames/FrameBGGold");
                // An unowned legendary is fully hidden, including the frame, text and a
                // transparent background. The owned branch turns these back on.
                cardFrame.gameObject.SetActive(false);
                cardName.gameObject.SetActive(false);
                cardNumberText.gameObject.SetActive(false);
                cardBG.color = new Color32(255, 255, 255, 0);
            }
        }
    }

}
