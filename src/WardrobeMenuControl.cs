/*
 * Runs a wardrobe screen that shows one cat from PlayerData.PlayerAllCats at a time with its worn
 * clothes. Below the cat is a paged 4 by 3 grid of the clothes the player owns in one category (1
 * hat, 2 body, 3 face, 4 tail; any other value falls back to hats). Start wires the category and
 * cat arrow buttons, then CatDisplay and ChangeRoupasContainer build the view.
 * ChangeRoupasContainer must run before UpdateRoupasView, because it sets the shared roupasList
 * and roupasPage. Clicking a grid item toggles it on the current cat through TrocarRoupa, which
 * writes the choice back into the player's cat data.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class WardrobeMenuControl : MonoBehaviour
{
	private PlayerData player;
	public GameObject roupasContainer, roupaItem, catObj, catSetaRight, catSetaLeft, containerSetaRight, containerSetaLeft;
	/// <summary>
	/// Any code can set this to ask for a rebuild; the next Update redraws the first cat and the
	/// hat list, then clears the flag.
	/// </summary>
	public static bool updateRoupas;
	public InputField inputCatName;
	public Text inputPlaceholder, nameInput;
	public Button hatButton, bodyButton, faceButton, tailButton;

	/// <summary>
	/// ChangeRoupasContainer rebuilds this and roupasList, UpdateRoupasView reads both, and the
	/// grid buttons keep items taken from roupasList.
	/// </summary>
	Pagination roupasPage;
	List<PlayerRoupaClass> roupasList;

	List<PlayerCat> playerCatList;
	PlayerCat currentCat;
	/// <summary>
	/// Index into player.PlayerAllCats of the cat on show; CatDisplay clamps and stores it, and
	/// TrocarRoupa writes clothing changes at that index.
	/// </summary>
	int currentCatI;
	SceneDisplayControl sceneDisplay;

	void Start()
	{
		// Needs scene objects named exactly "PlayerData" and "SceneryBG" to exist when Start runs.
		player = GameObject.Find("PlayerData").GetComponent<PlayerData>();
		sceneDisplay = GameObject.Find("SceneryBG").GetComponent<SceneDisplayControl>();

		playerCatList = new List<PlayerCat>();
		currentCatI = 0;

		hatButton.onClick.AddListener(()=>{
			ChangeRoupasContainer(1);
		});

		bodyButton.onClick.AddListener(()=>{
			ChangeRoupasContainer(2);
		});

		faceButton.onClick.AddListener(()=>{
			ChangeRoupasContainer(3);
		});

		tailButton.onClick.AddListener(()=>{
			ChangeRoupasContainer(4);
		});

		catSetaLeft.GetComponent<Button>().onClick.AddListener(()=>{CatSetaLeft();});
		catSetaRight.GetComponent<Button>().onClick.AddListener(()=>{CatSetaRight();});

		// The first view shows the first cat and the hat category, which is the default argument
		// 1.
		CatDisplay(0);
		ChangeRoupasContainer();
	}

	void Update()
	{
		if(updateRoupas){
			CatDisplay(0);
			ChangeRoupasContainer();
			updateRoupas = false;
		}
	}

	/// <summary>
	/// Clamps i into 0..Count-1 and hides any arrow that cannot move further. With 3 cats, i = -1
	/// becomes 0 with the left arrow hidden, and i = 5 becomes 2 with the right arrow hidden. At
	/// least one cat is required, because the upper clamp runs last and would otherwise set i to
	/// -1.
	/// </summary>
	public void CatDisplay(int i = 0){
		catSetaLeft.SetActive(true);
		catSetaRight.SetActive(true);

		if(i <= 0){
			i = 0;
			catSetaLeft.SetActive(false);
		}

		if(i+1 >= player.PlayerAllCats.Count) {
			i = player.PlayerAllCats.Count-1;
			catSetaRight.SetActive(false);
		}

		if(player.PlayerAllCats.Count == 1) {
			catSetaLeft.SetActive(false);
			catSetaRight.SetActive(false);
		}

		currentCatI = i;
		currentCat = player.PlayerAllCats[i];

		catObj.GetComponent<Image>().sprite = CatHelperDictionary.catHelperList[currentCat.catId].catSprite;

		// catObj needs children named Hat, Body, Face and Tail. Each is shown with its item's idle
		// sprite when the matching flag on the cat is set, or hidden with its sprite cleared.
		GameObject hatObj = catObj.transform.Find("Hat").gameObject;
		GameObject bodyObj = catObj.transform.Find("Body").gameObject;
		GameObject faceObj = catObj.transform.Find("Face").gameObject;
		GameObject tailObj = catObj.transform.Find("Tail").gameObject;

		inputCatName.Select();
		inputCatName.text = currentCat.catName;

		if(currentCat.cHat) {
			hatObj.GetComponent<Image>().sprite = RoupasDictionary.hatList[currentCat.cHatId].idleSprite;
			hatObj.SetActive(true);
		}
		else {
			hatObj.GetComponent<Image>().sprite = null;
			hatObj.SetActive(false);
		}

		if(currentCat.cBody) {
			bodyObj.GetComponent<Image>().sprite = RoupasDictionary.bodyList[currentCat.cBodyId].idleSprite;
			bodyObj.SetActive(true);
		}
		else {
			bodyObj.GetComponent<Image>().sprite = null;
			bodyObj.SetActive(false);
		}

		if(currentCat.cFace) {
			faceObj.GetComponent<Image>().sprite = RoupasDictionary.faceList[currentCat.cFaceId].idleSprite;
			faceObj.SetActive(true);
		}
		else {
			faceObj.GetComponent<Image>().sprite = null;
			faceObj.SetActive(false);
		}

		if(currentCat.cTail) {
			tailObj.GetComponent<Image>().sprite = RoupasDictionary.tailList[currentCat.cTailId].idleSprite;
			tailObj.SetActive(true);
		}
		else {
			tailObj.GetComponent<Image>().sprite = null;
			tailObj.SetActive(false);
		}
	}

	/// <summary>
	/// Copies the text of the Text field nameInput, not inputCatName, into the shown cat's name.
	/// </summary>
	public void ChangeName(){
		string catName = nameInput.text;
		currentCat.catName = catName;
	}

	/// <summary>
	/// Steps the index; CatDisplay clamps it back at either end, so extra clicks stay on the last
	/// cat.
	/// </summary>
	public void CatSetaRight(){
		currentCatI++;
		CatDisplay(currentCatI);
	}

	public void CatSetaLeft(){
		currentCatI--;
		CatDisplay(currentCatI);
	}

	/// <summary>
	/// Picks the player's owned list for the category and builds a Pagination of 12 per page over
	/// it, which fills the 4 by 3 grid. It then rebinds the page arrows to this category and draws
	/// the first view.
	/// </summary>
	public void ChangeRoupasContainer(int roupaCategory = 1){
		roupasList = new List<PlayerRoupaClass>();
		switch(roupaCategory){
			case 1:
			roupasList = player.PlayerHats;
			break;

			case 2:
			roupasList = player.PlayerBodys;
			break;

			case 3:
			roupasList = player.PlayerFaces;
			break;

			case 4:
			roupasList = player.PlayerTails;
			break;

			default:
			roupasList = player.PlayerHats;
			break;
		}

		roupasPage = new Pagination(containerSetaRight, containerSetaLeft, 12, roupasList.Count);
		roupasPage.PageChanged();

		// The old handlers are cleared first, so a category change or rebuild does not stack them.
		containerSetaLeft.GetComponent<Button>().onClick.RemoveAllListeners();
		containerSetaRight.GetComponent<Button>().onClick.RemoveAllListeners();

		// Listeners run in the order they were added, so the page moves before UpdateRoupasView
		// reads its bounds.
		containerSetaLeft.GetComponent<Button>().onClick.AddListener(()=>{roupasPage.ClickSetaLeft();});
		containerSetaRight.GetComponent<Button>().onClick.AddListener(()=>{roupasPage.ClickSetaRight();});

		containerSetaLeft.GetComponent<Button>().onClick.AddListener(()=>
			{ UpdateRoupasView(4,3,roupaCategory); });

		containerSetaRight.GetComponent<Button>().onClick.AddListener(()=>
			{ UpdateRoupasView(4,3,roupaCategory); });

		UpdateRoupasView(4,3,roupaCategory);
	}

	/// <summary>
	/// Clears the grid and creates one item for each entry on the current page, from InitalElement
	/// up to but not including FinalElement.
	/// </summary>
	public void UpdateRoupasView(int col = 4, int row = 3, int roupaCategory = 1){
		DestroyRoupas();

		Gallery gallery = new Gallery(col, row);

		// The container is split evenly into cells: 400 by 300 with 4 columns and 3 rows gives
		// cells of 100 by 100.
		float width = roupasContainer.GetComponent<RectTransform>().sizeDelta.x/col;
		float height = roupasContainer.GetComponent<RectTransform>().sizeDelta.y/row;
		float posX = 0, posY = 0;

		int initialElement = roupasPage.InitalElement;
		int finalElement = roupasPage.FinalElement;

		Dictionary<int,RoupinhaClass> currentRoupaDictionary = new Dictionary<int,RoupinhaClass>();
		switch(roupaCategory){
			case 1:
			currentRoupaDictionary = RoupasDictionary.hatList;
			break;

			case 2:
			currentRoupaDictionary = RoupasDictionary.bodyList;
			break;

			case 3:
			currentRoupaDictionary = RoupasDictionary.faceList;
			break;

			case 4:
			currentRoupaDictionary = RoupasDictionary.tailList;
			break;

			default:
			currentRoupaDictionary = RoupasDictionary.hatList;
			break;
		}

		for(int i = initialElement; i < finalElement; i++)
        {
            GameObject newRoupa = Instantiate(roupaItem, roupasContainer.transform);

            int roupaId = roupasList[i].roupaId;

        	newRoupa.transform.Find("Image").GetComponent<Image>().sprite = currentRoupaDictionary[roupaId].roupaShop.itemSprite;

            // The list index wraps to a slot on the page: with 12 slots, item 13 sits in slot 1,
            // the second cell.
            posX = gallery.GetPosX(i%(col*row), width);
            posY = gallery.GetPosY(i%(col*row), height);

            newRoupa.GetComponent<RectTransform>().anchoredPosition = new Vector2(posX, posY);

            // Copied into a local declared inside the loop so each button's closure keeps its own
            // item; the for variable i is shared by all iterations.
            PlayerRoupaClass roupa = roupasList[i];

            newRoupa.GetComponent<Button>().onClick.AddListener(()=>{
				TrocarRoupa(roupa);
            });
        }
	}

	/// <summary>
	/// Toggles the clicked item on the current cat. It picks the slot child and the idle sprite by
	/// category and stores the item id in the cat's data, then compares sprites to decide whether
	/// to take the item off or put it on.
	/// </summary>
	public void TrocarRoupa(PlayerRoupaClass roupa){
		GameObject currentObj;
		Sprite roupaSprite;
		int roupaCategory = roupa.roupaCategory;

		switch(roupaCategory){
			case 1:
			currentObj = catObj.transform.Find("Hat").gameObject;
			roupaSprite = RoupasDictionary.hatList[roupa.roupaId].idleSprite;
			// The id is stored even when the click ends up removing the item; only the flag set
			// below records whether it is worn.
			player.PlayerAllCats[currentCatI].cHatId = roupa.roupaId;
			break;

			case 2:
			currentObj = catObj.transform.Find("Body").gameObject;
			roupaSprite = RoupasDictionary.bodyList[roupa.roupaId].idleSprite;
			player.PlayerAllCats[currentCatI].cBodyId = roupa.roupaId;
			break;

			case 3:
			currentObj = catObj.transform.Find("Face").gameObject;
			roupaSprite = RoupasDictionary.faceList[roupa.roupaId].idleSprite;
			player.PlayerAllCats[currentCatI].cFaceId = roupa.roupaId;
			break;

			case 4:
			currentObj = catObj.transform.Find("Tail").gameObject;
			roupaSprite = RoupasDictionary.tailList[roupa.roupaId].idleSprite;
			player.PlayerAllCats[currentCatI].cTailId = roupa.roupaId;
			break;

			default:
			currentObj = catObj.transform.Find("Hat").gameObject;
			roupaSprite = RoupasDictionary.hatList[roupa.roupaId].idleSprite;
			player.PlayerAllCats[currentCatI].cHatId = roupa.roupaId;
			break;
		}

		// If the slot already shows this sprite, the item is being worn, so the click takes it off
		// and clears its flag; otherwise the item is put on and its flag set.
		if(currentObj.GetComponent<Image>().sprite == roupaSprite) {
			currentObj.SetActive(false);
			currentObj.GetComponent<Image>().sprite = null;
			switch(roupaCategory){
				case 1:
				player.PlayerAllCats[currentCatI].cHat = false;
				break;

				case 2:
				player.PlayerAllCats[currentCatI].cBody = false;
				break;

				case 3:
				player.PlayerAllCats[currentCatI].cFace = false;
				break;

				case 4:
				player.PlayerAllCats[currentCatI].cTail = false;
				break;

				default:
				player.PlayerAllCats[currentCatI].cHat = false;
				break;
			}
		}
		else {
			currentObj.SetActive(true);
			currentObj.GetComponent<Image>().sprite = roupaSprite;
			switch(roupaCategory){
				case 1:
				player.PlayerAllCats[currentCatI].cHat = true;
				break;

				case 2:
				player.PlayerAllCats[currentCatI].cBody = true;
				break;

				case 3:
				player.PlayerAllCats[currentCatI].cFace = true;
				break;

				case 4:
				player.PlayerAllCats[currentCatI].cTail = true;
				break;

				default:
				player.PlayerAllCats[currentCatI].cHat = true;
				break;
			}
		}

		sceneDisplay.ShowCats();
	}

    /// <summary>
    /// Removes every active object tagged "WDitem", so the roupaItem prefab must carry that tag.
    /// Destroy takes effect at the end of the frame, after the new items are created.
    /// </summary>
    public void DestroyRoupas(){
        GameObject[] roupas = GameObject.FindGameObjectsWithTag("WDitem");
        foreach(GameObject obj in roupas){
            Destroy(obj);
        }
    }
}
