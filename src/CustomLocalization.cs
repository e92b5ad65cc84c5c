/*
 * When any collider enters the 2D trigger, looks up the translation keyed
 * "NPC_<npcId>_DIALOG_<dialogId>" (npcId 1 and dialogId 0 give "NPC_1_DIALOG_0"), writes it into
 * dialogText and shows the dialog object.
 */
using UnityEngine;
using UnityEngine.UI;
using TinyLocalization;

public class CustomLocalization : MonoBehaviour
{
    public int dialogId = 0;

	[Header("Dialog Settings")]
    public GameObject dialog;
    public Text dialogText;

	[Header("NPC Settings")]
    public int npcId = 1;

    void OnTriggerEnter2D (Collider2D other) {
        ShowDialog();
    }

    void ShowDialog(){
		dialogText.text = (string)LocalizationManager.GetTranslation("NPC_" + npcId + "_DIALOG_" + dialogId);

		dialog.SetActive(true);
	}
}
