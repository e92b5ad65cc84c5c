/*
 * Drives the options screen. It restores the music, notification and language choices from
 * PlayerPrefs at start, and writes them back whenever the player changes them. It also handles
 * Google Play Games sign-in, sign-out and achievements, and redeems typed codes against a web
 * server. A redeemed code adds rubies or coins to the PlayerData singleton, shows a reward panel
 * that Update closes on the next tap or click, and saves the player. The serverWorking flag stays
 * set for the whole request coroutine, so only one redemption runs at a time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
using TinyLocalization;
using System;
using System.Text.RegularExpressions;

public class OptionsMenu : MonoBehaviour {
	/// <summary>
	/// Assigned in Awake, so other scripts can reach this menu without a reference; a second
	/// OptionsMenu that wakes later would replace it.
	/// </summary>
	public static OptionsMenu Instance { get; set; }
// CONFIG
	public AudioSource musicSource;
	public Toggle musicToggle;
	public Toggle notifToggle;
	// GPLAY
	public GameObject gPlayError;
	// PASSWORD
	public GameObject passwordMenu;
	public GameObject messageMenu;
	public bool passwordMenuActive;
	public Text codeInput;
	/// <summary>
	/// True while GetServerData runs; CheckPassword refuses to start another request until the
	/// coroutine clears it at its end.
	/// </summary>
	bool serverWorking;
	/// <summary>
	/// True while the reward panel is shown; Update polls it so the next tap or click closes the
	/// panel.
	/// </summary>
	bool coinsMessage;
// IDIOMA
	public GameObject idiomaMenu;
	public GameObject idiomaFlag;


    private void Awake() {
        Instance = this;
    }

	// Use this for initialization
	void Start () {
		// With no saved key, the toggle and volume keep their scene values. A saved 1 means music
		// on at full volume, and any other value mutes it.
		if(PlayerPrefs.HasKey("MusicVolume")) {
			if (PlayerPrefs.GetInt("MusicVolume") == 1) {
				musicToggle.isOn 		= true;
				musicSource.volume 	= 1;
			} else {
				musicToggle.isOn 		= false;
				musicSource.volume 	= 0;
			}
		} 
		if (PlayerPrefs.HasKey("Notifications")) {
			if (PlayerPrefs.GetInt("Notifications") == 1) {
				notifToggle.isOn 	= true;
			} else {
				notifToggle.isOn 	= false;
			}
		}
		// LANGUAGE
		if(PlayerPrefs.HasKey("Language")) {
			// Reuses the close handler, so the stored code also goes through the language switch,
			// the flag update and the card list rebuild.
			CloseIdiomaMenu(PlayerPrefs.GetString("Language"));
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (coinsMessage) {
			if ((Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began) || Input.GetMouseButtonDown(0)) {
                CloseCoinMessage();
			}
		}
	}

		/// <summary>
		/// Stores 1 or 0 so Start can restore the choice on the next launch, and applies it at once
		/// by setting the volume to full or silent.
		/// </summary>
		public void OnMusicValueChange() {
			if(musicToggle.isOn) {
				PlayerPrefs.SetInt("MusicVolume", 1);
				musicSource.volume = 1;
			} else {
				PlayerPrefs.SetInt("MusicVolume", 0);
				musicSource.volume = 0;
			}
		}

		public void OnNotificationsChanged() {
			if(notifToggle.isOn) {
				PlayerPrefs.SetInt("Notifications", 1);
			} else {
				PlayerPrefs.SetInt("Notifications", 0);
			}
		}
		
		public void ShowAchievements() {
				Social.ShowAchievementsUI();
		}

		public void GPEntrar() {
			// Only a failed sign-in shows the error panel; success changes no UI here.
			Social.localUser.Authenticate((bool success) =>
        {
            if(!success) {
                gPlayError.SetActive(true);
            }
        }
    );
		}

		public void LoginAgain() {
			gPlayError.SetActive(false);
			// The coroutine is started by name, so this string must match the method name. The
			// one-second wait delays the retry until after the panel hides.
			StartCoroutine("WaitLogin");
		}

		IEnumerator WaitLogin() {
			yield return new WaitForSeconds(1f);
			GPEntrar();
		}

		public void GPErrorClose() {
			gPlayError.SetActive(false);
		}

		public void GPSair() {
			// Sign-out and its message are skipped when no user is authenticated.
			if (Social.localUser.authenticated) {
				SendTextMessage.SystemMessage(LocalizationManager.GetTranslation("SCR_GPLAYOFF").ToString(), 1);
				GooglePlayGames.PlayGamesPlatform.Instance.SignOut();
			}
		}

		/// PASSWORD
		public void OpenPasswordMenu() {
			passwordMenuActive = true;
			passwordMenu.SetActive(true);
		}

		public void ClosePasswordMenu() {
			passwordMenuActive = false;
			passwordMenu.SetActive(false);
		}

		public void CheckPassword () {
			// Ignores taps while a request is in flight, so repeated clicks cannot start
			// overlapping redemptions.
			if (serverWorking) {return;}
			Debug.Log("Clicou");
			StartCoroutine("GetServerData");
		}

		IEnumerator GetServerData() {
			serverWorking = true;
			string code	= codeInput.text;
			// The code is escaped so characters such as spaces or ampersands reach the server
			// inside the query value; a null text is sent as an empty value.
			string url = "http://www.game-server.example/home/gitgud?code="+Uri.EscapeDataString(code ?? "");
			WWW www = new WWW(url);
			yield return www;

			if (www.error == null) {
				string serverResult = www.text;			

				// Only the exact body "true" counts as valid. Anything else, including an empty
				// body, takes the invalid-code branch.
				if(serverResult == "true") {

					Debug.Log("Código válido");
					// IsMatch finds the marker anywhere in the code, so "XRBY50-1" and "RBY50-1"
					// both grant 50 rubies. The first matching branch wins and the later ones are
					// skipped.
					if(Regex.IsMatch(code, "RBY50-")) { 	///RUBY 50 
						Debug.Log("50 Ruby");
						PlayerData.Instance.PlayerRuby += 50;
						OpenCoinMessage(2, 50);
					}
					else if(Regex.IsMatch(code, "RBY200-")) { 	///RUBY 200 
						Debug.Log("200 Ruby");
						PlayerData.Instance.PlayerRuby += 200;
						OpenCoinMessage(2, 200);
					}
					else if(Regex.IsMatch(code, "RBY500-")) { 	///RUBY 500 
						Debug.Log("500 Ruby");
						PlayerData.Instance.PlayerRuby += 500;
						OpenCoinMessage(2, 500);
					}
					else if(Regex.IsMatch(code, "CN500-")) { 	///COIN 500 
						Debug.Log("500 moedas");
						PlayerData.Instance.PlayerCoins += 500;
						OpenCoinMessage(1, 500);
					}
					else if(Regex.IsMatch(code, "CN1000-")) { 	///COIN 1000
						Debug.Log("1000 moedas");
						PlayerData.Instance.PlayerCoins += 1000;
						OpenCoinMessage(1, 1000);
					}
					
					else {
						// A code the server accepts that carries none of the reward markers grants
						// nothing, but the menu still closes below.
						Debug.Log("Nada acontece feijoada");
					}

					ClosePasswordMenu();
				}
				else {
					Debug.Log(LocalizationManager.GetTranslation("SCR_INVALIDCODE").ToString());
					SendTextMessage.SystemMessage(LocalizationManager.GetTranslation("SCR_INVALIDCODE").ToString(), 0);
					ClosePasswordMenu();
				}
			}
			else {
				Debug.Log("ERROR: " + www.error);
				SendTextMessage.SystemMessage(LocalizationManager.GetTranslation("SCR_SERVEROFF").ToString(), 0);
				ClosePasswordMenu();
			}
			
			// These checks run after every outcome, including server errors, and set the debug
			// flag on PlayerData before the save below.
			if(Regex.IsMatch(code, "Debug12On")) { 	///Debug ON 
						PlayerData.Instance.DebugMode = true;
			}
			else if(Regex.IsMatch(code, "Debug12Off")) { 	///Debug OFF 
						PlayerData.Instance.DebugMode = false;
			}

			// Saves whatever changed above, then clears the busy flag so the next CheckPassword
			// can start a request.
			SaveData.SavePlayer(PlayerData.Instance);
			serverWorking = false;
		}

		/// <summary>
		/// Currency 2 shows the ruby icon and any other value shows the coin icon. The panel parts
		/// are found by the child names CoinsMessage, CMCoin and CMCoinValue, so renaming them in
		/// the scene breaks these lookups.
		/// </summary>
		public void OpenCoinMessage(int currency, int value) {
			coinsMessage = true;
			messageMenu.SetActive(true);
			messageMenu.transform.Find("CoinsMessage").gameObject.SetActive(true);
			messageMenu.GetComponent<Image>().color = new Color32(172,253,164,255);
			Image coinMessage		= messageMenu.transform.Find("CoinsMessage").gameObject.transform.Find("CMCoin").GetComponent<Image>();
			if(currency == 2) {
				coinMessage.sprite 	= Resources.Load<Sprite>("Sprites/UI/rubyIcon");
			} else {
				coinMessage.sprite 	= Resources.Load<Sprite>("Sprites/UI/Coin");
			}
			Text CMCoinValue	= messageMenu.transform.Find("CoinsMessage").gameObject.transform.Find("CMCoinValue").GetComponent<Text>();
			CMCoinValue.text 		= value.ToString();
		}

	/// IDIOMA
		public void OpenIdiomaMenu() {
			idiomaMenu.SetActive(true);
		}

		public void CloseIdiomaMenu(string lCode) {
			idiomaMenu.SetActive(false);
			LocalizationManager.ChangeLanguage(lCode);
			// Switches on the language the manager reports after the change, not on lCode. Any
			// code other than pt or en is saved as pt and shown with the Brazil flag.
			switch (LocalizationManager.CurrentLanguage.code) {
			case "pt":
				PlayerPrefs.SetString("Language", "pt");
				idiomaFlag.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Flag/Brazil");
				break;
			case "en":
				PlayerPrefs.SetString("Language", "en");
				idiomaFlag.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Flag/US");
				break;
			default:
				PlayerPrefs.SetString("Language", "pt");
				idiomaFlag.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Flag/Brazil");
				break;
			}
			// Rebuilds the card list after every language change, including the one Start
			// triggers.
			CardsDictionary.Instance.CreateCardList();
		}

		/// <summary>
		/// Hides the coin child along with the panel, so the next OpenCoinMessage starts from a
		/// hidden state.
		/// </summary>
		public void CloseCoinMessage() {
			coinsMessage = false;
			messageMenu.SetActive(false);
			messageMenu.transform.Find("CoinsMessage").gameObject.SetActive(false);
		}
}
