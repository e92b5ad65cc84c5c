/*
 * Checks the LocalizationDemo scene: keyed texts shown in Portuguese at start and in English after
 * a switch, string parameters filled into a text, QuickConnect moving a Localize to another key,
 * NPC dialogs opened when the ghost enters their triggers, and the range of the ghost's patrol.
 */
using TinyLocalization;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LocalizationDemoTests {
    [Fact]
    public void ALocalizeShowsItsKeyAndFollowsTheLanguage() {
        using (Play play = new Play("LocalizationDemo")) {
            Assert.Equal("Herói: Max", play.Text("Hero"));
            play.Run("click ChangeLanguage(1)");
            Assert.Equal("en", LocalizationManager.CurrentLanguage.code);
            Assert.Equal("Hero: Max", play.Text("Hero"));
            Assert.Equal("Hello, traveller! Welcome to the village.", play.Text("NpcQuickConnect/Dialog/DialogText"));

            // Clicking with languageId 2 leaves the language at en, and setting the id back to 0
            // restores the Portuguese text.
            play.Find("ChangeLanguage(0)").GetComponent<ChangeLanguage>().languageId = 2;
            play.Run("click ChangeLanguage(0)");
            Assert.Equal("en", LocalizationManager.CurrentLanguage.code);
            play.Find("ChangeLanguage(0)").GetComponent<ChangeLanguage>().languageId = 0;
            play.Run("click ChangeLanguage(0)");
            Assert.Equal("Herói: Max", play.Text("Hero"));
        }
    }

    [Fact]
    public void StringParametersFillTheTextAndUnknownNamesChangeNothing() {
        using (Play play = new Play("LocalizationDemo")) {
            GameObject hero = play.Find("Hero");
            hero.GetComponent<ChangeHeroName>().heroName = "Ana";
            // One frame must pass before the new hero name shows in the text.
            play.host.Frame();
            Assert.Equal("Herói: Ana", play.Text("Hero"));

            // A parameter name the text does not use changes neither the text nor the stored
            // parameters, so GetStringParameter gives null.
            hero.GetComponent<Localize>().SetStringParameter("villain", "Zed");
            Assert.Equal("Herói: Ana", play.Text("Hero"));
            Assert.Null(hero.GetComponent<Localize>().GetStringParameter("villain"));
        }
    }

    [Fact]
    public void QuickConnectMovesToAnotherKeyOfTheSameType() {
        using (Play play = new Play("LocalizationDemo")) {
            Localize dialog = play.Find("NpcQuickConnect/Dialog/DialogText").GetComponent<Localize>();
            string uid = dialog.KeyUId;
            // An unknown key leaves KeyUId as it was; a known one takes that key's UId and its
            // Portuguese text.
            dialog.QuickConnect("NO_SUCH_KEY");
            Assert.Equal(uid, dialog.KeyUId);

            dialog.QuickConnect("SCR_GANHOU");
            Assert.Equal("Você ganhou!", play.Text("NpcQuickConnect/Dialog/DialogText"));
            Assert.Equal(LocalizationManager.GetLocalizationKey("SCR_GANHOU").UId, dialog.KeyUId);

            // A Localize added at runtime to Hero is not valid for its target field, and
            // QuickConnect leaves its KeyUId empty.
            Localize unconnected = play.Find("Hero").AddComponent<Localize>();
            unconnected.QuickConnect("SCR_GANHOU");
            Assert.Equal("", unconnected.KeyUId);
            Assert.False(unconnected.IsValidTargetField());
            Assert.True(dialog.IsValidTargetField());
        }
    }

    [Fact]
    public void EachNpcSpeaksWhenTheGhostEntersItsTrigger() {
        using (Play play = new Play("LocalizationDemo")) {
            Assert.Null(play.Find("NpcCustom/Dialog"));
            play.Run("enter NpcCustom Ghost");
            Assert.Equal("Olá, viajante! Bem-vindo à vila.", play.Text("NpcCustom/Dialog/DialogText"));

            play.Run("enter NpcDialog Ghost");
            Assert.Equal("Cuidado, o fantasma Franky ronda por aqui!", play.Text("NpcDialog/Dialog/DialogText"));

            // Each entry of the ghost into NpcQuickConnect switches its dialog between the warning
            // and the welcome.
            play.Run("enter NpcQuickConnect Ghost");
            Assert.Equal("Cuidado, o fantasma Franky ronda por aqui!", play.Text("NpcQuickConnect/Dialog/DialogText"));
            play.Run("enter NpcQuickConnect Ghost");
            Assert.Equal("Olá, viajante! Bem-vindo à vila.", play.Text("NpcQuickConnect/Dialog/DialogText"));
        }
    }

    [Fact]
    public void TheGhostTurnsAtSixAndMinusSix() {
        using (Play play = new Play("LocalizationDemo")) {
            Transform ghost = play.Find("Ghost").transform;
            float highest = 0, lowest = 0;
            // Over 250 frames the ghost's x must reach about 6 and −6, at most 0.15 past them and
            // no more than 0.05 short.
            for (int frame = 0; frame < 250; frame++) {
                play.host.Frame();
                highest = System.Math.Max(highest, ghost.position.x);
                lowest = System.Math.Min(lowest, ghost.position.x);
            }
            Assert.InRange(highest, 5.95f, 6.15f);
            Assert.InRange(lowest, -6.15f, -5.95f);
        }
    }
}
