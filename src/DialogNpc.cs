/*
 * When a collider enters the trigger, reads the Ghost component from it and shows this NPC's
 * translated line, with the "ghostName" string parameter filled in from that ghost's name.
 */
using UnityEngine;
using UnityEngine.UI;
using TinyLocalization;

public class DialogNpc : MonoBehaviour
{
	[Header("Dialog Settings")]
    public GameObject dialog;
    public Text dialogText;

	[Header("NPC Settings")]
    public int npcId = 1;
    public int dialogId = 1;

    void OnTriggerEnter2D (Collider2D other) {
		Ghost currentGhost = other.GetComponent<Ghost>();

        ShowDialog(currentGhost.ghostName);
    }

    void ShowDialog(string ghostName){
		string text = (string)LocalizationManager.GetTranslation("NPC_" + npcId + "_DIALOG_" + dialogId);
		// Only the "ghostName" parameter is substituted; for npcId 1 and dialogId 1 the key read
		// above is "NPC_1_DIALOG_1".
		text = StringParameter.ReplaceByStringParameters(text, new StringParameter("ghostName", ghostName));

		dialogText.text = text;

		dialog.SetActive(true);
	}
}
