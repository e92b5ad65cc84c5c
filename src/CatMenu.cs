using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;
using DG.Tweening;
using TinyLocalization;
using Assets.SimpleAndroidNotifications;
using Assets.SimpleAndroidNotifications.Data;

/// <summary>
/// Sits on each cat's toggle button; opens that cat's action menu and sends the cat on an adventure
/// with a vehicle animation.
/// </summary>
public class CatMenu : MonoBehaviour {

    private PlayerData player;
    private GameObject gCatMenu;
    private Toggle menuToggle;

        // Gato e Veiculo
        public GameObject vehicleObj;
        private GameObject sceneryBG;
        private ScrollRect scenery;

    private Vector2 initPos;        // Posição inicial para a animação
    private bool gMenuOpende;

    /// <summary>
    /// Static, so one click trigger reaches every CatMenu instance; each instance's Update clears
    /// all tagged menus, then resets the flag.
    /// </summary>
    public static bool clearCatMenus = false;   // Para destroir todos os Cat Menus quando alguma coisa fora dele for clickado (por um Trigger)

    // Velocidade da aniamcao
    private float tweenTime = 2f; 

	/// <summary>
	/// The GameObject.Find lookups depend on objects named exactly "PlayerData", "SceneryBG" and
	/// "Scenery", and a child named "CatMenu"; a missing one leaves a null here.
	/// </summary>
	void Start () {

        player = GameObject.Find("PlayerData").GetComponent<PlayerData>();
        sceneryBG = GameObject.Find("SceneryBG").gameObject;
        scenery = GameObject.Find("Scenery").gameObject.GetComponent<ScrollRect>();

        // Parametros do menu de Ações do gato
        gCatMenu = transform.Find("CatMenu").gameObject;    // Encontra o menu do gato

        menuToggle = GetComponent<Toggle>();

        // Abre o menu de ações do gato clickado
        menuToggle.onValueChanged.AddListener(delegate
        {
            OpenCatMenu(menuToggle);
        });

        // Guarda a posicao inicial (posicao anterior a animacao)
        initPos = gCatMenu.GetComponent<RectTransform>().anchoredPosition;  // Guarda a posicao inicial

    }

    void Update() {

        // Se algo foi clickado, mas num trigger valido, fecha o menu de ações do gatinho (destruir os menus de cats)
        if (clearCatMenus == true){
            ClearCatMenus();
            clearCatMenus = false;
        }
    }

    // Funcao para abrir o menu de açoes do gato
    public void OpenCatMenu(Toggle change) {

        // Hides every menu tagged "CatMenu", this cat's own included, so only the one reopened
        // below stays visible.
        ClearCatMenus();    // Fecha (apaga) menus abertos de outros gatos, caso exista

        if (menuToggle.isOn == true) {

            GameObject cat = gameObject;
            CatVar thisCat = cat.GetComponent<CatVar>();
            string catName = string.Empty;

            // Atribui nome do gatinho ao texto dele
            foreach (PlayerCat playerCat in player.PlayerAllCats) {
                if (playerCat.catId == thisCat.catId) {
                    catName = playerCat.catName;
                }
            }

            gCatMenu.transform.Find("CatName").GetComponent<Text>().text = catName;

            // The shift happens once per instance; gMenuOpende is never reset, so later openings
            // keep the shifted position.
            if(GetComponent<CatVar>().tiredOut == true && gMenuOpende == false){

                gMenuOpende = true;
                // Muda a posicao inicial (enquanto o Menu de ações do gato estiver aberto) do Gato
                gCatMenu.GetComponent<RectTransform>().anchoredPosition = new Vector2(initPos.x, initPos.y - (gCatMenu.GetComponent<Image>().rectTransform.sizeDelta.y / 2));

            }

            // Abre o menu de Açoes do gatinho dequele botao
            gCatMenu.SetActive(true);
            // Reparenting to the cat's parent and moving it last draws the menu above the sibling
            // cats rather than under them.
            gCatMenu.transform.SetParent(gameObject.transform.parent);
            gCatMenu.transform.SetAsLastSibling();

        }else{
            gCatMenu.SetActive(false);
        }
    }

    /// <summary>
    /// Sends this cat on an adventure; at most 3 quests may be active and a tired cat cannot go.
    /// </summary>
    public void CatGoQuest() {

        GameObject cat = gameObject;
        CatVar thisCat = cat.GetComponent<CatVar>();

        if(player.PlayerQuests.Count < 3 && thisCat.tiredOut == false){

            GameObject vehes;

            // Gera os dados de aventura do gatinho

            // ID do Cat
            int catId = thisCat.catId;

            // Tempo da aventura
            int catQuestTime = 0;

            // Diferenca de aventura do gato
            int catQuestDiff = 0;

            // Perigo do gato (veneno(1), machucado(2))
            int catQuestDanger = 1;

            // Fórmula da dificuldade(decimal) baseada no total de quests
            if (player.TotalQuests >= 5) {

                int totalQuest = (int)player.TotalQuests;

                catQuestTime = 300 + (int)((Mathf.Clamp(totalQuest, 0, 150) * 22.89f));
                // Range with int arguments excludes the top, so the roll is 0..99: 10% gives 30,
                // 20% gives 20, 70% gives 10.
                catQuestDiff = UnityEngine.Random.Range(0, 100);

                if (catQuestDiff < 10) {

                    catQuestDiff = 30;

                } else if (catQuestDiff < 30) {

                    catQuestDiff = 20;

                } else {

                    catQuestDiff = 10;

                }

                catQuestDanger = UnityEngine.Random.Range(0, 1000);    // 50 % de chance de ir ferido (5)

                // Roll is 0..999, so values 0..500 (501 of 1000) mean danger 2 and override the
                // difficulty to 5.
                if (catQuestDanger <= 500) {

                    catQuestDanger = 2;
                    catQuestDiff = 5;

                } else {

                    catQuestDanger = 1;

                }

            } else {

                // Early quests are short: with 0 done, (0 + 2) * 5 = 10 s; with 4 done, 30 s.
                catQuestTime = (int)(player.TotalQuests + 2) * 5;
                catQuestDiff = 20;

            }

            // Desativa o tempo se estiver em Dev Mode
            if (player.DebugMode == true) {
                catQuestTime = 0;
            }

            // Cria os dados da aventura do gatinho
            var catQuests = new BuscasVar(catQuestTime, catQuestDiff, catQuestDanger, 0, UnbiasedTime.Instance.Now());

            // Adiciona o gato que vai para aventura como uma CHAVE na Dicionario 'Quest'
            player.PlayerBusyCats.Add(catId);
            player.PlayerQuests.Add(catId, catQuests);
            player.PlayerActiveCats.Remove(catId);
   

            // Contabiliza a quantidade de Quests para dar AD a cada 3 ações de Quest
            if (QuestMenuControl.adOn == false) {
                player.QuestAdCount++;  // Mais um gato enviado
            }

            // Destroi o menu de ações desse gatinho
            Destroy(gCatMenu);

            // Int range excludes 3, so it picks among the three vehicle scenes 0, 1 and 2.
            int randomScene = UnityEngine.Random.Range(0, 3);

            // Adquire os dados do cenario da camera para mandar o gato andando pra fora da tela
            float camWidth = sceneryBG.GetComponent<RectTransform>().sizeDelta.x;
            float camHeight = sceneryBG.GetComponent<RectTransform>().sizeDelta.y;

            // Inicia as posicoes do gatinho e do veiculo
            float posX = 0;
            float posY = 0;

            // Trava a rolagem do cenario durante a animacao
            scenery.horizontal = false;

            // Tira o roll da cena que o gatinho vai viajar
            if (randomScene == 0){

                        // Cenario 1

                        vehes = Instantiate(vehicleObj, cat.transform.parent);
                        vehes.transform.SetAsLastSibling();

                        vehes.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/PlaneVehicle");

                        // Starts the vehicle off to the left by the scenery width minus its own
                        // width, at the cat's height.
                        posX = -1 * (camWidth - vehes.GetComponent<RectTransform>().sizeDelta.x);
                        posY = cat.GetComponent<RectTransform>().anchoredPosition.y;

                        vehes.GetComponent<RectTransform>().anchoredPosition = new Vector2(posX, posY);
                        
                        // Faz o veículo ir até o gato
                        vehes.transform.DOMoveX(cat.transform.position.x, tweenTime).OnComplete(
                                delegate {
                                    GoCatHorizontal(cat, vehes);
                                }
                        );

            }else if (randomScene == 1){

                        // Cenario 2

                        vehes = Instantiate(vehicleObj, cat.transform.parent);
                        vehes.transform.SetAsLastSibling();

                        vehes.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/fogueteVehicle");

                        posX = cat.GetComponent<RectTransform>().anchoredPosition.x;
                        // Starts the rocket above the scenery by its own height, directly over the
                        // cat.
                        posY = camHeight + vehes.GetComponent<RectTransform>().sizeDelta.y;

                        vehes.GetComponent<RectTransform>().anchoredPosition = new Vector2(posX, posY);
                        vehes.transform.DOMoveY(cat.transform.position.y, tweenTime).OnComplete(
                                delegate {
                                    GoCatVertical(cat, vehes);
                                }
                        );

            }else if (randomScene == 2){

                        // Cenario 3

                        vehes = Instantiate(vehicleObj, cat.transform.parent);
                        vehes.transform.SetAsLastSibling();

                        vehes.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/BallVehicle");

                        posX = -1 * (camWidth - vehes.GetComponent<RectTransform>().sizeDelta.x);
                        posY = cat.GetComponent<RectTransform>().anchoredPosition.y;

                        vehes.GetComponent<RectTransform>().anchoredPosition = new Vector2(posX, posY);
                        
                        // Faz o veículo ir até o gato
                        vehes.transform.DOMoveX(cat.transform.position.x, tweenTime).OnComplete(
                                delegate {
                                    GoCatHorizontal(cat, vehes);
                                }
                        );

            }

                QuestMenuControl.updateQuests = true;

            // Notificação
            var notif = new NotificationParams{
                Id = catId,
                GroupName = "MineZo",
                GroupSummary = "{0} " + LocalizationManager.GetTranslation("NOTIF_GSUMMARY").ToString(),
                Delay = TimeSpan.FromSeconds(catQuestTime),
                Title = LocalizationManager.GetTranslation("NOTIF_TITLE").ToString(),
                Message = thisCat.catName + " " + LocalizationManager.GetTranslation("NOTIF_MSG").ToString(),
                SmallIcon = Assets.SimpleAndroidNotifications.Enums.NotificationIcon.Message,
                SmallIconColor = new Color(1, 0.3f, 0.3f),
                LargeIcon = "app_icon"
            };

            // Checa se já foi criado o PlayerPrefs para saber se pode mandar as notificações
            if (PlayerPrefs.HasKey("Notifications")) {

                // Checa o estado atual das notificações
                if (PlayerPrefs.GetInt("Notifications") == 1) {
                    NotificationManager.SendCustom(notif);
                }

            } else {
            
                PlayerPrefs.SetInt("Notifications", 1);    // Config da notificação adquiridas
                NotificationManager.SendCustom(notif);

            }

            // Atualiza PlayerPrefs(caso mude de cena e não salve os valores de parametros do menu como coints, rubys etc)
            SaveData.SavePlayer(player);

            // Index 3 is checked so the quest menu is not reopened when it is already the active
            // one.
            if (MenuButtonControl.activeMenuIndex != 3){
                MenuButtonControl.Instance.QuestMenu();
            }

        } else {

            if (thisCat.tiredOut == true){
                 SendTextMessage.SystemMessage(LocalizationManager.GetTranslation("SCR_GATOCANSADO").ToString(), 0);
            }else{
                SendTextMessage.SystemMessage(LocalizationManager.GetTranslation("SCR_CATFULL").ToString(), 0);
            }

        }
    }

    // Animação de Part 2. Quando o Gatinho vai andando (simulação) e o Veiculo também. Feito isso, destroi os 2 (Horizontal)
    public void GoCatHorizontal(GameObject cat, GameObject vehicle) {
        float camWidth = sceneryBG.GetComponent<RectTransform>().sizeDelta.x;
        // The cat is not awaited; both tweens share tweenTime, so the vehicle's completion also
        // marks the cat's arrival.
        cat.transform.DOMoveX(camWidth + vehicle.GetComponent<RectTransform>().sizeDelta.x, tweenTime);
        vehicle.transform.DOMoveX(camWidth + vehicle.GetComponent<RectTransform>().sizeDelta.x, tweenTime).OnComplete(
                delegate {
                    DestroyCatVehicle(cat, vehicle);
                }
        );
    }

    // Animação de Part 2. Quando o Gatinho vai andando (simulação) e o Veiculo também. Feito isso, destroi os 2 (Vertical)
    public void GoCatVertical(GameObject cat, GameObject vehicle)
    {
        float camHeight = sceneryBG.GetComponent<RectTransform>().sizeDelta.y;
        cat.transform.DOMoveY(camHeight + vehicle.GetComponent<RectTransform>().sizeDelta.y, tweenTime);
        vehicle.transform.DOMoveY(camHeight + vehicle.GetComponent<RectTransform>().sizeDelta.y, tweenTime).OnComplete(
                delegate {
                    DestroyCatVehicle(cat, vehicle);
                }
        );
    }

    /// <summary>
    /// Destroys the cat's GameObject; the quest data in PlayerData keeps the cat.
    /// </summary>
    public void DestroyCatVehicle(GameObject cat, GameObject vehicle) {
        Destroy(cat);
        Destroy(vehicle);

        scenery.horizontal = true;

    }

    // Funçao para 'destruir' os menus de cats
    public void ClearCatMenus() {
        // FindGameObjectsWithTag only returns active objects, so already hidden menus are skipped.
        GameObject[] arrayMenus = GameObject.FindGameObjectsWithTag("CatMenu");

        foreach (GameObject catMenu in arrayMenus){
            catMenu.SetActive(false);
        }
    }

}
