/*
 * Checks the round trip through SaveData. A PlayerData whose fields are written by SavePlayer
 * comes back through LoadPlayer as a PlayerSaveData, and with no save file LoadPlayer gives the
 * starting values. Play gives each test its own empty temp data folder, where the file is written
 * and which is deleted on disposal.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class SaveDataTests {
    [Fact]
    public void SavePlayerThenLoadPlayerKeepsTheProgress() {
        using (Play play = new Play()) {
            GameObject go = new GameObject("PlayerData");
            go.SetActive(false);
            PlayerData player = go.AddComponent<PlayerData>();
            // Cat 3 is set up as busy: it is in the full list and the busy list but not in the
            // active dictionary, and its quest is stored under id 3.
            PlayerCat cat = new PlayerCat(3, 0, 2, "Mina", false, true, false, false, false, 1, 0, 0, 0);
            player.PlayerCoins = 321;
            player.PlayerRuby = 12;
            player.PlayerCards = new Dictionary<int, int> { { 5, 2 } };
            player.PlayerAllCats = new List<PlayerCat> { cat };
            player.PlayerActiveCats = new Dictionary<int, PlayerCat>();
            player.PlayerBusyCats = new List<int> { 3 };
            player.PlayerQuests = new Dictionary<int, BuscasVar> { { 3, new BuscasVar(30, 20, 1, 0, new DateTime(2026, 1, 2)) } };
            player.PlayerHats = new List<PlayerRoupaClass> { new PlayerRoupaClass(1, 1, false) };
            player.PlayerBodys = new List<PlayerRoupaClass>();
            player.PlayerFaces = new List<PlayerRoupaClass>();
            player.PlayerTails = new List<PlayerRoupaClass>();
            player.PlayerPacks = new List<int> { 1, 2 };

            // SavePlayer and LoadPlayer meet only through the file in the data folder, so every
            // field checked below has been written and read back.
            SaveData.SavePlayer(player);
            PlayerSaveData loaded = SaveData.LoadPlayer();

            Assert.Equal(321, loaded.pCoins);
            Assert.Equal(12, loaded.pRuby);
            Assert.Equal(2, loaded.pPlayerCards[5]);
            Assert.Equal("Mina", loaded.pPlayerAllCats[0].catName);
            Assert.True(loaded.pPlayerAllCats[0].cHat);
            Assert.Equal(new List<int> { 3 }, loaded.pPlayerBusyCats);
            // The quest's reward and start time come back under the cat's id.
            Assert.Equal(20, loaded.pPlayerQuests[3].BuscaReward);
            Assert.Equal(new DateTime(2026, 1, 2), loaded.pPlayerQuests[3].BuscaStarted);
            Assert.Equal(1, loaded.pHats[0].roupaId);
            Assert.Equal(new List<int> { 1, 2 }, loaded.pPlayerPacks);
        }
    }

    [Fact]
    public void NoSaveGivesANewPlayer() {
        using (Play play = new Play()) {
            // No save has been written in this fresh data folder, so LoadPlayer has nothing to
            // read.
            PlayerSaveData fresh = SaveData.LoadPlayer();
            // A new player starts with 100 coins, 50 rubies and one booster, with no cats, and
            // with packs 1 to 8 and 99 unlocked.
            Assert.Equal(100, fresh.pCoins);
            Assert.Equal(50, fresh.pRuby);
            Assert.Equal(1, fresh.pPlayerBooster);
            Assert.Empty(fresh.pPlayerAllCats);
            Assert.Equal(new List<int> { 1, 2, 3, 4, 5, 6, 7, 8, 99 }, fresh.pPlayerPacks);
        }
    }
}
