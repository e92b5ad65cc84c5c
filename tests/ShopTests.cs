/*
 * Drives purchases in the shop: outfits paid in coins or rubies, boosters, keys that unlock card
 * packs, the empty objects category, and in-app purchases finished through UnityPurchasing. Shop
 * builds a Play on the Game scene and opens the given counter. Balances and owned items are
 * checked in PlayerData and, for some purchases, in the file read back through
 * SaveData.LoadPlayer.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

public class ShopTests {
    /// <summary>
    /// The Play is returned undisposed; each caller wraps it in using, so the data folder is
    /// removed and any logged exception fails the test.
    /// </summary>
    static Play Shop(PlayerSaveData save, string counter) {
        Play play = new Play("Game", save);
        play.Run("click OpenAllMenu", "click OpenShopMenu", "click " + counter);
        return play;
    }

    [Fact]
    public void OutfitsAreBoughtWithCoinsOrRubies() {
        PlayerSaveData save = Play.Save(1);
        save.pCoins = 200;
        save.pRuby = 100;
        using (Play play = Shop(save, "SRoupasBut")) {
            play.Run("click SHatBut");
            Assert.Equal("Capacete de Astronauta", play.Text("ShopItem(Clone)#1/SItemName"));
            // The first hat costs 120 coins, so 200 leaves 80; the bought hat leaves the list and
            // the next one moves into the first slot.
            play.Run("click ShopItem(Clone)#1");
            Assert.Equal("120 ?", play.Text("SCItemPrice"));
            play.Run("click SCConfirm");
            Assert.Equal(80, play.Player.PlayerCoins);
            Assert.Equal(0, Assert.Single(play.Player.PlayerHats).roupaId);
            Assert.Equal("Você comprou Capacete de Astronauta!", play.Text("DefaultMessage/CMText"));
            Assert.Null(play.Find("ShopConfirmMenu"));
            Assert.Equal("Chifres de Bode", play.Text("ShopItem(Clone)#1/SItemName"));
            Assert.Single(SaveData.LoadPlayer().pHats);

            // The next hat is priced in rubies; 100 rubies leave 20, so it costs 80.
            play.Run("tap", "click ShopItem(Clone)#1");
            Assert.Equal("Sprites/UI/rubyIcon", play.Sprite("SCItemCoin"));
            play.Run("click SCConfirm");
            Assert.Equal(20, play.Player.PlayerRuby);
            Assert.Equal(2, play.Player.PlayerHats.Count);
        }
    }

    [Fact]
    public void TooFewCoinsOrRubiesBuyNothing() {
        PlayerSaveData save = Play.Save(1);
        save.pCoins = 100;
        save.pRuby = 10;
        using (Play play = Shop(save, "SRoupasBut")) {
            // 100 coins are short of the 120-coin hat and 10 rubies short of the 80-ruby hat, so
            // neither balance changes and all four items stay listed.
            play.Run("click SHatBut", "click ShopItem(Clone)#1", "click SCConfirm");
            Assert.Equal("Moedas insuficientes! ", play.Text("DefaultMessage/CMText"));
            // tap dismisses the message and the cancel button closes the confirmation before the
            // next item is picked.
            play.Run("tap", "click ShopConfirmCancel", "click ShopItem(Clone)#2", "click SCConfirm");
            Assert.Equal("Rubis insuficientes! ", play.Text("DefaultMessage/CMText"));
            Assert.Equal(100, play.Player.PlayerCoins);
            Assert.Equal(10, play.Player.PlayerRuby);
            Assert.Empty(play.Player.PlayerHats);
            Assert.Equal(4, GameObject.FindGameObjectsWithTag("ShopItem").Length);
        }
    }

    [Fact]
    public void BoostersAreBought() {
        PlayerSaveData save = Play.Save(1);
        save.pCoins = 200;
        save.pRuby = 150;
        using (Play play = Shop(save, "SBoosterBut")) {
            // The booster takes all 200 coins and raises the count from the save's one to two; the
            // gold pack then takes all 150 rubies.
            Assert.Equal("200", play.Text("ShopBooster/SBPrice"));
            play.Run("click ShopBooster", "click SCConfirm");
            Assert.Equal(0, play.Player.PlayerCoins);
            Assert.Equal(2, play.Player.PlayerBooster);
            play.Run("tap", "click ShopBoosterGold");
            Assert.Equal("Pacote Dourado", play.Text("SCItemName"));
            play.Run("click SCConfirm");
            Assert.Equal(0, play.Player.PlayerRuby);
            Assert.Equal(1, play.Player.PlayerBoosterGold);
            Assert.Equal(1, SaveData.LoadPlayer().pPlayerBoosterGold);
        }
    }

    [Fact]
    public void KeysUnlockPackSixThenSevenThenGiveTheCoinsBack() {
        PlayerSaveData save = Play.Save(1);
        save.pCoins = 1500;
        // Packs 6 and 7 are missing, so the first key unlocks 6 and the second 7, each costing 500
        // of the 1500 coins.
        save.pPlayerPacks = new List<int> { 1, 2, 3, 4, 5, 8, 99 };
        using (Play play = Shop(save, "SBoosterBut")) {
            play.Run("click ShopKeys", "click SCConfirm");
            Assert.Contains(6, play.Player.PlayerPacks);
            Assert.Equal("Você liberou o pacote 6!", play.Text("DefaultMessage/CMText"));
            play.Run("tap", "click ShopKeys", "click SCConfirm");
            Assert.Contains(7, SaveData.LoadPlayer().pPlayerPacks);
            Assert.Equal(500, play.Player.PlayerCoins);

            // With all nine packs unlocked a third key is refused and the coins stay at 500.
            play.Run("tap", "click ShopKeys", "click SCConfirm");
            Assert.Equal("Todos os pacotes já estão liberados!", play.Text("DefaultMessage/CMText"));
            Assert.Equal(500, play.Player.PlayerCoins);
            Assert.Equal(9, play.Player.PlayerPacks.Count);
        }
    }

    [Fact]
    public void TheObjectsButtonClearsTheListWithoutFailing() {
        using (Play play = Shop(Play.Save(1), "SRoupasBut")) {
            // Going back twice from the hat list returns to the category buttons.
            play.Run("click SHatBut", "click ShopMenu/SetaBack", "click ShopMenu/SetaBack");
            Assert.NotNull(play.Find("ButtonsContainer"));
            // The objects category opens an empty list with no right arrow; the check on disposal
            // confirms no exception was logged while it was built.
            play.Run("click SObjetosBut");
            Assert.NotNull(play.Find("ShopItemContainer"));
            Assert.Empty(GameObject.FindGameObjectsWithTag("ShopItem"));
            Assert.Null(play.Find("ShopMenu/SetaRight"));
        }
    }

    [Fact]
    public void InAppPurchasesAreUnpaidUntilTheStoreCompletesThem() {
        using (Play play = Shop(Play.Save(1), "SCashBut")) {
            // The price text stays a dash, and clicking the button only logs a failed purchase,
            // leaving the starting 50 rubies.
            Assert.Equal("-", play.Text("PriceRuby25"));
            play.Run("click BuyRuby25");
            Assert.Contains("OnPurchaseFailed: FAIL. Product: 'ruby_t10'", play.Log);
            Assert.Equal(50, play.Player.PlayerRuby);

            // Rewards arrive only when CompletePurchase runs: 50 + 25 = 75 rubies. The second
            // product adds 50 rubies and 150 coins, reaching 125 and 250, and the coins are saved
            // to the file.
            Assert.Equal(PurchaseProcessingResult.Complete, UnityPurchasing.CompletePurchase(IAPManager.RUBY_25));
            Assert.Equal(75, play.Player.PlayerRuby);
            UnityPurchasing.CompletePurchase(IAPManager.RCOIN_50);
            Assert.Equal(125, play.Player.PlayerRuby);
            Assert.Equal(250, play.Player.PlayerCoins);
            Assert.Equal(250, SaveData.LoadPlayer().pCoins);
        }
    }
}
