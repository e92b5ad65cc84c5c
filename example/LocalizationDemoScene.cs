/*
 * Builds the LocalizationDemo scene: a localized hero label with an empty heroName parameter and a
 * ChangeHeroName component, and two ChangeLanguage objects with ids 0 and 1. It also adds a ghost
 * with a collider and three NPCs, each with an image, a collider and a Dialog panel holding a
 * DialogText.
 */
using UnityEngine;
using UnityEngine.UI;
using TinyLocalization;
using static Ui;

/// <summary>
/// The LocalizationDemo scene of the translation scripts: a hero label, the language buttons, a
/// ghost that walks past three NPCs, and their dialogs.
/// </summary>
static class LocalizationDemoScene {
    public static void Build(Host host) {
        Text("Hero", null).Localized("HERO_NAME", new StringParameter("heroName", "")).gameObject.Add<ChangeHeroName>();

        for (int id = 0; id < 2; id++) Obj("ChangeLanguage(" + id + ")").Add<ChangeLanguage>().languageId = id;

        Obj("Ghost").Add<Ghost>().gameObject.Add<Collider2D>();

        CustomLocalization custom = Npc("NpcCustom").Add<CustomLocalization>();
        custom.dialog = Dialog(custom.gameObject, false, out custom.dialogText);

        DialogNpc npc = Npc("NpcDialog").Add<DialogNpc>();
        npc.dialog = Dialog(npc.gameObject, false, out npc.dialogText);

        DialogTextQuickConnect quick = Npc("NpcQuickConnect").Add<DialogTextQuickConnect>();
        // Only this NPC's dialog is built with true. Its text is localized with key NPC_1_DIALOG_0
        // and a fixed ghostName parameter, while the other two NPCs keep their dialog and text in
        // fields.
        Dialog(quick.gameObject, true, out Text quickText);
        quick.dialogLocalize = quickText.Localized("NPC_1_DIALOG_0", new StringParameter("ghostName", "Franky"));
    }

    static GameObject Npc(string name) {
        GameObject npc = Obj(name);
        npc.Add<Image>();
        npc.Add<Collider2D>();
        return npc;
    }

    static GameObject Dialog(GameObject npc, bool active, out Text text) {
        GameObject dialog = Image("Dialog", npc, active).gameObject;
        text = Text("DialogText", dialog);
        return dialog;
    }
}
