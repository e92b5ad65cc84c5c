/*
 * Builds the static catalog of placeable objects on Start. Sixteen items are each loaded from
 * Resources under "Objetos/" and recorded as a ShopItemClass with a running id, while their
 * sprites go into a parallel list. A final pass pairs the two lists by index into ObjClass entries
 * stored in objList, keyed 0 to 15. Other scripts read objList directly because it is static, but
 * it stays empty until this Start has run.
 */
using System.Collections.Generic;
using UnityEngine;

public class ObjectsDictionary : MonoBehaviour
{
    /// <summary>
    /// Category number passed to every shop item built here, so all sixteen objects share one
    /// category.
    /// </summary>
    private const int OBJCATEGORY = 6;
    /// <summary>
    /// Reassigned in Start; each key equals the item's position in objShopList.
    /// </summary>
    public static Dictionary<int, ObjClass> objList = new Dictionary<int, ObjClass>();
    /// <summary>
    /// objShopList and objSpriteList are filled in the same order, so index i in one matches index
    /// i in the other; the final loop depends on that.
    /// </summary>
    List<ShopItemClass> objShopList = new List<ShopItemClass>();
    List<Sprite> objSpriteList = new List<Sprite>();
    private ObjClass obj;
    private ShopItemClass objShop;
    /// <summary>
    /// Running shop item id: a new component starts it at 0, and each block advances it after
    /// creating its item, so ids run 0 to 15 in creation order.
    /// </summary>
    private int auxId;
    private Sprite auxSprite;

    private void Start()
    {
        // Fresh collections keep the Add calls below from hitting keys left in the static
        // dictionary by an earlier Start, since Dictionary.Add throws on a duplicate key.
        objList = new Dictionary<int, ObjClass>();
        objShopList = new List<ShopItemClass>();
        objSpriteList = new List<Sprite>();

        //Yarn ball
        auxSprite = Resources.Load<Sprite>("Objetos/yarnball");
        // Resources.Load returns null when no sprite exists at the path, and that null would still
        // be stored in both lists.
        objSpriteList.Add(auxSprite);
        // Every item here is built with the same trailing values, "Desc", 12 and "coin"; only the
        // name and the sprite differ.
        objShop = new ShopItemClass(auxId, OBJCATEGORY, "Bola de lã", "Desc", 12, "coin", auxSprite);
        // Incremented after construction, so this item keeps the id it was given and the next
        // block gets the next one.
        auxId++;
        objShopList.Add(objShop);


        //Tenis ball
        auxSprite = Resources.Load<Sprite>("Objetos/tenisBall");
        objSpriteList.Add(auxSprite);
        objShop = new ShopItemClass(auxId, OBJCATEGORY, "Bola de Tênis", "Desc", 12, "coin", auxSprite);
        auxId++;
        objShopList.Add(objShop);

        //Ping pong ball
        auxSprite = Resources.Load<Sprite>("Objetos/pingPongBall");
        objSpriteList.Add(auxSprite);
        objShop = new ShopItemClass(auxId, OBJCATEGORY, "Bola de PingPong", "Desc", 12, "coin", auxSprite);
        auxId++;
        objShopList.Add(objShop);

        //Blue pote
        auxSprite = Resources.Load<Sprite>("Objetos/poteComidaBlue");
        objSpriteList.Add(auxSprite);
        objShop = new ShopItemClass(auxId, OBJCATEGORY, "Pote de Comida", "Desc", 12, "coin", auxSprite);
        auxId++;
        objShopList.Add(objShop);

        //Red pote
        auxSprite = Resources.Load<Sprite>("Objetos/poteComidaRed");
        objSpriteList.Add(auxSprite);
        objShop = new ShopItemClass(auxId, OBJCATEGORY, "Pote de Comida", "Desc", 12, "coin", auxSprite);
        auxId++;
        objShopList.Add(objShop);

        //Green pote
        auxSprite = Resources.Load<Sprite>("Objetos/poteComidaGreen");
        objSpriteList.Add(auxSprite);
        objShop = new ShopItemClass(auxId, OBJCATEGORY, "Pote de Comida", "Desc", 12, "coin", auxSprite);
        auxId++;
        objShopList.Add(objShop);

        //Cake
        auxSprite = Resources.Load<Sprite>("Objetos/cake");
        objSpriteList.Add(auxSprite);
        objShop = new ShopItemClass(auxId, OBJCATEGORY, "Bolo", "Desc", 12, "coin", auxSprite);
        auxId++;
        objShopList.Add(objShop);

        //Rubber mouse
        auxSprite = Resources.Load<Sprite>("Objetos/rubberMouse");
        objSpriteList.Add(auxSprite);
        objShop = new ShopItemClass(auxId, OBJCATEGORY, "Rato de Borracha", "Desc", 12, "coin", auxSprite);
        auxId++;
        objShopList.Add(objShop);

        //Rubber duck
        auxSprite = Resources.Load<Sprite>("Objetos/rubberDuck");
        objSpriteList.Add(auxSprite);
        objShop = new ShopItemClass(auxId, OBJCATEGORY, "Pato de Borracha", "Desc", 12, "coin", auxSprite);
        auxId++;
        objShopList.Add(objShop);

        //Beach ball
        auxSprite = Resources.Load<Sprite>("Objetos/beachBall");
        objSpriteList.Add(auxSprite);
        objShop = new ShopItemClass(auxId, OBJCATEGORY, "Bola de Praia", "Desc", 12, "coin", auxSprite);
        auxId++;
        objShopList.Add(objShop);

        //Scratching post
        auxSprite = Resources.Load<Sprite>("Objetos/arranhador");
        objSpriteList.Add(auxSprite);
        objShop = new ShopItemClass(auxId, OBJCATEGORY, "Arranhador", "Desc", 12, "coin", auxSprite);
        auxId++;
        objShopList.Add(objShop);

        //Cactus
        auxSprite = Resources.Load<Sprite>("Objetos/cactus");
        objSpriteList.Add(auxSprite);
        objShop = new ShopItemClass(auxId, OBJCATEGORY, "Cactus", "Desc", 12, "coin", auxSprite);
        auxId++;
        objShopList.Add(objShop);

        //Litter box
        auxSprite = Resources.Load<Sprite>("Objetos/caixaAreia");
        objSpriteList.Add(auxSprite);
        objShop = new ShopItemClass(auxId, OBJCATEGORY, "Caixa de Areia", "Desc", 12, "coin", auxSprite);
        auxId++;
        objShopList.Add(objShop);

        //Cardboard box
        auxSprite = Resources.Load<Sprite>("Objetos/caixaPapelao");
        objSpriteList.Add(auxSprite);
        objShop = new ShopItemClass(auxId, OBJCATEGORY, "Caixa de Papelão", "Desc", 12, "coin", auxSprite);
        auxId++;
        objShopList.Add(objShop);

        //Cat bed
        auxSprite = Resources.Load<Sprite>("Objetos/caminha");
        objSpriteList.Add(auxSprite);
        objShop = new ShopItemClass(auxId, OBJCATEGORY, "Caminha", "Desc", 12, "coin", auxSprite);
        auxId++;
        objShopList.Add(objShop);

        //Cushion
        auxSprite = Resources.Load<Sprite>("Objetos/almofada");
        objSpriteList.Add(auxSprite);
        objShop = new ShopItemClass(auxId, OBJCATEGORY, "Almofada", "Desc", 12, "coin", auxSprite);
        auxId++;
        objShopList.Add(objShop);



        // Pairs each shop item with the sprite at the same index; for example, i = 3 joins the
        // "Objetos/poteComidaBlue" sprite with its shop item under key 3.
        for (int i = 0; i < objShopList.Count; i++)
        {
            obj = new ObjClass(i, objShopList[i], objSpriteList[i]);
            objList.Add(i, obj);
        }
    }
}
