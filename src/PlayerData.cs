/*
 * Holds the player's saved state as a scene singleton: currency, cards, boosters, helper cats,
 * quests, outfits, unlocked scenes and packs. Awake builds default collections and then replaces
 * them with the values returned by SaveData.LoadPlayer. It then opens the tutorial when no cat is
 * owned, or else compares the version against RemoteSettings. Each frame, Update refreshes the
 * coin and ruby labels and awards a new helper cat once the quest total reaches a threshold that
 * doubles with each owned cat; the new-cat panel closes on the next tap or click. State is written
 * back through SaveData when the app pauses or quits.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;
using TinyLocalization;

public class PlayerData : MonoBehaviour {
	public static PlayerData Instance { get; set; }
// VERSIONING
	private string currentVersion = "1.0.0";
	private string newVersion;
// DATA
	private PlayerSaveData saveData;
// DINHEIRO
	private int playerCoins = 100;
	private int playerRuby = 50;
	public Text coinsText;
	public Text rubyText;
// CARTAS PLAYER
	private Dictionary<int,int> playerCards;
	private int playerBooster;
	private int playerBoosterGold;
	private int playerBoosterDiamond;
// GATINHOS PLAYER
	private Dictionary<int, PlayerCat> playerActiveCats;
	private List<int> playerBusyCats;
	private List<PlayerCat> playerAllCats;
	private int questAdCount;
	// PLAYER QUESTS
	private double totalQuests;
	private bool dailyAvailable;
	private Dictionary<int, BuscasVar> playerQuests;
	// PLAYER CUSTOMIZAR CAT
	private List<PlayerRoupaClass> playerHats;
	private List<PlayerRoupaClass> playerBodys;
	private List<PlayerRoupaClass> playerFaces;
	private List<PlayerRoupaClass> playerTails;
	// DEBUG
	private bool debugMode;
	// GATO OURO
	public GameObject tutorialMenu;
	private DateTime catGoldTime;
	public List<GameObject> cardObjList;
	// CAT MESSAGE
	public GameObject messageMenu;
	/// <summary>
	/// Static, so it is shared by every PlayerData. While it is true, Update closes the cat panel
	/// on the next tap or click.
	/// </summary>
	public static bool catMessage = false;
	// SCENE CONTROLL
	private int playerActiveScene;
	private List<int> playerScenes = new List<int>();
	private 	List<int> playerPacks = new List<int>();
	private SceneDisplayControl sceneDisplay;

// PACKS DISPONIVEIS
	public List<int> PlayerPacks {
		get { return playerPacks; }
		set { playerPacks = value; }
	}


	// CONTROLE DE VARIAVEIS
	public int PlayerCoins {
		get { return playerCoins; }
		set { playerCoins = value; }
	}

	public int PlayerRuby {
		get { return playerRuby; }
		set { playerRuby = value; }
	}
	public Dictionary<int,int> PlayerCards {
		get { return playerCards; }
		set { playerCards = value; }
	}
	public int PlayerBooster {
		get { return playerBooster; }
		set { playerBooster = value; }
	}
	public int PlayerBoosterGold {
		get { return playerBoosterGold; }
		set { playerBoosterGold = value; }
	}
	public int PlayerBoosterDiamond {
		get { return playerBoosterDiamond; }
		set { playerBoosterDiamond = value; }
	}
	
	public Dictionary<int, PlayerCat> PlayerActiveCats {
		get { return playerActiveCats; }
		set { playerActiveCats = value; }
	}
	public List<int> PlayerBusyCats {
		get { return playerBusyCats; }
		set { playerBusyCats = value; }
	}
	public List<PlayerCat> PlayerAllCats {
		get { return playerAllCats; }
		set { playerAllCats = value; }
	}

	public double TotalQuests {
		get { return totalQuests; }
		set { totalQuests = value; }
	}

	public Dictionary<int, BuscasVar> PlayerQuests {
		get { return playerQuests; }
		set { playerQuests = value; }
	}
	public int PlayerActiveScene {
		get { return playerActiveScene; }
		set { playerActiveScene = value; }
	}
	public List<int> PlayerScenes {
		get { return playerScenes; }
		set { playerScenes = value; }
	}
	public List<PlayerRoupaClass> PlayerHats {
		get { return playerHats; }
		set { playerHats = value; }
	}
	public List<PlayerRoupaClass> PlayerBodys {
		get { return playerBodys; }
		set { playerBodys = value; }
	}
	public List<PlayerRoupaClass> PlayerFaces {
		get { return playerFaces; }
		set { playerFaces = value; }
	}
	public List<PlayerRoupaClass> PlayerTails {
		get { return playerTails; }
		set { playerTails = value; }
	}
	
	public bool DailyAvailable {
		get { return dailyAvailable; }
		set { dailyAvailable = value; }
	}
	public bool DebugMode {
		get { return debugMode; }
		set { debugMode = value; }
	}
	public int QuestAdCount {
		get { return questAdCount; }
		set { questAdCount = value; }
	}
	
	
	public DateTime CatGoldTime {
		get { return catGoldTime; }
		set { catGoldTime = value; }
	}

	private void Awake() {
		Instance 		= this;
		// Finds the SceneryBG object by name. AddCatHelper and the F2 key rely on its
		// SceneDisplayControl for cat positions and display.
		sceneDisplay	= GameObject.Find("SceneryBG").GetComponent<SceneDisplayControl>();
// PACKS
		playerPacks.Add(1);
		playerPacks.Add(2);
		playerPacks.Add(3);
		playerPacks.Add(4);
		playerPacks.Add(5);
		playerPacks.Add(6);
		playerPacks.Add(7);
		playerPacks.Add(8);
		playerPacks.Add(99);
		playerCards		= new Dictionary<int,int>();
		playerActiveCats= new Dictionary<int, PlayerCat>();
		playerBusyCats	= new List<int>();
		playerAllCats	= new List<PlayerCat>();
		playerQuests 	= new Dictionary<int, BuscasVar>();
		playerHats		= new List<PlayerRoupaClass>();
		playerBodys		= new List<PlayerRoupaClass>();
		playerFaces		= new List<PlayerRoupaClass>();
		playerTails		= new List<PlayerRoupaClass>();
		saveData = SaveData.LoadPlayer();
		LoadPlayerData(saveData);
		// An empty scene list gets scene 0, so at least one scene is always unlocked.
		if (playerScenes.Count == 0) {
			playerScenes.Add(0);
		}
		// With no cats owned, the tutorial opens. The version check then waits until
		// CloseCatMessage, which runs the same check after the first cat panel.
		if (playerAllCats.Count == 0) {
			tutorialMenu.SetActive(true);
		}
		else {
			newVersion = RemoteSettings.GetString("Version", currentVersion);
			if (currentVersion != newVersion) {
				SendTextMessage.SystemMessage(LocalizationManager.GetTranslation("SCR_VERSION").ToString(), 1);
			}
		}
		// Sets QuestsDictionary's static refresh flag once loading has finished.
		QuestsDictionary.updateQuestDictionary = true;
	}
// PROCESSAMENTO
	private void Update() {
		coinsText.text = playerCoins.ToString();
		rubyText.text = playerRuby.ToString();
		// Debug
		if(Application.isEditor) {
			if (Input.GetKeyDown(KeyCode.F1)) {
				AddCatHelper();
			}
			if (Input.GetKeyDown(KeyCode.F2)) {
				sceneDisplay.ShowCats();
			}
			if (Input.GetKeyDown(KeyCode.F4)) {
				playerCoins += 10000;
				playerBoosterGold += 1000;
			}
			
		}
			if (catMessage) {
				if ((Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began) || Input.GetMouseButtonDown(0)) {
					CloseCatMessage();
				}
			}
		
		// The next cat needs 5 * 2^n total quests when n cats are owned: 5 quests with 0 cats, 20
		// with 2 and 40 with 3. The check runs every frame, so a large total adds one cat per
		// frame until it falls below the doubled bar or AddCatHelper has none left.
		if (totalQuests >= 5f*Mathf.Pow(2, playerAllCats.Count)) {
			AddCatHelper();
		}
		else if (totalQuests >= 5 && playerAllCats.Count == 1) {		// 1 gatos e 5 quests realizadas forçado pq não deu bom
			// With exactly one cat the doubling rule would ask for 10 quests; this branch lets the
			// second cat arrive at 5.
			AddCatHelper();
		}
	}
	
// CARREGAR COM SAVE
	public void LoadPlayerData(PlayerSaveData data) {
		// Assigns each saved field directly, so the collections built in Awake are replaced by the
		// save's own objects.
		playerCoins 			= data.pCoins;
		playerRuby					= data.pRuby;
		playerCards				= data.pPlayerCards;
		playerAllCats 			= data.pPlayerAllCats;
		playerActiveCats 			= data.pPlayerActiveCats;
		playerBusyCats 			= data.pPlayerBusyCats;
		playerQuests			= data.pPlayerQuests;
		playerBooster			= data.pPlayerBooster;
		playerBoosterGold		= data.pPlayerBoosterGold;
		playerBoosterDiamond	= data.pPlayerBoosterDiamond;
		totalQuests				= data.pTotalQuests;
		playerActiveScene		= data.pActiveScene;
		playerScenes			= data.pPlayerScenes;
		playerPacks 			= data.pPlayerPacks;
		DebugMode 				= data.pDebugMode;
		questAdCount			= data.pAdCount;
		catGoldTime				= data.pCatGoldTime;
		playerHats				= data.pHats;
		playerBodys				= data.pBodys;
		playerFaces				= data.pFaces;
		playerTails				= data.pTails;
	}

	// ADD CAT HELPER
	public void AddCatHelper() {
		
		// Returns without adding once the player owns as many cats as the helper list holds, which
		// also makes Update's per-frame award a no-op.
		if (playerAllCats.Count >= CatHelperDictionary.catHelperList.Count) {
			return;
		}
		
// CHOOSE CAT ID
		var catIdTemp			=	UnityEngine.Random.Range(0,CatHelperDictionary.catHelperList.Count);

		var catTest				=	false;
		List<int> allCatsIds	=	new List<int>();
		foreach (PlayerCat cat in playerAllCats) {
			allCatsIds.Add(cat.catId);
		}
		// Redraws a random index until it matches no owned cat's id, so the new cat never repeats
		// an owned id.
		while(!catTest) {

			if (allCatsIds.Contains(catIdTemp)) {
				catIdTemp = UnityEngine.Random.Range(0,CatHelperDictionary.catHelperList.Count);
			} else {
				catTest = true;
			}
			
		}

		var catId				=	CatHelperDictionary.catHelperList[catIdTemp].catId;
		var catName				=	CatHelperDictionary.catHelperList[catIdTemp].catName;

// CHOOSE POS
		var catPosNum			= 	UnityEngine.Random.Range(0,sceneDisplay.ScenePos.Count);
		bool catPositionTest	= 	false;
		// Searches for a scene position that no active cat uses. When every position is already
		// taken, the loop is skipped and the first random position is kept, shared with another
		// cat.
		while(!catPositionTest && playerActiveCats.Count < sceneDisplay.ScenePos.Count) {
			var catUsedPos		= false;
			foreach (PlayerCat _cat in playerActiveCats.Values) {
				if (catPosNum == _cat.catPosId) {
					catUsedPos	= true;
				}
			}
			if (!catUsedPos) {
				catPositionTest = true;
			} else {
				catPosNum = UnityEngine.Random.Range(0,sceneDisplay.ScenePos.Count);
			}
		}

		// The new cat is placed on the active scene at the chosen position with every flag false
		// and every counter zero. It is added to the full list and to the active dictionary keyed
		// by cat id, then announced.
		PlayerCat teste = new PlayerCat(catId, PlayerActiveScene, catPosNum, catName, false, false, false, false, false, 0, 0, 0, 0);
		playerAllCats.Add(teste);
		playerActiveCats.Add(catId, teste);
		OpenCatMessage(catId, catName);
	}

	public void OpenCatMessage(int catId, string catName) {
		catMessage = true;
		messageMenu.SetActive(true);
		messageMenu.transform.Find("NewCatMessage").gameObject.SetActive(true);
		messageMenu.GetComponent<Image>().color = new Color32(22,89,186,255);
		Text text		= messageMenu.transform.Find("NewCatMessage").gameObject.transform.Find("CMText").GetComponent<Text>();
		text.text 		= catName+" "+LocalizationManager.GetTranslation("MSNMENU_NEWCAT").ToString();
		Image catImage		= messageMenu.transform.Find("NewCatMessage").transform.Find("CMCat").GetComponent<Image>();
		// Indexes the helper list by catId to get the sprite, then sets the static showCats flag
		// so the scene displays the new cat.
		catImage.sprite 	= CatHelperDictionary.catHelperList[catId].catSprite;
		SceneDisplayControl.showCats = true;
	}

	public void CloseCatMessage() {
		catMessage = false;
		messageMenu.SetActive(false);
		messageMenu.transform.Find("NewCatMessage").gameObject.SetActive(false);
		// Repeats Awake's RemoteSettings version check, so the update notice also follows every
		// new-cat panel, including the first one after the tutorial.
		newVersion = RemoteSettings.GetString("Version", currentVersion);
				if (currentVersion != newVersion) {
					SendTextMessage.SystemMessage(LocalizationManager.GetTranslation("SCR_VERSION").ToString(), 1);
				}
	}

		/// <summary>
		/// Saves whenever the app goes to the background, and again on quit.
		/// </summary>
		private void OnApplicationPause(bool pause) {
			if (pause) {
				SaveData.SavePlayer(this);
			}
    }
		void OnApplicationQuit () {
        SaveData.SavePlayer(this);
     }
	 private void HandleRemoteUpdate() {
	}
}
