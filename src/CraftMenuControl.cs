/*
 * Runs the card-forging screen: OpenSelectCard gathers every card the player holds more than one
 * copy of, pages them six at a time, and ShowCards lays each page out. Tapping a card calls
 * SelectCard, which shows it and binds the forge button to ForjarCarta. ForjarCarta spends one
 * copy and rolls a currency and amount into shared fields. OpenMessage later credits that stored
 * reward, and Update closes the message on the next tap or click.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using DG.Tweening;
using TinyLocalization;
using Assets.SimpleAndroidNotifications;
using Assets.SimpleAndroidNotifications.Data;
using Random = UnityEngine.Random;

public class CraftMenuControl : MonoBehaviour {

	public GameObject cardPrefab;
	public GameObject setaRight;
	public GameObject setaLeft;
	public GameObject cardSelect;
	public GameObject cardContainer;
	public Button forjarButton;
	public GameObject messageMenu;

	/// <summary>
	/// While true, Update closes the reward message on the next touch start or left mouse press;
	/// OpenMessage sets it and CloseMessage clears it.
	/// </summary>
	public bool coinsMessage;
	public GameObject cardWhiteSelect;

	private Pagination pageCards;
	private bool selectMenuActive;
	List<int> repeatedCardsList = new List<int>();

	private Animator craftAnim;

	private int reward;
	/// <summary>
	/// Set by ForjarCarta and read by OpenMessage: 2 shows a ruby icon and credits rubies, any
	/// other value credits coins.
	/// </summary>
	private int currency = 1;

	private void Start() {
		craftAnim = GetComponent<Animator>();
	}

	private void Update() {
		if (coinsMessage == true) {
			if ((Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began)) {
				
				CloseMessage();

			}else if (Input.GetMouseButtonDown(0)) {

				CloseMessage();
			}
			
		}
	}

	public void OpenSelectCard() {

		// Rebuilt on every open so cards that are no longer duplicates drop out of the list.
		repeatedCardsList = new List<int>();

		foreach (int cardId in PlayerData.Instance.PlayerCards.Keys) {
			if (PlayerData.Instance.PlayerCards[cardId] > 1) {
				repeatedCardsList.Add(cardId);
			}
		}

		if (repeatedCardsList.Count < 1) {
			return;
		}

		repeatedCardsList.Sort();

		cardSelect.SetActive(true);
		selectMenuActive = true;

		// Six cards per page, matching the three by two grid used in ShowCards.
		pageCards = new Pagination(setaRight, setaLeft, 6, repeatedCardsList.Count);
		pageCards.PageChanged();

		// Clearing first keeps repeated opens from stacking extra page and redraw handlers on the
		// arrow buttons.
		setaRight.GetComponent<Button>().onClick.RemoveAllListeners();
		setaLeft.GetComponent<Button>().onClick.RemoveAllListeners();

		setaRight.GetComponent<Button>().onClick.AddListener(delegate {
			pageCards.ClickSetaRight();
		});

		setaLeft.GetComponent<Button>().onClick.AddListener(delegate {
			pageCards.ClickSetaLeft();
		});

		// Added after the paging handlers, so on a click the page moves before ShowCards redraws
		// it.
		setaRight.GetComponent<Button>().onClick.AddListener(delegate {
			ShowCards();
		});
		setaLeft.GetComponent<Button>().onClick.AddListener(delegate {
			ShowCards();
		});

		ShowCards();
	}

	public void ShowCards() {

		ClearCards();

		if (repeatedCardsList.Count < 1) {
			return;
		}

		int cardLine = 3;
		int cardCollumn = 2;

		var pageGallery = new Gallery(cardLine, cardCollumn);

		var posDivX = cardContainer.GetComponent<RectTransform>().sizeDelta.x / cardLine;
		var posDivY = cardContainer.GetComponent<RectTransform>().sizeDelta.y / cardCollumn;

		float posX = 0;
		float posY = 0;

		for (int i = pageCards.InitalElement; i < pageCards.FinalElement; i++) {

			GameObject newCard = Instantiate(cardPrefab, cardContainer.transform);
			int cardId = repeatedCardsList[i];
			CardPrefab.Instance.CreateCard(newCard, cardId, true, true);

			// The index modulo 6 gives the slot within the page; for example, i = 7 on page two
			// lands in slot 1.
			posX = pageGallery.GetPosX(i % (cardLine * cardCollumn), posDivX);
			posY = pageGallery.GetPosY(i % (cardLine * cardCollumn), posDivY);

			newCard.GetComponent<RectTransform>().anchoredPosition = new Vector2(posX, posY);

			// Botão para escolher a carta
			newCard.GetComponent<Button>().onClick.AddListener(delegate {

				// cardId is declared inside the loop, so each button captures its own card rather
				// than the last one.
				SelectCard(cardId);

			});

		}

	}

	public void SelectCard(int id) {

		cardSelect.SetActive(false);
		selectMenuActive = false;

		CardPrefab.Instance.CreateCard(cardWhiteSelect, id, false, false);

		forjarButton.onClick.RemoveAllListeners();

		forjarButton.onClick.AddListener(delegate {

			ForjarCarta(id);

		});

	}

	public void ForjarCarta(int cardID) {

		craftAnim.SetBool("craftCard", true);

		// Spends one duplicate copy; cards picked from the selection list had at least two, so one
		// copy remains.
		PlayerData.Instance.PlayerCards[cardID]--;

		// Caso a carta seja lendária, a moeda é ruby!
		if (CardsDictionary.cardsList[cardID].cardRarity == 5) {
			currency = 2;
			reward = 50;
		} else {

			// Probablidade da moeda
			float rngCurrency = UnityEngine.Random.Range(0f, 100f);
			float rngReward = UnityEngine.Random.Range(0f, 100f);

			// Thresholds are cumulative on a 0 to 100 roll; a roll of 6.2 fails 0.5 and 3 but
			// passes 8, giving 50.
			if (rngReward <= 0.5f)
			{
				reward = 100;           // 0,5 % de chance de ganhar 100 coins
			}else if (rngReward <= 3f)
			{
				reward = 70;					// 2,5 % de chance de ganhar 70 coins
			}
			else if (rngReward <= 8f)
			{
				reward = 50;					// 5 % de chance de ganhar 50 coins
			}
			else if (rngReward <= 12f)
			{
				reward = 30;					// 4 % de chance de ganhar 30 coins 
			}
			else if (rngReward <= 20f)
			{
				reward = 20;					// 8 % de chance de ganhar 20 coins 
			}
			else
			{
				reward = 10;					// 80 % de chance de ganhar 10 coins
			}

			// An independent roll that, when it hits, discards the coin amount and pays 20 rubies
			// instead.
			if (rngCurrency <= 0.5f) {
				currency = 2;
				reward = 20;			// 0.5 % de chance de 20 rubis
			} else {
				currency = 1;
			}

		}

		forjarButton.onClick.RemoveAllListeners();		// Remove as ações do botão de forjar

	}

	public void OpenMessage() {

		coinsMessage = true;

		messageMenu.SetActive(true);
		messageMenu.transform.Find("CoinsMessage").gameObject.SetActive(true);

        Color white = new Color32(172, 253, 164, 255);	// verde claro

		messageMenu.GetComponent<Image>().color = white;

		Image currencyImage = messageMenu.transform.Find("CoinsMessage").gameObject.transform.Find("CMCoin").GetComponent<Image>();

		// The reward is credited here, not in ForjarCarta, so it reaches the player only when this
		// message opens.
		if (currency == 2) {
			currencyImage.sprite = Resources.Load<Sprite>("Sprites/UI/rubyIcon");

			PlayerData.Instance.PlayerRuby += reward;

		} else {
			currencyImage.sprite = Resources.Load<Sprite>("Sprites/UI/Coin");

			PlayerData.Instance.PlayerCoins += reward;

		}
		
		Text text = messageMenu.transform.Find("CoinsMessage").gameObject.transform.Find("CMCoinValue").GetComponent<Text>();
		text.text = reward.ToString();

	}

	public void CloseMessage() {

		cardWhiteSelect.transform.Find("CardFrame").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/CardWhite");

		
		coinsMessage = false;

		craftAnim.SetBool("craftCard", false);
		messageMenu.SetActive(false);
		messageMenu.transform.Find("CoinsMessage").gameObject.SetActive(false);

	}

	public void ClearCards() {
		GameObject[] arrayCards = GameObject.FindGameObjectsWithTag("CraftCardPrefab");

		foreach (GameObject card in arrayCards)
			Destroy(card);
	}

}
