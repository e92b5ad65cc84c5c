/*
 * Plain data holder for one card (name, numeric ID, number text, rarity, group and sprite), filled
 * either field by field or all at once through the six-argument constructor.
 */
using UnityEngine;

public class CardsClass {

	public string cardName;
    public int cardID;
    public string cardNumber;
    public int cardRarity;
    public int cardGroup;
    public Sprite cardSprite;

    public CardsClass() {

    }

    public CardsClass(string _cardName, int _cardID, string _cardNumber, int _cardRarity, int _cardGroup, Sprite _cardSprite) {
            cardName = _cardName;
            cardID = _cardID;
            cardNumber = _cardNumber;
            cardRarity = _cardRarity;
            cardGroup = _cardGroup;
            cardSprite = _cardSprite;
    }

}
