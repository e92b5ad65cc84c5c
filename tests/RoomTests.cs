/*
 * Covers the room in the Game scene. It checks progress loaded and saved, deleting the save, the
 * tutorial's first cat, cats and their outfits, and quests with their timers, ads, rewards and
 * notifications. It also checks the golden cat, the menu buttons and the server time. Play.Save
 * puts each cat both in the full list and in the active dictionary, so tests remove, mark or add
 * cats to set up other cases. Results are read from PlayerData, scene objects, the scheduled
 * notifications and the file read back through SaveData.LoadPlayer.
 */
using System;
using System.IO;
using System.Linq;
using Assets.SimpleAndroidNotifications;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RoomTests {
    [Fact]
    public void ProgressIsLoadedAtStartAndSavedOnPauseAndQuit() {
        PlayerSaveData save = Play.Save(1);
        save.pCoins = 777;
        save.pRuby = 9;
        // Play writes the save before starting the scene, so the texts show its 777 coins and 9
        // rubies.
        using (Play play = new Play("Game", save)) {
            Assert.Equal("777", play.Text("CoinsText"));
            Assert.Equal("9", play.Text("RubyText"));
            Assert.Equal("Cat1", play.Player.PlayerAllCats[0].catName);

            // Coins change in memory only: pause must write 800 to the file, and quit after resume
            // must write the later 900.
            play.Player.PlayerCoins = 800;
            play.Run("pause");
            Assert.Equal(800, SaveData.LoadPlayer().pCoins);
            play.Player.PlayerCoins = 900;
            play.Run("resume", "quit");
            Assert.Equal(900, SaveData.LoadPlayer().pCoins);
        }
    }

    [Fact]
    public void TappingDeleteSaveElevenTimesDeletesItAndReturnsToTheSplashScreen() {
        using (Play play = new Play("Game", Play.Save(1))) {
            play.Run("click OpenAllMenu", "click OpenOptionsMenu");
            // Ten clicks leave the file in place; only the eleventh deletes it and loads the
            // splash screen.
            for (int i = 0; i < 10; i++) play.Run("click DeleteSavePlus");
            Assert.True(File.Exists(play.SaveFile));
            play.Run("click DeleteSavePlus");
            Assert.False(File.Exists(play.SaveFile));
            Assert.Equal("SplashScreen", Engine.sceneName);
        }
    }

    [Fact]
    public void TheTutorialGivesTheFirstCatWithItsMessage() {
        // No save is given, so the player starts with no cats and the tutorial opens.
        using (Play play = new Play("Game")) {
            Assert.NotNull(play.Find("TutorialMenu"));
            play.Run("click CloseTutorialMessage");

            Assert.Null(play.Find("TutorialMenu"));
            PlayerCat cat = Assert.Single(play.Player.PlayerAllCats);
            Assert.Same(cat, play.Player.PlayerActiveCats[cat.catId]);
            // The message is built from the given cat: its name, and a picture numbered catId + 1,
            // so cat 0 would show cathelper1.
            Assert.Equal(cat.catName + " chegou para ajudar!", play.Text("NewCatMessage/CMText"));
            Assert.Equal("CatHelpers/cathelper" + (cat.catId + 1), play.Sprite("NewCatMessage/CMCat"));
            Assert.Single(play.Cats());

            play.Run("tap");
            Assert.Null(play.Find("MessageMenu"));
        }
    }

    [Fact]
    public void TheRoomShowsTheActiveCatsWithTheirOutfits() {
        // Cats 1, 2 and 3 are owned, but 3 is taken out of the active dictionary below, so only 1
        // and 2 are placed in the room.
        PlayerSaveData save = Play.Save(1, 2, 3);
        save.pDebugMode = true;
        // Play.Save adds cats in order, so index 1 is cat 2, the same object held in the active
        // dictionary, and its outfit changes reach the room.
        PlayerCat dressed = save.pPlayerAllCats[1];
        dressed.cHat = true;
        dressed.cTail = true;
        dressed.cTailId = 1;
        save.pPlayerActiveCats.Remove(3);
        using (Play play = new Play("Game", save)) {
            Assert.Equal(new[] { 1, 2 }, play.Cats().Select(c => c.GetComponent<CatVar>().catId).OrderBy(i => i));
            GameObject cat = play.Cat(2);
            // Cat 2 shows cathelper3, the same catId + 1 numbering as the tutorial message.
            Assert.Equal("CatHelpers/cathelper3", cat.GetComponent<Image>().sprite.name);
            Assert.Equal("Roupas/Chapeus/astronautaHI", cat.transform.Find("Hat").GetComponent<Image>().sprite.name);
            Assert.True(cat.transform.Find("Tail").gameObject.activeSelf);
            // Only hat and tail are set on cat 2, so its body part stays hidden; cat 1 wears
            // nothing, so its hat is hidden too.
            Assert.False(cat.transform.Find("Body").gameObject.activeSelf);
            Assert.False(play.Cat(1).transform.Find("Hat").gameObject.activeSelf);
        }
    }

    [Fact]
    public void ACatsMenuOpensWithItsNameAndAClickOutsideClosesIt() {
        using (Play play = new Play("Game", Play.Save(4))) {
            play.Run("click Quarto/CatPrefab(Clone)");
            // Play.Save names every cat Cat followed by its id.
            Assert.Equal("Cat4", play.Text("CatMenu/CatName"));

            play.Run("click SceneryBG");
            Assert.Null(play.Find("CatMenu"));
        }
    }

    [Fact]
    public void ACatSentOnAQuestLeavesAndANotificationIsScheduled() {
        using (Play play = new Play("Game", Play.Save(1))) {
            play.Run("click Quarto/CatPrefab(Clone)", "click CatGoQuest");

            // A 10-second quest: the cat moves from the active dictionary to the busy list, the
            // quest is already in the save file, and one notification is scheduled for the same 10
            // s.
            Assert.Equal(10, play.Player.PlayerQuests[1].BuscaTime);
            Assert.Contains(1, play.Player.PlayerBusyCats);
            Assert.False(play.Player.PlayerActiveCats.ContainsKey(1));
            Assert.True(SaveData.LoadPlayer().pPlayerQuests.ContainsKey(1));
            Assert.Equal(TimeSpan.FromSeconds(10), Assert.Single(NotificationManager.scheduled).Delay);
            Assert.True(play.Find("QuestMenu").GetComponent<Animator>().GetBool("menuActive"));
            Assert.NotNull(play.Find("BuscaContainer/BuscaPrefab(Clone)"));

            Assert.Single(play.Cats());
            // The cat's object stays until it has left; after 4.5 s it and the vehicle are gone.
            play.host.Wait(4.5f);
            Assert.Empty(play.Cats());
            Assert.Null(play.Find("VehicleObj(Clone)"));
        }
    }

    [Fact]
    public void ATiredCatOrAFourthQuestGivesAMessageInstead() {
        using (Play play = new Play("Game", Play.Save(1, 2))) {
            // tiredOut is set on the scene object, so the refusal comes from the room's cat and
            // not from the save.
            play.Cat(1).GetComponent<CatVar>().tiredOut = true;
            play.Run("click Quarto/CatPrefab(Clone)#1", "click CatGoQuest");
            Assert.Empty(play.Player.PlayerQuests);
            Assert.Equal("Este gatinho está cansado, deixe-o descansar!", play.Text("DefaultMessage/CMText"));
        }
        // Three busy cats with saved quests fill every quest slot; in BuscasVar the second
        // argument is the reward and the last the start time.
        PlayerSaveData save = Play.Save(1, 2, 3, 4);
        foreach (int busy in new[] { 1, 2, 3 }) {
            save.pPlayerActiveCats.Remove(busy);
            save.pPlayerBusyCats.Add(busy);
            save.pPlayerQuests.Add(busy, new BuscasVar(300, 10, 1, 0, DateTime.Now));
        }
        using (Play play = new Play("Game", save)) {
            // Cat 4 is made ready, so the only reason left for refusing is the count of three
            // quests.
            play.Cat(4).GetComponent<CatVar>().tiredOut = false;
            play.Run("click Quarto/CatPrefab(Clone)", "click CatGoQuest");
            Assert.Equal(3, play.Player.PlayerQuests.Count);
            Assert.Equal("Você já tem três gatinhos em aventura!", play.Text("DefaultMessage/CMText"));
        }
    }

    [Fact]
    public void AFinishedQuestPaysAndTheCatComesBack() {
        using (Play play = new Play("Game", Play.Save(1))) {
            // After 5 s of the 10-second quest the row shows 00:00:03; 6 s more passes the end and
            // it shows Ok.
            play.Run("click Quarto/CatPrefab(Clone)", "click CatGoQuest", "wait 5");
            Assert.Equal("00:00:03", play.Text("BuscaPrefab(Clone)/TimeText"));
            play.Run("wait 6");
            Assert.Equal("Ok", play.Text("BuscaPrefab(Clone)/TimeText"));

            // Collecting pays 20 on top of the save's 100 coins, brings the cat back, cancels the
            // notification and saves the 120 coins.
            play.Run("click BuscaPrefab(Clone)");
            Assert.Equal(120, play.Player.PlayerCoins);
            Assert.Empty(play.Player.PlayerQuests);
            Assert.True(play.Player.PlayerActiveCats.ContainsKey(1));
            Assert.Single(play.Cats());
            Assert.Empty(NotificationManager.scheduled);
            Assert.Equal("20", play.Text("CoinsMessage/CMCoinValue"));
            Assert.Equal(120, SaveData.LoadPlayer().pCoins);

            // Dismissing the message counts the finished quest in TotalQuests and removes its row.
            play.Run("tap");
            Assert.Null(play.Find("MessageMenu"));
            Assert.Equal(1, play.Player.TotalQuests);
            Assert.Null(play.Find("BuscaPrefab(Clone)"));
        }
    }

    [Fact]
    public void AQuestThatRanOutByWaitingStaysFinishedWhenTheListIsRebuilt() {
        using (Play play = new Play("Game", Play.Save(1, 2))) {
            // Both cats are made ready so two quests can run together.
            foreach (GameObject cat in play.Cats()) cat.GetComponent<CatVar>().tiredOut = false;
            play.Run("click Quarto/CatPrefab(Clone)#1", "click CatGoQuest", "wait 11");
            Assert.Equal("Ok", play.Text("BuscaPrefab(Clone)/TimeText"));
            // Starting the second quest rebuilds the rows; the first quest, already past its 10 s,
            // must still show Ok rather than a timer.
            play.Run("click Quarto/CatPrefab(Clone)", "click CatGoQuest", "wait 0.1");
            Assert.Equal("Ok", play.Text("BuscaPrefab(Clone)#1/TimeText"));

            play.Run("click BuscaPrefab(Clone)#1");
            Assert.Equal(120, play.Player.PlayerCoins);
            Assert.False(play.Player.PlayerQuests.ContainsKey(1));
        }
    }

    [Fact]
    public void EveryFourthQuestHasAnAdThatFinishesItAtOnce() {
        PlayerSaveData save = Play.Save(1, 2);
        // With 5 quests done and an ad count of 3, the next quest carries an ad button.
        save.pTotalQuests = 5;
        save.pAdCount = 3;
        using (Play play = new Play("Game", save)) {
            play.Cat(1).GetComponent<CatVar>().tiredOut = false;
            play.Run("click Quarto/CatPrefab(Clone)#1", "click CatGoQuest");
            // The quest length grows with quests done: 5 * 22.89 = 114.45, cast to 114, so 300 +
            // 114 = 414 s.
            Assert.Equal(300 + (int)(5 * 22.89f), play.Player.PlayerQuests[1].BuscaTime);
            play.Run("wait 1");
            Assert.NotNull(play.Find("BuscaPrefab(Clone)/AdButton"));
            Assert.Equal("00:06:52", play.Text("BuscaPrefab(Clone)/TimeText"));

            // Watching the ad finishes the quest at once and takes the button away.
            play.Run("click BuscaPrefab(Clone)/AdButton", "wait 0.1");
            Assert.Equal("Ok", play.Text("BuscaPrefab(Clone)/TimeText"));
            Assert.Null(play.Find("BuscaPrefab(Clone)/AdButton"));
        }
    }

    [Fact]
    public void EnoughQuestsBringANewCat() {
        PlayerSaveData save = Play.Save(1);
        // Five finished quests bring a second cat as the room loads; it is placed in the room only
        // after its message is dismissed.
        save.pTotalQuests = 5;
        using (Play play = new Play("Game", save)) {
            Assert.Equal(2, play.Player.PlayerAllCats.Count);
            Assert.EndsWith("chegou para ajudar!", play.Text("NewCatMessage/CMText"));
            play.Run("tap");
            Assert.Equal(2, play.Cats().Length);
        }
    }

    [Fact]
    public void TheGoldenCatPaysFiftyCoinsAfterItsAd() {
        PlayerSaveData save = Play.Save(1);
        // The last golden cat was 4 h ago, so it appears; tapping it pays 50 on top of 100 and
        // resets its time to now.
        save.pCatGoldTime = DateTime.Now.AddHours(-4);
        using (Play play = new Play("Game", save)) {
            play.Run("click CatGoldPrefab(Clone)", "wait 0.1");
            Assert.Equal(150, play.Player.PlayerCoins);
            Assert.Equal("50", play.Text("CoinsMessage/CMCoinValue"));
            Assert.Null(play.Find("CatGoldPrefab(Clone)"));
            Assert.True(DateTime.Now - play.Player.CatGoldTime < TimeSpan.FromMinutes(1));
        }
        // After 2 h the golden cat has not come back yet; after 25 h it has.
        save.pCatGoldTime = DateTime.Now.AddHours(-2);
        using (Play play = new Play("Game", save)) {
            Assert.Null(play.Find("CatGoldPrefab(Clone)"));
        }
        save.pCatGoldTime = DateTime.Now.AddHours(-25);
        using (Play play = new Play("Game", save)) {
            Assert.NotNull(play.Find("CatGoldPrefab(Clone)"));
        }
        // Every place in the room taken by a cat: the golden cat still comes.
        save = Play.Save(0, 1, 2, 3, 4, 5, 6, 7);
        save.pCatGoldTime = DateTime.Now.AddHours(-4);
        using (Play play = new Play("Game", save)) {
            Assert.Equal(8, play.Cats().Length);
            Assert.NotNull(play.Find("CatGoldPrefab(Clone)"));
        }
    }

    [Fact]
    public void TheMenuButtonsOpenAndCloseTheirMenus() {
        using (Play play = new Play("Game", Play.Save(1))) {
            // Opening a menu from AllMenu replaces it, and closing that menu brings AllMenu back.
            play.Run("click OpenAllMenu");
            Assert.True(play.Find("AllMenu").GetComponent<Animator>().GetBool("menuActive"));
            play.Run("click OpenShopMenu");
            Assert.Null(play.Find("AllMenu"));
            Assert.True(play.Find("ShopMenu").GetComponent<Animator>().GetBool("menuActive"));
            play.Run("click CloseShopMenu");
            Assert.Null(play.Find("ShopMenu"));
            Assert.NotNull(play.Find("AllMenu"));

            // Each menu replaces AllMenu while open. The album closes through RoomButton, which
            // does not bring AllMenu back, so it is reopened by hand. The wardrobe's close button
            // is spelled in lower case.
            foreach (string menu in new[] { "Album", "Minigame", "Booster", "Wardrobe", "Craft", "Options" }) {
                play.Run("click Open" + menu + "Menu");
                Assert.NotNull(play.Find(menu + "Menu"));
                Assert.Null(play.Find("AllMenu"));
                play.Run(menu == "Album" ? "click RoomButton" : "click " + menu + "Menu/Close" + (menu == "Wardrobe" ? "wardrobe" : menu) + "Menu");
                Assert.Null(play.Find(menu + "Menu"));
                if (menu == "Album") play.Run("click OpenAllMenu");
            }

            // The quest menu opens through its own button, and opening AllMenu closes it again.
            play.Run("click CloseEverything", "click QuestMenu/QuestMenu");
            Animator quests = play.Find("QuestMenu").GetComponent<Animator>();
            Assert.True(quests.GetBool("menuActive"));
            play.Run("click OpenAllMenu");
            Assert.False(quests.GetBool("menuActive"));
            Assert.NotNull(play.Find("AllMenu"));
        }
    }

    [Fact]
    public void AMenuStaysOpenWhileItsDialogIsUp() {
        using (Play play = new Play("Game", Play.Save(1))) {
            // While the confirmation dialog is up the close button leaves the shop open; after
            // cancelling, the shop closes and reopens on its category buttons.
            play.Run("click OpenAllMenu", "click OpenShopMenu", "click SBoosterBut", "click ShopBooster", "click CloseShopMenu");
            Assert.NotNull(play.Find("ShopMenu"));
            play.Run("click ShopConfirmCancel", "click CloseShopMenu", "click OpenShopMenu");
            Assert.NotNull(play.Find("ButtonsContainer"));

            // The password dialog and the booster opening likewise keep their menus open until
            // they are closed themselves.
            play.Run("click CloseShopMenu", "click OpenOptionsMenu", "click OpenPasswordMenu", "click CloseOptionsMenu");
            Assert.NotNull(play.Find("OptionsMenu"));
            play.Run("click ClosePasswordMenu", "click CloseOptionsMenu");
            Assert.Null(play.Find("OptionsMenu"));

            play.Run("click OpenBoosterMenu", "click OpenBooster", "click CloseBoosterMenu");
            Assert.NotNull(play.Find("BoosterMenu"));
            play.Run("click CloseBoosterMenu");
            Assert.Null(play.Find("BoosterMenu"));
        }
    }

    [Fact]
    public void TheServerTimeComesFromTheServer() {
        // A server with no codes is enough for the time request; the reply is logged as Server:
        // followed by the current UTC date.
        Play.UseServer();
        using (Play play = new Play("Game", Play.Save(1))) {
            play.Run("click GetServerTime");
            Assert.Contains("Server:" + DateTime.UtcNow.ToString("yyyy-MM-dd"), play.Log);
        }
    }
}
