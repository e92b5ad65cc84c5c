/*
 * Shows two kinds of pop-up on one shared messageMenu: a plain text message tinted by result type,
 * and a coin message showing an amount with a currency icon. Other code calls the static
 * SystemMessage or CoinsMessage, which only store the text and raise a static flag. This
 * instance's Update sees the flag, fills and shows the panel every frame, and hides it on the next
 * touch or left click. Start must run first, since it finds the child panels the open methods use.
 */
using UnityEngine;
using UnityEngine.UI;

public class SendTextMessage : MonoBehaviour {

    /// <summary>
    /// Shared by both message kinds, so a later call replaces the text of any message still on
    /// screen.
    /// </summary>
    private static string msgText = null;

    public GameObject messageMenu;
    public GameObject defMessage;
    private GameObject coinMessageMenu;
    private Text messageText;

    //0 = ERRO, 1 = SUCESSO
    private static int msgType;
    private static int msgCurrency;
    private static int msgCoinValue;
    public static bool messageActive;
    public static bool coinMessageActive;
    public static bool closeCoinMSG;

    public Text MessageText {get {return messageText;} set {messageText = value;}}
    public GameObject DefMessage {get {return defMessage;} set {defMessage = value;}}

    // Use this for initialization
    void Start () {
        defMessage = messageMenu.transform.Find("DefaultMessage").gameObject;
        messageText = defMessage.transform.Find("CMText").GetComponent<Text>();
        coinMessageMenu = messageMenu.transform.Find("CoinsMessage").gameObject;
        // Sets the green tint only when no message was queued before Start, so an early
        // SystemMessage keeps its type.
        if(!messageActive) msgType = 1;
    }
	
	// Update is called once per frame
	void Update () {
        if(messageActive) {
            OpenMessage();
            if((Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began) || Input.GetMouseButtonDown(0)) {
                CloseMessage();
            }
        }

        if(coinMessageActive) {
            OpenCoinMessage();
            if((Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began) || Input.GetMouseButtonDown(0)) {
                CloseCoinMessage();
            }
            // Lets other code close the coin message. It is only read while a coin message is
            // active, so a flag raised at another time stays set until the next coin message,
            // which it then closes at once.
            if(closeCoinMSG) {
                CloseCoinMessage();
                closeCoinMSG = false;
            }
        }
	}

    public static void SystemMessage(string msg, int type) {
        msgText = msg;
        messageActive = true;
        msgType = type;
    }

    public static void CoinsMessage(string msg, int value, int currency) {
        msgText = msg;
        coinMessageActive = true;
        msgCurrency = currency;
        msgCoinValue = value;
    }

    public void OpenCoinMessage () {
        messageMenu.SetActive(true);
        coinMessageMenu.SetActive(true);
        coinMessageMenu.transform.Find("CMText").GetComponent<Text>().text = msgText;
        coinMessageMenu.transform.Find("CMCoinValue").GetComponent<Text>().text = msgCoinValue.ToString();

        // 1 shows the coin icon, 2 the ruby icon and 3 the booster icon; any other value falls
        // back to the coin.
        switch(msgCurrency) {
                case 1:
                    coinMessageMenu.transform.Find("CMCoin").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/UI/Coin");
                break;
                case 2:
                    coinMessageMenu.transform.Find("CMCoin").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/UI/rubyIcon");
                break;
                case 3:
                    coinMessageMenu.transform.Find("CMCoin").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/UI/BoosterSprites/BoosterComum");
                break;
            default:
                    coinMessageMenu.transform.Find("CMCoin").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/UI/Coin");
            break;
        }
    }

    public void CloseCoinMessage() {
        // Hides the shared messageMenu too, which also hides a plain message shown at the same
        // time.
        messageMenu.SetActive(false);
        coinMessageMenu.SetActive(false);
        coinMessageActive = false;
    }

    public void OpenMessage () {
        messageMenu.SetActive(true);
        defMessage.SetActive(true);
        messageText.text = msgText;
        // Types other than 0 and 1 keep whatever color the panel had before.
        if(msgType == 0) {
            messageMenu.GetComponent<Image>().color = new Color32(229, 103, 107, 255);
        }
        if(msgType == 1) {
            messageMenu.GetComponent<Image>().color = new Color32(120, 200, 127, 255);
        }
    }

    public void CloseMessage() {
        messageActive = false;
        messageMenu.SetActive(false);
        defMessage.SetActive(false);
    }
}
