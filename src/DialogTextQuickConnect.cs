/*
 * Each trigger entry flips dialogId between 0 and 1 and rebinds dialogLocalize to the key
 * "NPC_<npcId>_DIALOG_<dialogId>".
 */
using UnityEngine;
using UnityEngine.UI;
using TinyLocalization;

public class DialogTextQuickConnect : MonoBehaviour
{
    public int dialogId = 0;
    public Localize dialogLocalize;

	[Header("NPC Settings")]
    public int npcId = 1;

    void OnTriggerEnter2D (Collider2D other) {
        // Any nonzero value becomes 0; starting at 0, the first entry uses "NPC_1_DIALOG_1".
        if(dialogId == 0)
            dialogId = 1;
        else
            dialogId = 0;

        dialogLocalize.QuickConnect("NPC_"+npcId+"_DIALOG_"+dialogId);
    }
}
