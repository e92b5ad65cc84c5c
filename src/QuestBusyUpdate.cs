/*
 * Drives one quest card in the quest menu. Start reads the quest record from PlayerData and
 * computes the time left from its start time and duration, and Update counts that down each frame.
 * Reaching zero, a rewarded ad, or F12 in the editor calls CompletedQuest, which turns the card
 * into a ready card whose click runs OnCompletedQuest. That method pays the reward, moves the cat
 * from busy to active in the scene, saves, and opens the reward message. The next tap closes the
 * message, counts the quest, asks QuestMenuControl to rebuild and destroys the card.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class QuestBusyUpdate : MonoBehaviour
{
    private int questId;

    private GameObject messageMenu;

    public static bool coinsMessage = false;

    private bool activeAd = false;

    /// <summary>
    /// Shared by every card: the first OnCompletedQuest sets it and only CloseMessage clears it, so
    /// no second reward can be claimed while a reward message is open.
    /// </summary>
    public static bool oneCompleteControl = false;

    private bool questComplete = false;

    private PlayerData player;
    private SceneDisplayControl sceneDisplay;

    DateTime tNow;
    DateTime tQuest;
    DateTime pauseDateTime;

    TimeSpan tQuestOriginal;

    TimeSpan t2;

    string timeText;

    float passingTime;
    float pauseTime;

    GameObject questTime;

    BuscasVar busca;

    public int qTime;

    public int QuestId
    {
        get
        {
            return questId;
        }

        set
        {
            questId = value;
        }
    }

    public GameObject MessageMenu
    {
        get
        {
            return messageMenu;
        }

        set
        {
            messageMenu = value;
        }
    }

    public bool ActiveAd
    {
        get
        {
            return activeAd;
        }

        set
        {
            activeAd = value;
        }
    }

    public bool QuestComplete
    {
        get
        {
            return questComplete;
        }

        set
        {
            questComplete = value;
        }
    }

    // Start is called before the first frame update
    void Start()
    {
        // Needs scene objects named PlayerData and SceneryBG and a TimeText child. QuestId must
        // already be set, as QuestMenuControl does right after AddComponent.
        player = GameObject.Find("PlayerData").GetComponent<PlayerData>();
        sceneDisplay = GameObject.Find("SceneryBG").GetComponent<SceneDisplayControl>();
        questTime = transform.Find("TimeText").gameObject;

        busca = player.PlayerQuests[questId];

        tNow = UnbiasedTime.Instance.Now();
        tQuest = busca.BuscaStarted;
        tQuestOriginal = TimeSpan.FromSeconds(busca.BuscaTime);
        // Remaining time is duration minus time elapsed since start. Example: BuscaTime 600 s
        // started 240 s ago leaves 360 s, shown as 00:06:00. An overdue quest goes negative and
        // completes on the first Update.
        t2 = tNow.Subtract(tQuest);
        t2 = tQuestOriginal - t2;

        // From here on the countdown runs on frame time, not on the clock.
        passingTime = (int)t2.TotalSeconds;
        pauseTime = passingTime;

        questTime.GetComponent<Text>().text = string.Format("{0:D2}:{1:D2}:{2:D2}", t2.Hours, t2.Minutes, t2.Seconds);

        // QuestMenuControl sets ActiveAd before this Start runs, so only the card picked for an ad
        // gets the ad click handler.
        if(activeAd == true)
        {
            gameObject.GetComponent<Button>().onClick.AddListener(() => { ShowAd(); });
        }
    }

    // Update is called once per frame
    void Update()
    {
        if(questComplete == false)
        {
            passingTime -= Time.deltaTime;
            // CompletedQuest sets questComplete, so this branch runs once past zero. The clamp
            // shows 00:00:00 for that frame before the text becomes Ok.
            if (passingTime < 0)
            {
                CompletedQuest();
                passingTime = 0;
            }

            t2 = TimeSpan.FromSeconds(passingTime);
            // Hours is only the hour part, 0 to 23, so whole days are not shown.
            timeText = string.Format("{0:D2}:{1:D2}:{2:D2}", t2.Hours, t2.Minutes, t2.Seconds);
            questTime.GetComponent<Text>().text = timeText;
        }
        else
        {
            questTime.GetComponent<Text>().text = "Ok";
        }


        //Fechar a Mensagem
        if (coinsMessage)
        {
            if ((Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began) || Input.GetMouseButtonDown(0))
            {
                CloseMessage();
            }
        }

        if (Application.isEditor && Input.GetKeyDown(KeyCode.F12))
        {
            CompletedQuest();
        }

        // The ad system signals a finished reward through shared flags. The rSource "quest" marks
        // rewards started by ShowAd.
        if (activeAd && AdHandler.Instance.reward && AdHandler.Instance.rSource == "quest")
        {
            AdReward();
        }
    }

    public void ShowAd()
    {
        // Counted on every click, whether or not a video is loaded.
        player.QuestAdCount++;
        if (AdHandler.Instance.rewardBasedVideo.IsLoaded())
        {
            AdHandler.Instance.rSource = "quest";
            AdHandler.Instance.rewardBasedVideo.Show();
        }
    }

    void AdReward()
    {
        QuestMenuControl.adOn = false;
        CompletedQuest();
        // Clearing the handler's flag makes the reward count only once.
        AdHandler.Instance.reward = false;
    }

    public void CompletedQuest()
    {
        questComplete = true;
        // Hides the ad controls and swaps every click listener for the claim handler, so a ready
        // card can only be claimed.
        gameObject.transform.Find("AdButton").gameObject.SetActive(false);
        gameObject.transform.Find("AdBack").gameObject.SetActive(false);
        gameObject.GetComponent<Button>().onClick.RemoveAllListeners();
        gameObject.GetComponent<Button>().onClick.AddListener(() => { OnCompletedQuest(); });
        gameObject.transform.Find("TimeBg").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/UI/V2Buscas/BBTimeReady");
        gameObject.GetComponent<Image>().color = new Color32(216, 248, 166, 255);
    }

    public void OnCompletedQuest()
    {
        if(oneCompleteControl == false)
        {
            oneCompleteControl = true;

            // busca still holds the removed record, so the reward values stay readable here and in
            // OpenMessage.
            player.PlayerQuests.Remove(questId);

            if (busca.BuscaCurrency == 1)
            {
                player.PlayerCoins += busca.BuscaReward;
            }
            else
            {
                player.PlayerRuby += busca.BuscaReward;
            }

            //Gerando uma posição que o gato irá
            int newPos = UnityEngine.Random.Range(0, sceneDisplay.ScenePos.Count);
            // Redraws random slot indices until one matches no active cat's catPosId. The loop is
            // skipped once active cats meet or exceed the slot count, which keeps the first draw.
            // Example: with 4 slots and cats on 0 and 2, draws of 2 then 3 settle on 3.
            bool freePos = false;
            while(freePos == false && player.PlayerActiveCats.Count < sceneDisplay.ScenePos.Count)
            {
                bool hasCatInPos = false;
                foreach (PlayerCat playerCat in player.PlayerActiveCats.Values)
                {
                    if(newPos == playerCat.catPosId)
                    {
                        hasCatInPos = true;
                    }
                }
                if(hasCatInPos == false)
                {
                    freePos = true;
                }else
                {
                    newPos = UnityEngine.Random.Range(0, sceneDisplay.ScenePos.Count);
                }
            }
            
            //Gerando uma cena que o gato irá
            int newScene = UnityEngine.Random.Range(0, player.PlayerScenes.Count);

            PlayerCat pCat = new PlayerCat(questId,newScene,newPos,"",false,false,false,false,false,0,0,0,0);

            // The cat must be in PlayerActiveCats before DisplayOneCat, which looks it up there by
            // this id.
            player.PlayerBusyCats.Remove(questId);
            player.PlayerActiveCats.Add(questId, pCat);
            sceneDisplay.DisplayOneCat(questId);

            Assets.SimpleAndroidNotifications.NotificationManager.CancelAllDisplayed();

            SaveData.SavePlayer(player);

            QuestsDictionary.updateQuestDictionary = true;

            OpenMessage();
        }
    }

    public void OpenMessage()
    {
        coinsMessage = true;

        messageMenu.SetActive(true);

        messageMenu.transform.Find("CoinsMessage").gameObject.SetActive(true);
        messageMenu.GetComponent<Image>().color = new Color32(172, 253, 164, 255);

        Image image = messageMenu.transform.Find("CoinsMessage").gameObject.transform.Find("CMCoin").GetComponent<Image>();
        if(busca.BuscaCurrency == 2)
        {
            image.sprite = Resources.Load<Sprite>("Sprites/UI/rubyIcon");
        }
        else
        {
            image.sprite = Resources.Load<Sprite>("Sprites/UI/Coin");
        }


        Text textValue = messageMenu.transform.Find("CoinsMessage").gameObject.transform.Find("CMCoinValue").GetComponent<Text>();
        textValue.text = busca.BuscaReward + "";
    }

    public void CloseMessage()
    {
        coinsMessage = false;
        messageMenu.SetActive(false);
        messageMenu.transform.Find("CoinsMessage").gameObject.SetActive(false);
        QuestMenuControl.updateQuests = true;
        // Counted when the message closes; QuestMenuControl needs at least 5 before offering ads.
        player.TotalQuests++;

        oneCompleteControl = false;

        Destroy(gameObject);
    }

    /// <summary>
    /// Time spent paused is measured on the unbiased clock and taken off the countdown. Example:
    /// 300 s left and paused for 120 s resumes at 180 s.
    /// </summary>
    void OnApplicationPause(bool pause)
    {
        if (pause)
        {
            pauseTime = passingTime;
            pauseDateTime = UnbiasedTime.Instance.Now();
        }
        else
        {
            var newDateTime = UnbiasedTime.Instance.Now();
            var t3 = newDateTime.Subtract(pauseDateTime);
            passingTime = (float)(pauseTime - t3.TotalSeconds);
        }
    }
}
