/*
 * Pays 50 coins after the player watches a rewarded ad started from the gold cat. ShowAd tags
 * AdHandler's source as "gold", and Update pays out when AdHandler reports a reward with that
 * source.
 */
using UnityEngine;
using UnityEngine.UI;

public class CatGold : MonoBehaviour {

    private PlayerData player;
    public static CatGold Instance { get; set; }

    public System.TimeSpan timePassed;
    public bool goldCatActive;
    public System.DateTime currentTime;

    private void Awake() {
        Instance = this;
    }

    void Start () {
        player = PlayerData.Instance;
	}
	
	void Update () {
		// Clearing AdHandler.reward in PlayerReward stops this from paying again on the next
		// frame.
		if (AdHandler.Instance.reward&&AdHandler.Instance.rSource=="gold") {
            PlayerReward();
        }
    }

    public void CreateGoldCat () {
        SceneDisplayControl.Instance.DisplayOneCat(0,false,true);
    }

    public void ShowAd (GameObject catPrefab) {
        // The ad is shown only if loaded. Either way the cat time is recorded from UnbiasedTime
        // and the cat object is destroyed.
        if (AdHandler.Instance.rewardBasedVideo.IsLoaded()) {
            AdHandler.Instance.rSource = "gold";
            AdHandler.Instance.rewardBasedVideo.Show();
        }

        PlayerData.Instance.CatGoldTime = UnbiasedTime.Instance.Now();
        goldCatActive = false;
        Destroy(catPrefab);
    }

    public void PlayerReward () {
        AdHandler.Instance.reward = false;
        player.PlayerCoins += 50;
        SendTextMessage.CoinsMessage(TinyLocalization.LocalizationManager.GetTranslation("MSGMENU_COINDESC").ToString(), 50, 1);
    }
}
