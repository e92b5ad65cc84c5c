/*
 * Holds an object's ID, its shop item data and its sprite.
 */
using UnityEngine;

public class ObjClass {

	public int objId;
	public ShopItemClass objShop;
	public Sprite objSprite;

	public ObjClass() {

	}

	public ObjClass(int objId, ShopItemClass objShop, Sprite objSprite) {

		this.objId = objId;
		this.objShop = objShop;
		this.objSprite = objSprite;

	}
}
