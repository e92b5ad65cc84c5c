/*
 * Builds the 12Casas scene's objects around one MG12CasasCore component and stores each one in a
 * core field. The objects are the zodiac map with its player icon, and the arena with the enemy
 * views, a health slider and three attack buttons. The rest are the coin text, four heart images,
 * the music source, the win screen and a message panel. The attack, tutorial and exit buttons are
 * wired to handlers named on the core. A separate SendTextMessage object is given the same message
 * panel that the core holds.
 */
using UnityEngine;
using UnityEngine.UI;
using static Ui;

/// <summary>The 12Casas scene: the duel against the twelve foes of the zodiac map.</summary>
static class Casas12Scene {
    public static void Build(Host host) {
        MG12CasasCore core = Obj("MG12CasasCore").Add<MG12CasasCore>();

        core.mapaZodiaco = Image("MapaZodiaco", null).gameObject;
        core.playerIcon = Image("PlayerIcon", core.mapaZodiaco).gameObject;
        core.playerIcon.Add<Animator>();

        core.arena = Obj("Arena");
        core.arenaSymbol = Image("ArenaSymbol", core.arena);
        core.playerObj = Image("PlayerObj", core.arena).gameObject;
        core.enemyObj = Image("EnemyObj", core.arena).gameObject;
        core.enemyBigObj = Image("EnemyBigObj", core.arena, false).gameObject;
        core.enemyButton = Image("EnemyButton", core.arena, false).gameObject;
        core.enemyBigButton = Image("EnemyBigButton", core.arena, false).gameObject;
        core.enemyHealthBar = Obj("EnemyHealthBar", core.arena).Add<Slider>();
        core.btnAtkLow = Button("BtnAtkLow", core.arena, core, "AtaqueLow").gameObject;
        core.btnAtkMed = Button("BtnAtkMed", core.arena, core, "AtaqueMed").gameObject;
        core.btnAtkHigh = Button("BtnAtkHigh", core.arena, core, "AtaqueHigh").gameObject;

        core.coinsText = Text("CoinsText", null);
        core.playerHeart1 = Image("PlayerHeart1", null);
        core.playerHeart2 = Image("PlayerHeart2", null);
        core.playerHeart3 = Image("PlayerHeart3", null);
        core.playerHeart4 = Image("PlayerHeart4", null);
        core.music = Obj("Music").Add<AudioSource>();

        core.playerWonScreen = Image("PlayerWonScreen", null, false).gameObject;
        core.messageMenu = Image("MessageMenu", null, false).gameObject;
        // The panel has two children, DefaultMessage and CoinsMessage, and each has its own
        // CMText, so a lookup by that name alone has to go through the parent.
        Text("CMText", Obj("DefaultMessage", core.messageMenu, false));
        GameObject coins = Obj("CoinsMessage", core.messageMenu, false);
        Text("CMText", coins);
        Text("CMCoinValue", coins);
        Image("CMCoin", coins);
        Obj("SendTextMessage").Add<SendTextMessage>().messageMenu = core.messageMenu;

        core.tutorial = Button("Tutorial", null, core, "StartGameCloseTutorial").gameObject;
        core.exit = Button("Exit", null, core, "QuitGame").gameObject;
    }
}
