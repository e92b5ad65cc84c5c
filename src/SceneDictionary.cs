/*
 * Builds the static sceneList at Start from two scenery sprites. Each sprite is wrapped in a
 * ShopItemClass of category 5 with a fixed name, the description "Desc" and a cost of 12 coin,
 * then joined by index into SceneClass entries keyed 0 and 1.
 */
using System.Collections.Generic;
using UnityEngine;

public class SceneDictionary : MonoBehaviour {

    const int SCENECATEGORY = 5;

    public static Dictionary<int, SceneClass> sceneList = new Dictionary<int, SceneClass>();
    private SceneClass scene;
    private ShopItemClass sceneShop;
    private Sprite auxSprite;
    /// <summary>
    /// Start does not reset this field; it begins at 0 only because int fields default to 0, which
    /// keeps shop ids equal to the keys.
    /// </summary>
    private int auxId;

    private List<ShopItemClass> sceneShopList = new List<ShopItemClass>();
    private List<Sprite> sceneSpriteList = new List<Sprite>();
    // Use this for initialization
    void Start () {

        sceneList = new Dictionary<int, SceneClass>();
        sceneShopList = new List<ShopItemClass>();
        sceneSpriteList = new List<Sprite>();

        auxSprite = Resources.Load<Sprite>("Sprites/Scenery/Quarto");
        sceneSpriteList.Add(auxSprite);

        sceneShop = new ShopItemClass(auxId, SCENECATEGORY, "Quarto", "Desc", 12, "coin", auxSprite);
        ++auxId;
        sceneShopList.Add(sceneShop);

        auxSprite = Resources.Load<Sprite>("Sprites/Scenery/Jardim");
        sceneSpriteList.Add(auxSprite);

        sceneShop = new ShopItemClass(auxId, SCENECATEGORY, "Jardim", "Desc", 12, "coin", auxSprite);
        ++auxId;
        sceneShopList.Add(sceneShop);

        // Faz juncao das listas de id,nome,descricao,custo,imagem em uma unica variavel scene
        for (int i = 0; i < sceneShopList.Count; ++i)
        {
            // The key and id come from i and the name is copied from the shop item, so both lists
            // must stay in the same order.
            scene = new SceneClass(i, sceneShopList[i].itemName, sceneSpriteList[i], sceneShopList[i]);
            sceneList.Add(i, scene);

        }
    }
}
