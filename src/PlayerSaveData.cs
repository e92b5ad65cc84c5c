/*
 * Serializable snapshot of player progress that SaveData writes and reads. The parameterless
 * constructor gives a new profile built from the field defaults, while the PlayerData constructor
 * copies each value from a live PlayerData just before saving.
 */
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine;

[System.Serializable]
public class PlayerSaveData
{
    /// <summary>
    /// New-profile balances; the copy constructor replaces both with the live values.
    /// </summary>
    public int pCoins = 100;

    public int pRuby = 50;

    public Dictionary<int, int> pPlayerCards = new Dictionary<int, int>();

    public int pPlayerBoosterGold;
    public int pPlayerBoosterDiamond;

    /// <summary>
    /// Owned cats, cats placed in a scene keyed by cat id, and ids of cats currently away on a
    /// quest.
    /// </summary>
    public List<PlayerCat> pPlayerAllCats = new List<PlayerCat>();
    public Dictionary<int, PlayerCat> pPlayerActiveCats = new Dictionary<int, PlayerCat>();
    public List<int> pPlayerBusyCats = new List<int>();


    public Dictionary<int, BuscasVar> pPlayerQuests = new Dictionary<int, BuscasVar>();

    public int pPlayerBooster = 1;

    public double pTotalQuests;
    public int pActiveScene;

    public List<int> pPlayerScenes = new List<int>();
    public List<int> pPlayerPacks = new List<int>();

    public bool pDebugMode;
    public int pAdCount;

    /// <summary>
    /// A field initializer, so a new profile starts its gold-cat timer at the moment this object is
    /// built.
    /// </summary>
    public DateTime pCatGoldTime = System.DateTime.Now;

    /// <summary>
    /// Used by SaveData.LoadPlayer when no save file exists; it seeds the pack list with ids 1 to 8
    /// and 99.
    /// </summary>
    public PlayerSaveData() {
        pPlayerPacks.Add(1);
        pPlayerPacks.Add(2);
        pPlayerPacks.Add(3);
        pPlayerPacks.Add(4);
        pPlayerPacks.Add(5);
        pPlayerPacks.Add(6);
        pPlayerPacks.Add(7);
        pPlayerPacks.Add(8);
        pPlayerPacks.Add(99);
    }

    public List<PlayerRoupaClass> pHats = new List<PlayerRoupaClass>();
    public List<PlayerRoupaClass> pBodys = new List<PlayerRoupaClass>();
    public List<PlayerRoupaClass> pFaces = new List<PlayerRoupaClass>();
    public List<PlayerRoupaClass> pTails = new List<PlayerRoupaClass>();

    /// <summary>
    /// Field initializers still run here, but the pack ids above are only added by the
    /// parameterless constructor, so pPlayerPacks ends up holding exactly what player.PlayerPacks
    /// holds.
    /// </summary>
    public PlayerSaveData(PlayerData player)
    {
        pCoins = player.PlayerCoins;
        pRuby = player.PlayerRuby;
        pPlayerCards = player.PlayerCards;

        pPlayerAllCats = player.PlayerAllCats;
        pPlayerActiveCats = player.PlayerActiveCats;
        pPlayerBusyCats = player.PlayerBusyCats;

        pPlayerQuests = player.PlayerQuests;

        pPlayerBooster = player.PlayerBooster;

        pPlayerBoosterGold = player.PlayerBoosterGold;
        pPlayerBoosterDiamond = player.PlayerBoosterDiamond;

        pTotalQuests = player.TotalQuests;
        pActiveScene = player.PlayerActiveScene;
        pPlayerScenes = player.PlayerScenes;

        pHats = player.PlayerHats;
        pBodys = player.PlayerBodys;
        pFaces = player.PlayerFaces;
        pTails = player.PlayerTails;
        pPlayerPacks = player.PlayerPacks;

        pDebugMode = player.DebugMode;
        // The stored counter is the one QuestMenuControl reads to decide when a quest card offers
        // an ad.
        pAdCount = player.QuestAdCount;

        pCatGoldTime = player.CatGoldTime;
    }
}
