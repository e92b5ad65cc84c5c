using UnityEngine;

/// <summary>
/// An outfit definition: shop data plus the sprites drawn over a standing and a sleeping cat.
/// </summary>
public class RoupinhaClass {

	public int roupaId;					// ID da Roupa (tabela ShopItem 'ItemID')
	public int roupaCategory;			// ID da Categoria (tabela ShopItem 'ItemCategory')
	public ShopItemClass roupaShop;		// Dados do Item na loja
	public Sprite idleSprite;			// Sprite para o gato parado
	public Sprite sleepSprite;			// Sprite para o gato dormindo

	public RoupinhaClass() {

	}

	public RoupinhaClass(int roupaId, int roupaCategory, ShopItemClass roupaShop, Sprite idleSprite, Sprite sleepSprite) {
		this.roupaId = roupaId;
		this.roupaCategory = roupaCategory;
		this.roupaShop = roupaShop;
		this.idleSprite = idleSprite;
		this.sleepSprite = sleepSprite;
	}
}
