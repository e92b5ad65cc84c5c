using UnityEngine;

[System.Serializable]
public class PlayerRoupaClass {

	public int roupaId;			// ID da Roupa (tabela ShopItem)
	public int roupaCategory;	// ID da Categoria
	public bool roupaBusy;		// Quando roupa esta em uso

	public PlayerRoupaClass() {

	}

	public PlayerRoupaClass(int roupaId, int roupaCategory, bool roupaBusy) {

		this.roupaId = roupaId;
		this.roupaCategory = roupaCategory;
		this.roupaBusy = roupaBusy;

	}

}
