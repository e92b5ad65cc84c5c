/*
 * Holds one scene's ID, name, sprite and shop item data, set individually or all through the
 * four-argument constructor.
 */
using UnityEngine;

public class SceneClass {
    public int sceneID;
    public string name;
    public Sprite sceneSprite;
    public ShopItemClass sceneShop;

    public SceneClass() {

	}

	public SceneClass(int sceneID, string name,Sprite sceneSprite,ShopItemClass sceneShop) {
		this.sceneID = sceneID;
		this.name = name;

		this.sceneSprite = sceneSprite;
		this.sceneShop = sceneShop;

	}
}
