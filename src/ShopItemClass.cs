using UnityEngine;

/// <summary>
/// One shop entry; itemCurrency is a string naming the price currency.
/// </summary>
public class ShopItemClass {

    public int itemId;				// ID do Item
    public int itemCategory;		// Categoria do Item
    public string itemName;			// Nome do Item
    public string itemDescription;	// Descrição do Item
    public int itemPrice;			// Preço do Item
    public string itemCurrency;     // Moeda a ser comprado
    public Sprite itemSprite;		// Imagem do Item

    public ShopItemClass() {

	}

	public ShopItemClass(int itemId, int itemCategory, string itemName, string itemDescription, int itemPrice, string itemCurrency, Sprite itemSprite) {

		this.itemId = itemId;
		this.itemCategory = itemCategory;
		this.itemName = itemName;
		this.itemDescription = itemDescription;
		this.itemPrice = itemPrice;
		this.itemCurrency = itemCurrency;
		this.itemSprite = itemSprite;

	}
}
