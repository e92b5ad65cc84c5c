/*
 * Builds the quest menu. UpdateQuestMenu destroys the old cards, then makes one card per
 * PlayerData.PlayerQuests entry with a QuestBusyUpdate attached. It spreads the cards evenly
 * across the container, shows the cat's head, hat and face, and gives at most one card per rebuild
 * an ad. Other code asks for a rebuild through the static updateQuests flag, which Update consumes
 * the next frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class QuestMenuControl : MonoBehaviour
{
    private const int DEFCATID = 55874;

    public GameObject messageMenu;

    public GameObject buscaPrefab;

    public GameObject buscaContainer;

    GameObject adButtonObj;

    GameObject adVoltar;

    public static bool adOn = false;

    public static bool updateQuests = false;

    public PlayerData player;

    SceneDisplayControl sceneDisplay;

    public static float dTime = 0;

    // Start is called before the first frame update
    void Start()
    {
        sceneDisplay = GameObject.Find("SceneryBG").GetComponent<SceneDisplayControl>();
        adOn = false;
        UpdateQuestMenu();
    }

    // Update is called once per frame
    void Update()
    {
        dTime = Time.deltaTime;
        //Atualização das buscas
        if (updateQuests)
        {
            UpdateQuestMenu();
            updateQuests = false;
        }
    }

    public void UpdateQuestMenu()
    {
        ClearBuscas();

        float posMin = buscaContainer.GetComponent<RectTransform>().sizeDelta.x;
        // Each card gets container width divided by the quest count, and posMinInsert is half of
        // that. Example: width 900 with 3 quests gives 150, so cards sit at -300, 0 and 300.
        float posMinInsert = posMin / player.PlayerQuests.Count / 2;

        float startPos;
        if (player.PlayerQuests.Count > 1)
        {
            startPos = -(player.PlayerQuests.Count - 1) * (posMinInsert);
        }
        else
        {
            startPos = 0;
        }

        //Instanciando as missões
        adOn = false;
        foreach (int key in player.PlayerQuests.Keys)
        {
            GameObject busca = Instantiate(buscaPrefab, buscaContainer.transform);
            busca.AddComponent<QuestBusyUpdate>();
            busca.GetComponent<QuestBusyUpdate>().QuestId = key;
            busca.GetComponent<QuestBusyUpdate>().MessageMenu = messageMenu;

            //Liberando Anúncio na missão
            adButtonObj = busca.transform.Find("AdButton").gameObject;
            adVoltar = busca.transform.Find("AdBack").gameObject;
            // The counter wraps from 6 back to 1, so the modulo test passes only at 4, or at 0
            // before any ad click.
            if (player.QuestAdCount == 6)
            {
                player.QuestAdCount = 1;
            }
            Debug.Log("ASS: " + player.QuestAdCount);
            // An ad needs at least 5 finished quests, an eligible counter, and no ad placed
            // earlier in this rebuild.
            if (player.TotalQuests >= 5 && player.QuestAdCount % 4 == 0 && !adOn && !busca.GetComponent<QuestBusyUpdate>().QuestComplete)
            {
                adOn = true;
                adButtonObj.SetActive(true);
                adVoltar.SetActive(true);
                busca.GetComponent<QuestBusyUpdate>().ActiveAd = true;
            }

            busca.transform.Find("CatImg").GetComponent<Image>().sprite = CatHelperDictionary.catHelperList[key].catHead;

            // Falls back to the first owned cat when no catId matches the quest key, and the last
            // match wins. PlayerAllCats must not be empty.
            PlayerCat currentCat = player.PlayerAllCats[0];
            foreach (PlayerCat cat in player.PlayerAllCats)
            {
                if (cat.catId == key)
                {
                    currentCat = cat;
                }
            }

            if (currentCat.cHat == true)
            {
                busca.transform.Find("CatHat").gameObject.SetActive(true);
                busca.transform.Find("CatHat").GetComponent<Image>().sprite = RoupasDictionary.hatList[currentCat.cHatId].idleSprite;
            }
            if (currentCat.cFace == true)
            {
                busca.transform.Find("CatFace").gameObject.SetActive(true);
                busca.transform.Find("CatFace").GetComponent<Image>().sprite = RoupasDictionary.faceList[currentCat.cFaceId].idleSprite;
            }

            busca.GetComponent<RectTransform>().anchoredPosition = new Vector2(startPos, busca.GetComponent<RectTransform>().anchoredPosition.y);
            startPos += posMinInsert * 2;
        }
    }

    public void CatGoQuest()
    {

    }

    public void ClearBuscas()
    {
        // Old cards are found by the BuscaPrefab tag. Destroy takes effect at frame end, so they
        // still exist while the new cards are built.
        GameObject[] prefabBuscas = GameObject.FindGameObjectsWithTag("BuscaPrefab");
        foreach (GameObject busca in prefabBuscas)
        {
            Destroy(busca);
        }
    }
}
