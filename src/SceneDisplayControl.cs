/*
 * Draws the player's cats on the scenery background. Start gathers the position sets tagged
 * ScenePositions and hides them, then calls ShowCats. It also spawns a gold cat when three hours
 * have passed since PlayerData.Instance.CatGoldTime and none is active. ShowCats clears the cats
 * it made, shows the active scene's position set and reads its slots tagged scenePosDef. It then
 * spawns a dressed cat for each active cat in that scene. DisplayOneCat adds one cat, or a gold
 * cat on a free slot, without clearing. Each cat gets a random tired or idle pose, which picks
 * sleep or idle sprites for its clothes. Setting the static showCats flag asks for a full refresh.
 */
using System.Linq;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SceneDisplayControl : MonoBehaviour
{
    //Prefabs
    public GameObject catPrefab;
    public GameObject catGoldPrefab;

    //Arrays de posições das cenas existentes
    GameObject[] scenePositions;
    /// <summary>
    /// Position sets in the order FindGameObjectsWithTag returned them; the scene switch picks by
    /// index into this list.
    /// </summary>
    List<GameObject> scenePosList = new List<GameObject>();

    //Objeto da cena ativa
    GameObject activeScene;

    /// <summary>
    /// Anchored slot positions of the active scene, rebuilt on every draw. A cat's catPosId indexes
    /// into it, and QuestBusyUpdate reads its count to choose a slot.
    /// </summary>
    List<Vector2> scenePos = new List<Vector2>();

    //Playerdata
    PlayerData player;

    /// <summary>
    /// Cat objects spawned by ShowCats and DisplayOneCat; the next ShowCats destroys them.
    /// </summary>
    List<GameObject> catHelpers = new List<GameObject>();

    /// <summary>
    /// Set in Awake, so the last instance to wake is the one exposed.
    /// </summary>
    public static SceneDisplayControl Instance { get; set; }

    //Classe do gato
    Animator catAnimator;
    Animation catAnimation;
    /// <summary>
    /// Component of the most recently spawned cat, reassigned on each spawn.
    /// </summary>
    CatVar currentCat;
    public static bool showCats = false;

    public List<Vector2> ScenePos
    {
        get
        {
            return scenePos;
        }

        set
        {
            scenePos = value;
        }
    }

    private void Awake()
    {
        Instance = this;
    }

    // Start is called before the first frame update
    void Start()
    {
        player = GameObject.Find("PlayerData").GetComponent<PlayerData>();

        //Buscando todas cenas existentes e adicionando na lista
        scenePositions = GameObject.FindGameObjectsWithTag("ScenePositions");
        foreach (GameObject scene in scenePositions)
        {
            scenePosList.Add(scene);
            scene.SetActive(false);
        }

        //Pegando a cena ativa e Adicionando objeto FA
        GetComponent<Image>().sprite = SceneDictionary.sceneList[player.PlayerActiveScene].sceneSprite;
        // ShowCats first hides activeScene, so it must be set before the call below.
        activeScene = scenePosList[0];

        //Buscando gatos e adicionando no local
        ShowCats();

        //Gato Dourado

        CatGold.Instance.currentTime = UnbiasedTime.Instance.Now();
        // Elapsed time on the unbiased clock. Example: CatGoldTime 10:00 and now 13:30 gives 3.5
        // h, which passes the three-hour test.
        CatGold.Instance.timePassed = CatGold.Instance.currentTime.Subtract(PlayerData.Instance.CatGoldTime);

        if (CatGold.Instance.timePassed.TotalHours >= 3 && !CatGold.Instance.goldCatActive)
        {
            CatGold.Instance.CreateGoldCat();
            // Keeps a later Start from adding a second gold cat while this one is active.
            CatGold.Instance.goldCatActive = true;
        }
    }

    // Update is called once per frame
    void Update()
    {
        //REFRESH CATS
        if (showCats)
        {
            ShowCats();
            showCats = false;
        }
    }

    /// <summary>
    /// Adds one cat without touching those already drawn. With catGold true, catId is ignored and
    /// the gold-cat prefab goes on a free slot. Otherwise catId must already be a key in
    /// PlayerActiveCats.
    /// </summary>
    public void DisplayOneCat(int catId, bool changePos = false, bool catGold = false)
    {
        GetComponent<Image>().sprite = SceneDictionary.sceneList[player.PlayerActiveScene].sceneSprite;
        List<PlayerCat> templist = new List<PlayerCat>(player.PlayerActiveCats.Values);

        // Scene 1 uses the second position set; scene 0 and every other value use the first.
        switch (player.PlayerActiveScene)
        {
            case 0:
                activeScene = scenePosList[0];
                activeScene.SetActive(true);
                break;
            case 1:
                activeScene = scenePosList[1];
                activeScene.SetActive(true);
                break;

            default:
                activeScene = scenePosList[0];
                activeScene.SetActive(true);
                break;
        }

        //Pegando todas posições em cena
        ScenePos = new List<Vector2>();
        foreach (Transform item in activeScene.transform)
        {
            if (item.tag == "scenePosDef")
            {
                scenePos.Add(item.gameObject.GetComponent<RectTransform>().anchoredPosition);
            }
        }

        int newPos = Random.Range(0, ScenePos.Count);
        if (catGold)
        {
            bool freePos = false;
            // Same search as in QuestBusyUpdate: it retries until no active cat holds the slot,
            // and it is skipped once active cats meet or exceed the slot count.
            while (freePos == false && player.PlayerActiveCats.Count < ScenePos.Count)
            {
                bool hasCatInPos = false;
                foreach (PlayerCat playerCat in player.PlayerActiveCats.Values)
                {
                    if (newPos == playerCat.catPosId)
                    {
                        hasCatInPos = true;
                    }
                }
                if (hasCatInPos == false)
                {
                    freePos = true;
                }
                else
                {
                    newPos = Random.Range(0, ScenePos.Count);
                }
            }

            GameObject goldCat = Instantiate(catGoldPrefab, activeScene.transform);
            goldCat.GetComponent<RectTransform>().anchoredPosition = scenePos[newPos];
            // Clicking the gold cat hands that object to CatGold.ShowAd.
            goldCat.GetComponent<Button>().onClick.AddListener(() => { CatGold.Instance.ShowAd(goldCat); });

            // Returns early so no regular cat is made for a gold cat.
            return;
        }

        // The slot comes from the active entry, while name and clothes come from the matching
        // PlayerAllCats entry, where the last match wins. The slot is copied onto that entry so
        // the final placement uses the active slot.
        PlayerCat playerCatGo = player.PlayerActiveCats[catId];
        int currentPos = playerCatGo.catPosId;
        foreach (var allCats in player.PlayerAllCats)
        {
            if (allCats.catId == catId)
            {
                playerCatGo = allCats;
            }
        }
        playerCatGo.catPosId = currentPos;

        GameObject newCatGo = Instantiate(catPrefab, activeScene.transform);
        catHelpers.Add(newCatGo);
        currentCat = newCatGo.GetComponent<CatVar>();

        // Sibling order follows the slot id, and later siblings are drawn on top in a UI
        // hierarchy.
        newCatGo.transform.SetSiblingIndex(currentPos);

        currentCat.catId = playerCatGo.catId;
        currentCat.catName = playerCatGo.catName;

        Image catImage = newCatGo.GetComponent<Image>();
        catImage.sprite = CatHelperDictionary.catHelperList[playerCatGo.catId].catSprite;
        GameObject roupaHat = newCatGo.transform.Find("Hat").gameObject;
        GameObject roupaBody = newCatGo.transform.Find("Body").gameObject;
        GameObject roupaFace = newCatGo.transform.Find("Face").gameObject;
        GameObject roupaTail = newCatGo.transform.Find("Tail").gameObject;

        catAnimator = newCatGo.GetComponent<Animator>();
        // The animator picks the cat's animation set from catId and its pose from catState.
        catAnimator.SetInteger("catId", catId);

        //Pegando se o Gatinho está cansado
        float isTired = Random.Range(0f, 1f);
        // A value from 0 to 1 against the 0.25 cutoff below gives roughly a one-in-four chance of
        // the tired pose. Forcing 1 means a player with at most one cat, or in debug mode, never
        // sees a tired cat.
        if (player.PlayerAllCats.Count <= 1 || player.DebugMode)
        {
            isTired = 1f;
        }

        // Tired pose: each worn item shows its sleep sprite, and the tail animator is switched off
        // so its static sleep sprite stays.
        if (isTired <= 0.25f)
        {
            currentCat.tiredOut = true;
            catAnimator.SetInteger("catState", 3);  //Cansado
            if (playerCatGo.cHat == true)
            {
                roupaHat.SetActive(true);
                roupaHat.GetComponent<Image>().sprite = RoupasDictionary.hatList[playerCatGo.cHatId].sleepSprite;
            }
            else
            {
                roupaHat.SetActive(false);
            }
            if (playerCatGo.cBody == true)
            {
                roupaBody.SetActive(true);
                roupaBody.GetComponent<Image>().sprite = RoupasDictionary.bodyList[playerCatGo.cBodyId].sleepSprite;
            }
            else
            {
                roupaBody.SetActive(false);
            }
            if (playerCatGo.cFace == true)
            {
                roupaFace.SetActive(true);
                roupaFace.GetComponent<Image>().sprite = RoupasDictionary.faceList[playerCatGo.cFaceId].sleepSprite;
            }
            else
            {
                roupaFace.SetActive(false);
            }
            //roupaTail
            if (playerCatGo.cTail == true)
            {

                roupaTail.SetActive(true);
                roupaTail.GetComponent<Image>().sprite = RoupasDictionary.tailList[playerCatGo.cTailId].sleepSprite;
                roupaTail.GetComponent<Animator>().enabled = false;
            }
            else
            {
                roupaTail.SetActive(false);
            }
        }
        else
        {
            // Idle pose: idle sprites, and a worn tail is animated with its own tailID.
            catAnimator.SetInteger("catState", 0);
            currentCat.tiredOut = false;
            if (playerCatGo.cHat == true)
            {
                roupaHat.SetActive(true);
                roupaHat.GetComponent<Image>().sprite = RoupasDictionary.hatList[playerCatGo.cHatId].idleSprite;
            }
            else
            {
                roupaHat.SetActive(false);
            }
            if (playerCatGo.cBody == true)
            {
                roupaBody.SetActive(true);
                roupaBody.GetComponent<Image>().sprite = RoupasDictionary.bodyList[playerCatGo.cBodyId].idleSprite;
            }
            else
            {
                roupaBody.SetActive(false);
            }
            if (playerCatGo.cFace == true)
            {
                roupaFace.SetActive(true);
                roupaFace.GetComponent<Image>().sprite = RoupasDictionary.faceList[playerCatGo.cFaceId].idleSprite;
            }
            else
            {
                roupaFace.SetActive(false);
            }
            //roupaTail
            if (playerCatGo.cTail == true)
            {

                roupaTail.SetActive(true);
                roupaTail.GetComponent<Image>().sprite = RoupasDictionary.tailList[playerCatGo.cTailId].idleSprite;
                roupaTail.GetComponent<Animator>().enabled = true;
                roupaTail.GetComponent<Animator>().SetInteger("tailID", playerCatGo.cTailId);
            }
            else
            {
                roupaTail.GetComponent<Animator>().enabled = false;
                roupaTail.SetActive(false);
            }
        }

        // catPosId must be below the slot count, or the index throws.
        newCatGo.GetComponent<RectTransform>().anchoredPosition = scenePos[playerCatGo.catPosId];
    }

    /// <summary>
    /// Full redraw of the active scene: it destroys the earlier cat objects, hides the old position
    /// set and shows the new one, rebuilds the slots, then spawns the cats.
    /// </summary>
    public void ShowCats()
    {
        GetComponent<Image>().sprite = SceneDictionary.sceneList[player.PlayerActiveScene].sceneSprite;

        // A snapshot of the active cats, iterated by index below.
        List<PlayerCat> templist = new List<PlayerCat>(player.PlayerActiveCats.Values);

        // Hidden before the switch so the old set disappears when the scene changes.
        activeScene.SetActive(false);
        foreach (GameObject helper in catHelpers)
        {
            Destroy(helper);
        }

        switch (player.PlayerActiveScene)
        {
            case 0:
                activeScene = scenePosList[0];
                activeScene.SetActive(true);
                break;
            case 1:
                activeScene = scenePosList[1];
                activeScene.SetActive(true);
                break;

            default:
                activeScene = scenePosList[0];
                activeScene.SetActive(true);
                break;
        }

        //Pegando todas posições em cena
        scenePos = new List<Vector2>();
        foreach (Transform item in activeScene.transform)
        {
            if (item.tag == "scenePosDef")
            {
                scenePos.Add(item.gameObject.GetComponent<RectTransform>().anchoredPosition);
            }
        }


        //Gerando os Gatos na cena, daqui pra frente
        for (int i = 0; i < templist.Count; i++)
        {
            //Gerando apenas os do cenario em que estão

            if (templist[i].catSceneId != player.PlayerActiveScene)
            {
                // Cats placed in other scenes stay in the data but are not drawn.
                continue;
            }

            // As in DisplayOneCat, the slot and animator id come from the active entry, and name
            // and clothes from the matching owned cat, falling back to the active entry.
            PlayerCat playerCatGo = templist[i];
            foreach (var allCats in player.PlayerAllCats)
            {
                if (allCats.catId == templist[i].catId)
                {
                    playerCatGo = allCats;
                }
            }

            GameObject newCatGo = Instantiate(catPrefab, activeScene.transform);
            catHelpers.Add(newCatGo);
            currentCat = newCatGo.GetComponent<CatVar>();

            // Draw order follows the slot id.
            newCatGo.transform.SetSiblingIndex(templist[i].catPosId);

            currentCat.catId = playerCatGo.catId;
            currentCat.catName = playerCatGo.catName;
            Image catImage = newCatGo.GetComponent<Image>();
            catImage.sprite = CatHelperDictionary.catHelperList[playerCatGo.catId].catSprite;

            GameObject roupaHat = newCatGo.transform.Find("Hat").gameObject;
            GameObject roupaBody = newCatGo.transform.Find("Body").gameObject;
            GameObject roupaFace = newCatGo.transform.Find("Face").gameObject;
            GameObject roupaTail = newCatGo.transform.Find("Tail").gameObject;

            catAnimator = newCatGo.GetComponent<Animator>();
            catAnimator.SetInteger("catId", templist[i].catId);

            float isTired = Random.Range(0f, 1f);
            // Same one-in-four tired rule, disabled for a player with at most one cat or in debug
            // mode.
            if (player.PlayerAllCats.Count <= 1 || player.DebugMode)
            {
                isTired = 1f;
            }

            // Sleep sprites with a static tail.
            if (isTired <= 0.25f)
            {
                currentCat.tiredOut = true;
                catAnimator.SetInteger("catState", 3);  //Cansado
                if (playerCatGo.cHat == true)
                {
                    roupaHat.SetActive(true);
                    roupaHat.GetComponent<Image>().sprite = RoupasDictionary.hatList[playerCatGo.cHatId].sleepSprite;
                }
                else
                {
                    roupaHat.SetActive(false);
                }
                if (playerCatGo.cBody == true)
                {
                    roupaBody.SetActive(true);
                    roupaBody.GetComponent<Image>().sprite = RoupasDictionary.bodyList[playerCatGo.cBodyId].sleepSprite;
                }
                else
                {
                    roupaBody.SetActive(false);
                }
                if (playerCatGo.cFace == true)
                {
                    roupaFace.SetActive(true);
                    roupaFace.GetComponent<Image>().sprite = RoupasDictionary.faceList[playerCatGo.cFaceId].sleepSprite;
                }
                else
                {
                    roupaFace.SetActive(false);
                }
                //roupaTail
                if (playerCatGo.cTail == true)
                {

                    roupaTail.SetActive(true);
                    roupaTail.GetComponent<Image>().sprite = RoupasDictionary.tailList[playerCatGo.cTailId].sleepSprite;
                    roupaTail.GetComponent<Animator>().enabled = false;
                }
                else
                {
                    roupaTail.SetActive(false);
                }
            }
            else
            {
                // Idle sprites, with the tail animator driven by tailID.
                catAnimator.SetInteger("catState", 0);
                currentCat.tiredOut = false;
                if (playerCatGo.cHat == true)
                {
                    roupaHat.SetActive(true);
                    roupaHat.GetComponent<Image>().sprite = RoupasDictionary.hatList[playerCatGo.cHatId].idleSprite;
                }
                else
                {
                    roupaHat.SetActive(false);
                }
                if (playerCatGo.cBody == true)
                {
                    roupaBody.SetActive(true);
                    roupaBody.GetComponent<Image>().sprite = RoupasDictionary.bodyList[playerCatGo.cBodyId].idleSprite;
                }
                else
                {
                    roupaBody.SetActive(false);
                }
                if (playerCatGo.cFace == true)
                {
                    roupaFace.SetActive(true);
                    roupaFace.GetComponent<Image>().sprite = RoupasDictionary.faceList[playerCatGo.cFaceId].idleSprite;
                }
                else
                {
                    roupaFace.SetActive(false);
                }
                //roupaTail
                if (playerCatGo.cTail == true)
                {

                    roupaTail.SetActive(true);
                    roupaTail.GetComponent<Image>().sprite = RoupasDictionary.tailList[playerCatGo.cTailId].idleSprite;
                    roupaTail.GetComponent<Animator>().enabled = true;
                    roupaTail.GetComponent<Animator>().SetInteger("tailID", playerCatGo.cTailId);
                }
                else
                {
                    roupaTail.GetComponent<Animator>().enabled = false;
                    roupaTail.SetActive(false);
                }
            }

            // Placed at the active entry's slot, which must exist in scenePos.
            newCatGo.GetComponent<RectTransform>().anchoredPosition = scenePos[templist[i].catPosId];
        }
    }
}
