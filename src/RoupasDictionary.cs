/*
 * Builds the clothing catalogue at startup. Awake empties four static dictionaries, one per
 * category, and fills them through CreateHatList, CreateFaceList, CreateBodyList and
 * CreateTailList. For each item, a builder loads an idle sprite, a sleep sprite and a shop icon
 * from Resources. It wraps the item in a ShopItemClass with its category, translated name, cost
 * and currency. It then joins the three by position into RoupinhaClass entries keyed 0, 1, 2 and
 * so on. The builders share the roupaIdleList and roupaSleepList scratch lists, so the call order
 * in Awake matters.
 */
using System.Collections.Generic;
using UnityEngine;

public class RoupasDictionary : MonoBehaviour {

    /// <summary>
    /// Category codes 1 to 4 are passed to both ShopItemClass and RoupinhaClass for every item of
    /// that category; SceneDictionary uses 5 for scenes.
    /// </summary>
    const int HATCATEGORY = 1;
    const int BODYCATEGORY = 2;
    const int FACECATEGORY = 3;
    const int TAILCATEGORY = 4;

    /// <summary>
    /// These are static, so every reader sees the same catalogue, and keys run from 0 in insertion
    /// order. Awake replaces these instances, so a reference taken before Awake still points at the
    /// discarded empty dictionary.
    /// </summary>
    public static Dictionary<int, RoupinhaClass> hatList = new Dictionary<int, RoupinhaClass>();
    public static Dictionary<int, RoupinhaClass> bodyList = new Dictionary<int, RoupinhaClass>();
    public static Dictionary<int, RoupinhaClass> faceList = new Dictionary<int, RoupinhaClass>();
    public static Dictionary<int, RoupinhaClass> tailList = new Dictionary<int, RoupinhaClass>();

    /// <summary>
    /// These are scratch lists shared by the builders. Position n in each list must hold the
    /// sprites for the nth shop item of the builder that is running, because the final loop of each
    /// builder pairs them by index.
    /// </summary>
    private List<Sprite> roupaIdleList;
    private List<Sprite> roupaSleepList;


    // Use this for initialization
    void Awake()
    {
        // Starting from fresh dictionaries matters because static fields outlive this component.
        // Without this reset, another Awake would call Dictionary.Add with keys 0, 1 and so on
        // that are already present, and it would throw ArgumentException.
        hatList = new Dictionary<int, RoupinhaClass>();
        bodyList = new Dictionary<int, RoupinhaClass>();
        faceList = new Dictionary<int, RoupinhaClass>();  
        tailList = new Dictionary<int, RoupinhaClass>();

        // CreateHatList does not reset these lists itself, so they must be empty here and the hat
        // builder must run before the others.
        roupaIdleList = new List<Sprite>();
        roupaSleepList = new List<Sprite>();

        // Hats go first for the reason above. The other three builders allocate new scratch lists,
        // so their order among themselves does not change the result.
        CreateHatList();
        CreateFaceList();
        CreateBodyList();
        CreateTailList();
    }

    /// <summary>
    /// Builds ten hats with keys 0 to 9. Each block loads the idle and sleep sprites and an icon,
    /// builds the shop item with the current auxId, and appends to all three lists at once so the
    /// lists stay aligned.
    /// </summary>
    public void CreateHatList(){
        int auxId = 0;

        List<ShopItemClass> shopHATItemList = new List<ShopItemClass>();

        ShopItemClass auxHatItem;
        RoupinhaClass auxHat;

        // Resources.Load returns null when no sprite exists at the path, and that null is added to
        // the list like any other sprite.
        Sprite auxIdleHat = Resources.Load<Sprite>("Roupas/Chapeus/astronautaHI");
        Sprite auxSleepHat = Resources.Load<Sprite>("Roupas/Chapeus/astronautaHSL");
        // After the id and category, this passes the translated name, an empty description, the
        // cost 120, the currency "coin" and the icon. This matches the id, name, description, cost
        // and image order noted in SceneDictionary. Other hats use "ruby" with lower costs such as
        // 55 or 80.
        auxHatItem = new ShopItemClass(auxId, HATCATEGORY, TinyLocalization.LocalizationManager.GetTranslation("HAT_ASTRONAUTA").ToString(), string.Empty, 120, "coin", Resources.Load<Sprite>("Roupas/Icones/astronautaHI"));
        shopHATItemList.Add(auxHatItem);
        roupaIdleList.Add(auxIdleHat);
        roupaSleepList.Add(auxSleepHat);
        // auxId is incremented after the adds, so each itemId equals the item's position in the
        // lists. The final loop uses that position as the dictionary key.
        ++auxId;

        auxIdleHat = Resources.Load<Sprite>("Roupas/Chapeus/chifreBodeHI");
        auxSleepHat = Resources.Load<Sprite>("Roupas/Chapeus/chifreBodeHSL");
        auxHatItem = new ShopItemClass(auxId, HATCATEGORY, TinyLocalization.LocalizationManager.GetTranslation("HAT_CHIFREBODE").ToString(), string.Empty, 80, "ruby", Resources.Load<Sprite>("Roupas/Icones/chifreBodeHI"));
        shopHATItemList.Add(auxHatItem);
        roupaIdleList.Add(auxIdleHat);
        roupaSleepList.Add(auxSleepHat);
        ++auxId;

        auxIdleHat = Resources.Load<Sprite>("Roupas/Chapeus/chifreHI");
        auxSleepHat = Resources.Load<Sprite>("Roupas/Chapeus/chifreHSL");
        auxHatItem = new ShopItemClass(auxId, HATCATEGORY, TinyLocalization.LocalizationManager.GetTranslation("HAT_CHIFRE").ToString(), string.Empty, 120, "coin", Resources.Load<Sprite>("Roupas/Icones/chifreHI"));
        shopHATItemList.Add(auxHatItem);
        roupaIdleList.Add(auxIdleHat);
        roupaSleepList.Add(auxSleepHat);
        ++auxId;

        auxIdleHat = Resources.Load<Sprite>("Roupas/Chapeus/discoHI");
        auxSleepHat = Resources.Load<Sprite>("Roupas/Chapeus/discoHSL");
        auxHatItem = new ShopItemClass(auxId, HATCATEGORY, TinyLocalization.LocalizationManager.GetTranslation("HAT_DISCO").ToString(), string.Empty, 100, "coin", Resources.Load<Sprite>("Roupas/Icones/discoHI"));
        shopHATItemList.Add(auxHatItem);
        roupaIdleList.Add(auxIdleHat);
        roupaSleepList.Add(auxSleepHat);
        ++auxId;

        auxIdleHat = Resources.Load<Sprite>("Roupas/Chapeus/gauchoHI");
        auxSleepHat = Resources.Load<Sprite>("Roupas/Chapeus/gauchoHSL");
        auxHatItem = new ShopItemClass(auxId, HATCATEGORY, TinyLocalization.LocalizationManager.GetTranslation("HAT_GAUCHO").ToString(), string.Empty, 100, "coin", Resources.Load<Sprite>("Roupas/Icones/gauchoHI"));
        shopHATItemList.Add(auxHatItem);
        roupaIdleList.Add(auxIdleHat);
        roupaSleepList.Add(auxSleepHat);
        ++auxId;

        auxIdleHat = Resources.Load<Sprite>("Roupas/Chapeus/gregoHI");
        auxSleepHat = Resources.Load<Sprite>("Roupas/Chapeus/gregoHSL");
        auxHatItem = new ShopItemClass(auxId, HATCATEGORY, TinyLocalization.LocalizationManager.GetTranslation("HAT_GREGO").ToString(), string.Empty, 150, "coin", Resources.Load<Sprite>("Roupas/Icones/gregoHI"));
        shopHATItemList.Add(auxHatItem);
        roupaIdleList.Add(auxIdleHat);
        roupaSleepList.Add(auxSleepHat);
        ++auxId;

        auxIdleHat = Resources.Load<Sprite>("Roupas/Chapeus/mexicanoHI");
        auxSleepHat = Resources.Load<Sprite>("Roupas/Chapeus/mexicanoHSL");
        auxHatItem = new ShopItemClass(auxId, HATCATEGORY, TinyLocalization.LocalizationManager.GetTranslation("HAT_MEXICANO").ToString(), string.Empty, 200, "coin", Resources.Load<Sprite>("Roupas/Icones/mexicanoHI"));
        shopHATItemList.Add(auxHatItem);
        roupaIdleList.Add(auxIdleHat);
        roupaSleepList.Add(auxSleepHat);
        ++auxId;

        auxIdleHat = Resources.Load<Sprite>("Roupas/Chapeus/pirataHI");
        auxSleepHat = Resources.Load<Sprite>("Roupas/Chapeus/pirataHSL");
        auxHatItem = new ShopItemClass(auxId, HATCATEGORY, TinyLocalization.LocalizationManager.GetTranslation("HAT_PIRATA").ToString(), string.Empty, 55, "ruby", Resources.Load<Sprite>("Roupas/Icones/pirataHI"));
        shopHATItemList.Add(auxHatItem);
        roupaIdleList.Add(auxIdleHat);
        roupaSleepList.Add(auxSleepHat);
        ++auxId;

        auxIdleHat = Resources.Load<Sprite>("Roupas/Chapeus/pizzaioloHI");
        auxSleepHat = Resources.Load<Sprite>("Roupas/Chapeus/pizzaioloHSL");
        auxHatItem = new ShopItemClass(auxId, HATCATEGORY, TinyLocalization.LocalizationManager.GetTranslation("HAT_PIZZA").ToString(), string.Empty, 150, "coin", Resources.Load<Sprite>("Roupas/Icones/pizzaioloHI"));
        shopHATItemList.Add(auxHatItem);
        roupaIdleList.Add(auxIdleHat);
        roupaSleepList.Add(auxSleepHat);
        ++auxId;

        auxIdleHat = Resources.Load<Sprite>("Roupas/Chapeus/vikingHI");
        auxSleepHat = Resources.Load<Sprite>("Roupas/Chapeus/vikingHSL");
        auxHatItem = new ShopItemClass(auxId, HATCATEGORY, TinyLocalization.LocalizationManager.GetTranslation("HAT_VIKING").ToString(), string.Empty, 55, "ruby", Resources.Load<Sprite>("Roupas/Icones/vikingHI"));
        shopHATItemList.Add(auxHatItem);
        roupaIdleList.Add(auxIdleHat);
        roupaSleepList.Add(auxSleepHat);
        ++auxId;

        // Joins the three aligned lists into RoupinhaClass entries, using i as the key and itemId
        // as the id. These agree because auxId started at 0. If the sprite lists held leftovers
        // from another builder, index i would pair this hat with another item's sprites.
        for (int i = 0; i < shopHATItemList.Count; ++i)
        {
            auxHat = new RoupinhaClass(shopHATItemList[i].itemId, HATCATEGORY, shopHATItemList[i], roupaIdleList[i], roupaSleepList[i]);
            // Dictionary.Add throws ArgumentException for a key already present, so a second
            // CreateHatList call without Awake's reset fails on key 0.
            hatList.Add(i, auxHat);
        }
    }

    /// <summary>
    /// Builds eight bodies with keys 0 to 7. Unlike CreateHatList, it allocates its own scratch
    /// lists first, so anything the previous builder left is discarded and index i again matches
    /// shopBODYItemList[i].
    /// </summary>
    public void CreateBodyList()
    {
        int auxId = 0;

        List<ShopItemClass> shopBODYItemList = new List<ShopItemClass>();
        roupaIdleList = new List<Sprite>();
        roupaSleepList = new List<Sprite>();

        ShopItemClass auxBodyItem;
        RoupinhaClass auxBody;

        Sprite auxIdleBody = Resources.Load<Sprite>("Roupas/Corpo/astronautaCI");
        Sprite auxSleepBody = Resources.Load<Sprite>("Roupas/Corpo/astronautaCSL");
        // Costs differ per item and currency. This body costs 150 coin, while the gaucho and
        // mexicano bodies cost 40 and 55 ruby.
        auxBodyItem = new ShopItemClass(auxId, BODYCATEGORY, TinyLocalization.LocalizationManager.GetTranslation("BODY_ASTRONAUTA").ToString(), string.Empty, 150, "coin", Resources.Load<Sprite>("Roupas/Icones/astronautaCI"));
        shopBODYItemList.Add(auxBodyItem);
        roupaIdleList.Add(auxIdleBody);
        roupaSleepList.Add(auxSleepBody);
        ++auxId;

        auxIdleBody = Resources.Load<Sprite>("Roupas/Corpo/discoCI");
        auxSleepBody = Resources.Load<Sprite>("Roupas/Corpo/discoCSL");
        auxBodyItem = new ShopItemClass(auxId, BODYCATEGORY, TinyLocalization.LocalizationManager.GetTranslation("BODY_DISCO").ToString(), string.Empty, 100, "coin", Resources.Load<Sprite>("Roupas/Icones/discoCI"));
        shopBODYItemList.Add(auxBodyItem);
        roupaIdleList.Add(auxIdleBody);
        roupaSleepList.Add(auxSleepBody);
        ++auxId;

        auxIdleBody = Resources.Load<Sprite>("Roupas/Corpo/gauchoCI");
        auxSleepBody = Resources.Load<Sprite>("Roupas/Corpo/gauchoCSL");
        auxBodyItem = new ShopItemClass(auxId, BODYCATEGORY, TinyLocalization.LocalizationManager.GetTranslation("BODY_GAUCHO").ToString(), string.Empty, 40, "ruby", Resources.Load<Sprite>("Roupas/Icones/gauchoCI"));
        shopBODYItemList.Add(auxBodyItem);
        roupaIdleList.Add(auxIdleBody);
        roupaSleepList.Add(auxSleepBody);
        ++auxId;

        auxIdleBody = Resources.Load<Sprite>("Roupas/Corpo/gregoCI");
        auxSleepBody = Resources.Load<Sprite>("Roupas/Corpo/gregoCSL");
        auxBodyItem = new ShopItemClass(auxId, BODYCATEGORY, TinyLocalization.LocalizationManager.GetTranslation("BODY_GREGO").ToString(), string.Empty, 50, "coin", Resources.Load<Sprite>("Roupas/Icones/gregoCI"));
        shopBODYItemList.Add(auxBodyItem);
        roupaIdleList.Add(auxIdleBody);
        roupaSleepList.Add(auxSleepBody);
        ++auxId;

        auxIdleBody = Resources.Load<Sprite>("Roupas/Corpo/mexicanoCI");
        auxSleepBody = Resources.Load<Sprite>("Roupas/Corpo/mexicanoCSL");
        auxBodyItem = new ShopItemClass(auxId, BODYCATEGORY, TinyLocalization.LocalizationManager.GetTranslation("BODY_MEXICANO").ToString(), string.Empty, 55, "ruby", Resources.Load<Sprite>("Roupas/Icones/mexicanoCI"));
        shopBODYItemList.Add(auxBodyItem);
        roupaIdleList.Add(auxIdleBody);
        roupaSleepList.Add(auxSleepBody);
        ++auxId;

        auxIdleBody = Resources.Load<Sprite>("Roupas/Corpo/pirataCI");
        auxSleepBody = Resources.Load<Sprite>("Roupas/Corpo/pirataCSL");
        auxBodyItem = new ShopItemClass(auxId, BODYCATEGORY, TinyLocalization.LocalizationManager.GetTranslation("BODY_PIRATA").ToString(), string.Empty, 220, "coin", Resources.Load<Sprite>("Roupas/Icones/pirataCI"));
        shopBODYItemList.Add(auxBodyItem);
        roupaIdleList.Add(auxIdleBody);
        roupaSleepList.Add(auxSleepBody);
        ++auxId;

        auxIdleBody = Resources.Load<Sprite>("Roupas/Corpo/pizzaioloCI");
        auxSleepBody = Resources.Load<Sprite>("Roupas/Corpo/pizzaioloCSL");
        auxBodyItem = new ShopItemClass(auxId, BODYCATEGORY, TinyLocalization.LocalizationManager.GetTranslation("BODY_PIZZAIOLO").ToString(), string.Empty, 180, "coin", Resources.Load<Sprite>("Roupas/Icones/pizzaioloCI"));
        shopBODYItemList.Add(auxBodyItem);
        roupaIdleList.Add(auxIdleBody);
        roupaSleepList.Add(auxSleepBody);
        ++auxId;

        auxIdleBody = Resources.Load<Sprite>("Roupas/Corpo/vikingCI");
        auxSleepBody = Resources.Load<Sprite>("Roupas/Corpo/vikingCSL");
        auxBodyItem = new ShopItemClass(auxId, BODYCATEGORY, TinyLocalization.LocalizationManager.GetTranslation("BODY_VIKING").ToString(), string.Empty, 120, "coin", Resources.Load<Sprite>("Roupas/Icones/vikingCI"));
        shopBODYItemList.Add(auxBodyItem);
        roupaIdleList.Add(auxIdleBody);
        roupaSleepList.Add(auxSleepBody);
        ++auxId;

        // Uses the same index pairing as the hat loop, giving keys 0 to 7. As there, the keys
        // clash with existing entries if the method runs twice.
        for (int i = 0; i < shopBODYItemList.Count; ++i)
        {
            auxBody = new RoupinhaClass(shopBODYItemList[i].itemId, BODYCATEGORY, shopBODYItemList[i], roupaIdleList[i], roupaSleepList[i]);
            bodyList.Add(i, auxBody);
        }
    }

    /// <summary>
    /// Builds two face items with keys 0 and 1, using fresh scratch lists like CreateBodyList.
    /// </summary>
    public void CreateFaceList()
    {
        int auxId = 0;

        List<ShopItemClass> shopFACEItemList = new List<ShopItemClass>();
        roupaIdleList = new List<Sprite>();
        roupaSleepList = new List<Sprite>();

        ShopItemClass auxFaceItem;
        RoupinhaClass auxFace;

        Sprite auxIdleFace = Resources.Load<Sprite>("Roupas/Face/bigodeFI");
        Sprite auxSleepFace = Resources.Load<Sprite>("Roupas/Face/bigodeFSL");
        // The moustache face is priced in ruby at 50, while the eye patch below costs 200 coin.
        auxFaceItem = new ShopItemClass(auxId, FACECATEGORY, TinyLocalization.LocalizationManager.GetTranslation("FACE_BIGODE").ToString(), string.Empty, 50, "ruby", Resources.Load<Sprite>("Roupas/Icones/bigodeFI"));
        shopFACEItemList.Add(auxFaceItem);
        roupaIdleList.Add(auxIdleFace);
        roupaSleepList.Add(auxSleepFace);
        ++auxId;

        auxIdleFace = Resources.Load<Sprite>("Roupas/Face/tapaOlhoFI");
        auxSleepFace = Resources.Load<Sprite>("Roupas/Face/tapaOlhoFSL");
        auxFaceItem = new ShopItemClass(auxId, FACECATEGORY, TinyLocalization.LocalizationManager.GetTranslation("FACE_TAPAOLHO").ToString(), string.Empty, 200, "coin", Resources.Load<Sprite>("Roupas/Icones/tapaOlhoFI"));
        shopFACEItemList.Add(auxFaceItem);
        roupaIdleList.Add(auxIdleFace);
        roupaSleepList.Add(auxSleepFace);
        ++auxId;

        // Adds keys 0 and 1 to faceList. A repeated call throws on the duplicate key 0, as in the
        // other builders.
        for (int i = 0; i < shopFACEItemList.Count; ++i)
        {
            auxFace = new RoupinhaClass(shopFACEItemList[i].itemId, FACECATEGORY, shopFACEItemList[i], roupaIdleList[i], roupaSleepList[i]);
            faceList.Add(i, auxFace);
        }
    }

    /// <summary>
    /// Builds five tail items with keys 0 to 4, using fresh scratch lists. Each item reads three
    /// different asset names: an idle sprite ending in _4, an icon ending in _1 and a sleep sprite
    /// with no suffix. Renaming an asset means updating the matching path here.
    /// </summary>
    public void CreateTailList()
    {
        int auxId = 0;

        List<ShopItemClass> shopTAILItemList = new List<ShopItemClass>();
        roupaIdleList = new List<Sprite>();
        roupaSleepList = new List<Sprite>();

        ShopItemClass auxTailItem;
        RoupinhaClass auxTail;

        // The idle and sleep sprites are loaded before the shop item is built, so the lists
        // receive them at the same index the shop item gets from auxId.
        Sprite auxIdleTail = Resources.Load<Sprite>("Roupas/Rabo/gravataAzulRI_4");
        Sprite auxSleepTail = Resources.Load<Sprite>("Roupas/Rabo/gravataAzulRSL");
        auxTailItem = new ShopItemClass(auxId, TAILCATEGORY, TinyLocalization.LocalizationManager.GetTranslation("TAIL_GRAVATAAZUL").ToString(), string.Empty, 120, "coin", Resources.Load<Sprite>("Roupas/Icones/gravataAzulRI_1"));
        shopTAILItemList.Add(auxTailItem);
        roupaIdleList.Add(auxIdleTail);
        roupaSleepList.Add(auxSleepTail);
        ++auxId;

        auxIdleTail = Resources.Load<Sprite>("Roupas/Rabo/gravataVermelhaRI_4");
        auxSleepTail = Resources.Load<Sprite>("Roupas/Rabo/gravataVermelhaRSL");
        auxTailItem = new ShopItemClass(auxId, TAILCATEGORY, TinyLocalization.LocalizationManager.GetTranslation("TAIL_GRAVATAVERMELHA").ToString(), string.Empty, 120, "coin", Resources.Load<Sprite>("Roupas/Icones/gravataVermelhaRI_1"));
        shopTAILItemList.Add(auxTailItem);
        roupaIdleList.Add(auxIdleTail);
        roupaSleepList.Add(auxSleepTail);
        ++auxId;

        auxIdleTail = Resources.Load<Sprite>("Roupas/Rabo/lacoAzulRI_4");
        auxSleepTail = Resources.Load<Sprite>("Roupas/Rabo/lacoAzulRSL");
        auxTailItem = new ShopItemClass(auxId, TAILCATEGORY, TinyLocalization.LocalizationManager.GetTranslation("TAIL_LACOAZUL").ToString(), string.Empty, 150, "coin", Resources.Load<Sprite>("Roupas/Icones/lacoAzulRI_1"));
        shopTAILItemList.Add(auxTailItem);
        roupaIdleList.Add(auxIdleTail);
        roupaSleepList.Add(auxSleepTail);
        ++auxId;

        auxIdleTail = Resources.Load<Sprite>("Roupas/Rabo/lacoVermelhoRI_4");
        auxSleepTail = Resources.Load<Sprite>("Roupas/Rabo/lacoVermelhoRSL");
        auxTailItem = new ShopItemClass(auxId, TAILCATEGORY, TinyLocalization.LocalizationManager.GetTranslation("TAIL_LACOVERMELHO").ToString(), string.Empty, 150, "coin", Resources.Load<Sprite>("Roupas/Icones/lacoVermelhoRI_1"));
        shopTAILItemList.Add(auxTailItem);
        roupaIdleList.Add(auxIdleTail);
        roupaSleepList.Add(auxSleepTail);
        ++auxId;

        auxIdleTail = Resources.Load<Sprite>("Roupas/Rabo/sinoRI_4");
        auxSleepTail = Resources.Load<Sprite>("Roupas/Rabo/sinoRSL");
        // This is the only tail priced in ruby, at 60; the others cost 120 or 150 coin.
        auxTailItem = new ShopItemClass(auxId, TAILCATEGORY, TinyLocalization.LocalizationManager.GetTranslation("TAIL_SINO").ToString(), string.Empty, 60, "ruby", Resources.Load<Sprite>("Roupas/Icones/sinoRI_1"));
        shopTAILItemList.Add(auxTailItem);
        roupaIdleList.Add(auxIdleTail);
        roupaSleepList.Add(auxSleepTail);
        ++auxId;

        for (int i = 0; i < shopTAILItemList.Count; ++i)
        {
            // Pairs each tail item with its two sprites by index, giving keys 0 to 4, and as
            // elsewhere itemId equals the key.
            auxTail = new RoupinhaClass(shopTAILItemList[i].itemId, TAILCATEGORY, shopTAILItemList[i], roupaIdleList[i], roupaSleepList[i]);
            tailList.Add(i, auxTail);
        }
    }
}
