/*
 * Exercises the options menu, reached through OpenAllMenu then OpenOptionsMenu. It covers the
 * music and notification toggles kept in PlayerPrefs, switching language, and redeeming codes
 * through a local game server. It also covers signing out and in again, and the minigame menu.
 * Actions go through Play.Run as host commands such as click, type, tap and wait. Results are read
 * back from scene objects, PlayerData, the log and the save file.
 */
using Assets.SimpleAndroidNotifications;
using GooglePlayGames;
using TinyLocalization;
using UnityEngine;
using Xunit;

public class OptionsTests {
    static void OpenOptions(Play play) { play.Run("click OpenAllMenu", "click OpenOptionsMenu"); }

    [Fact]
    public void MusicAndNotificationTogglesAreKeptForTheNextStart() {
        using (Play play = new Play("Game", Play.Save(1))) {
            OpenOptions(play);
            // Switching both off stores 0 under MusicVolume and Notifications and silences the
            // music source at once.
            play.Run("click MusicToggle", "click NotifToggle");
            Assert.Equal(0, PlayerPrefs.GetInt("MusicVolume"));
            Assert.Equal(0, PlayerPrefs.GetInt("Notifications"));
            Assert.Equal(0, play.Find("MusicSource").GetComponent<AudioSource>().volume);

            // Reloading the Game scene shows the toggles come back from PlayerPrefs rather than
            // from the scene that was left.
            play.Run("scene Game");
            OpenOptions(play);
            Assert.False(play.Find("MusicToggle").GetComponent<UnityEngine.UI.Toggle>().isOn);
            Assert.False(play.Find("NotifToggle").GetComponent<UnityEngine.UI.Toggle>().isOn);
            Assert.Equal(0, play.Find("MusicSource").GetComponent<AudioSource>().volume);

            // With notifications off a cat still goes on its quest but nothing is scheduled,
            // unlike RoomTests, where the same quest schedules one notification.
            play.Run("click CloseOptionsMenu", "click CloseAllMenu", "click Quarto/CatPrefab(Clone)", "click CatGoQuest");
            Assert.Single(play.Player.PlayerQuests);
            Assert.Empty(NotificationManager.scheduled);
        }
    }

    [Fact]
    public void TheLanguageIsSwitchedToEnglishAndBack() {
        using (Play play = new Play("Game", Play.Save(1))) {
            OpenOptions(play);
            // The en argument on the close button picks English; the flag sprite, the saved
            // preference, the card list and later messages all follow it.
            play.Run("click OpenIdiomaMenu", "click CloseIdiomaMenu(en)");
            Assert.Null(play.Find("IdiomaMenu"));
            Assert.Equal("Sprites/Flag/US", play.Sprite("IdiomaFlag"));
            Assert.Equal("en", PlayerPrefs.GetString("Language"));
            Assert.Equal("Pirate Captain", CardsDictionary.cardsList[0].cardName);
            SendTextMessage.CoinsMessage("", 1, 1);
            play.Run("wait 0.1");
            Assert.Equal("You won!", play.Text("CoinsMessage/CMTitle"));

            // tap dismisses the coins message so the language menu can be opened again.
            play.Run("tap", "click OpenIdiomaMenu", "click CloseIdiomaMenu(pt)");
            Assert.Equal("Sprites/Flag/Brazil", play.Sprite("IdiomaFlag"));
            Assert.Equal("Capitão Pirata", CardsDictionary.cardsList[0].cardName);
        }
    }

    [Fact]
    public void CodesAreRedeemedThroughTheServer() {
        // The server is set up before Play is built: the proxy lives in HttpClient, outside the
        // scripts' assembly, so the constructor's reset of static fields leaves it in place.
        Play.UseServer("RBY50-A1", "CN500-B2");
        using (Play play = new Play("Game", Play.Save(1))) {
            OpenOptions(play);
            play.Run("click OpenPasswordMenu", "type PasswordInput RBY50-A1", "click CheckPassword");
            // The save starts with 50 rubies and the code adds 50, so 100, and the save file
            // already holds the new total.
            Assert.Equal(100, play.Player.PlayerRuby);
            Assert.Equal("50", play.Text("CoinsMessage/CMCoinValue"));
            Assert.Null(play.Find("PasswordMenu"));
            Assert.Equal(100, SaveData.LoadPlayer().pRuby);

            play.Run("tap", "click OpenPasswordMenu", "type PasswordInput CN500-B2", "click CheckPassword");
            // The coin code adds 500 to the starting 100.
            Assert.Equal(600, play.Player.PlayerCoins);

            // A code missing from the server's list pays nothing and shows the invalid-code
            // message.
            play.Run("tap", "click OpenPasswordMenu", "type PasswordInput RBY50-ZZ", "click CheckPassword", "wait 0.1");
            Assert.Equal("Código inválido!", play.Text("DefaultMessage/CMText"));
            Assert.Equal(100, play.Player.PlayerRuby);

            // The debug codes switch the player's debug flag on and off, and the off state reaches
            // the save file.
            play.Run("tap", "click OpenPasswordMenu", "type PasswordInput Debug12On", "click CheckPassword");
            Assert.True(play.Player.DebugMode);
            play.Run("tap", "click OpenPasswordMenu", "type PasswordInput Debug12Off", "click CheckPassword");
            Assert.False(SaveData.LoadPlayer().pDebugMode);

            // With the proxy on a closed port, even a listed code fails with the unavailable
            // message and the rubies stay at 100.
            Play.UseNoServer();
            play.Run("tap", "click OpenPasswordMenu", "type PasswordInput RBY50-A1", "click CheckPassword", "wait 0.1");
            Assert.Equal("Servidor indisponível, tente mais tarde.", play.Text("DefaultMessage/CMText"));
            Assert.Equal(100, play.Player.PlayerRuby);
        }
    }

    [Fact]
    public void SigningOutAndInAgain() {
        using (Play play = new Play("SplashScreen", Play.Save(1))) {
            // 3.5 s covers the sign-in and the move from the splash screen to Game.
            play.Run("wait 3.5");
            OpenOptions(play);
            play.Run("click ShowAchievements", "click GPSair");
            Assert.Contains("achievements shown", play.Log);
            Assert.Equal("You signed out of your games account.", play.Text("DefaultMessage/CMText"));
            Assert.False(Social.localUser.authenticated);

            // A failing sign-in from the options menu shows the error panel inside that menu; once
            // the flag is cleared, a retry signs in within 1.1 s and removes it.
            PlayGamesPlatform.signInFails = true;
            play.Run("tap", "click GPEntrar");
            Assert.NotNull(play.Find("OptionsMenu/GPlayError"));
            PlayGamesPlatform.signInFails = false;
            play.Run("click LoginAgain", "wait 1.1");
            Assert.True(Social.localUser.authenticated);
            Assert.Null(play.Find("OptionsMenu/GPlayError"));
        }
    }

    [Fact]
    public void TheMinigameMenuStartsTheDuel() {
        using (Play play = new Play("Game", Play.Save(1))) {
            play.Run("click OpenAllMenu", "click OpenMinigameMenu", "click OpenMinigameFocus");
            Assert.NotNull(play.Find("MinigameFocus"));
            play.Run("click CloseMinigamefocus");
            Assert.Null(play.Find("MinigameFocus"));
            // Starting the duel from the focus panel loads the 12Casas scene.
            play.Run("click OpenMinigameFocus", "click StartMinigame12casas");
            Assert.Equal("12Casas", Engine.sceneName);
        }
    }
}
