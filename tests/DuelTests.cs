/*
 * Plays the 12Casas duel from its Tutorial button, stepping frames until the foe shows an attack
 * signal and answering with one of three attack buttons. NextAttack reads the attack kind from the
 * sprite of whichever signal button exists, Answer clicks a counter and steps frames until the
 * signal is gone, and Beating picks the winning counter. The tests check each round outcome, the
 * pay per foe, the end after four lost hearts, a full run of twelve foes and quitting, including
 * the coins saved.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class DuelTests {
    /// <summary>
    /// Indexed by attack kind 1 to 3; slot 0 is empty because 0 means no answer.
    /// </summary>
    static readonly string[] buttons = { null, "BtnAtkLow", "BtnAtkMed", "BtnAtkHigh" };

    /// <summary>
    /// The starting coins go in the save, 10 by default, so the payouts can be checked as sums.
    /// </summary>
    static Play Duel(int coins = 10) {
        PlayerSaveData save = Play.Save(1);
        save.pCoins = coins;
        Play play = new Play("12Casas", save);
        play.Run("click Tutorial");
        return play;
    }

    /// <summary>Waits for the foe's next attack: 1 low, 2 medium, 3 high.</summary>
    static int NextAttack(Play play) {
        // At most 1000 frames are stepped, so a stalled duel fails with a TimeoutException instead
        // of hanging.
        for (int frame = 0; frame < 1000; frame++) {
            GameObject signal = play.Find("EnemyButton") ?? play.Find("EnemyBigButton");
            if (signal != null) {
                string sprite = signal.GetComponent<Image>().sprite.name;
                // Names ending in enemyDown or enemyMed give 1 or 2; any other sprite counts as
                // high.
                return sprite.EndsWith("enemyDown") ? 1 : sprite.EndsWith("enemyMed") ? 2 : 3;
            }
            play.host.Frame();
        }
        throw new TimeoutException("the foe never attacked");
    }

    /// <summary>Answers the attack (0: no answer) and waits until the round is decided.</summary>
    static void Answer(Play play, int attack) {
        if (attack > 0) play.Run("click " + buttons[attack]);
        while (play.Find("EnemyButton") != null || play.Find("EnemyBigButton") != null) play.host.Frame();
    }

    /// <summary>Low beats medium, medium beats high, high beats low.</summary>
    static int Beating(int attack) { return attack == 1 ? 3 : attack - 1; }

    static float EnemyHealth(Play play) { return play.Find("EnemyHealthBar").GetComponent<Slider>().value; }

    [Fact]
    public void ARoundIsWonLostDrawnOrLostWithoutAnAnswer() {
        // A win takes the foe's health from 3 to 2, a matching answer changes nothing,
        // Beating(Beating(1)) = Beating(3) = 2, medium, which low beats, so it costs heart 4, and
        // no answer costs heart 3.
        using (Play play = Duel()) {
            Answer(play, Beating(NextAttack(play)));
            Assert.Equal(2, EnemyHealth(play));
            Assert.Equal("Minigames/HeartFull", play.Sprite("PlayerHeart4"));

            int attack = NextAttack(play);
            Answer(play, attack);
            Assert.Equal(2, EnemyHealth(play));
            Assert.Equal("Minigames/HeartFull", play.Sprite("PlayerHeart4"));

            attack = NextAttack(play);
            Answer(play, Beating(Beating(attack)));
            Assert.Equal("Minigames/HeartEmpty", play.Sprite("PlayerHeart4"));

            NextAttack(play);
            Answer(play, 0);
            Assert.Equal("Minigames/HeartEmpty", play.Sprite("PlayerHeart3"));
            Assert.Equal("Minigames/HeartFull", play.Sprite("PlayerHeart2"));
            Assert.Equal(2, EnemyHealth(play));
        }
    }

    [Fact]
    public void BeatingAFoePaysFiveCoinsAndBringsTheNext() {
        using (Play play = Duel()) {
            // Three wins beat the first foe; after 1.6 seconds coins read 15, the next foe is id 2
            // with the taurus arena and health 3, and the message is gone 3.5 seconds later.
            for (int i = 0; i < 3; i++) Answer(play, Beating(NextAttack(play)));
            play.Run("wait 1.6");
            Assert.Equal("15", play.Text("CoinsText"));
            Assert.Equal("5", play.Text("CoinsMessage/CMCoinValue"));
            Assert.Equal(2, play.Find("PlayerIcon").GetComponent<Animator>().GetInteger("enemyID"));
            Assert.Equal("Minigames/12Casas/arena_taurus", play.Sprite("ArenaSymbol"));
            Assert.Equal(3, EnemyHealth(play));
            play.Run("wait 3.5");
            Assert.Null(play.Find("MessageMenu"));
        }
    }

    [Fact]
    public void LosingEveryHeartSavesTheCoinsAndReturnsToTheGame() {
        using (Play play = Duel()) {
            for (int i = 0; i < 3; i++) Answer(play, Beating(NextAttack(play)));
            // After the first foe, four unanswered rounds empty all four hearts.
            for (int i = 0; i < 4; i++) {
                NextAttack(play);
                Answer(play, 0);
            }
            Assert.Equal("Minigames/12Casas/bronze/bronze_dead", play.Sprite("PlayerObj"));
            play.Run("wait 7");
            Assert.Equal("Game", Engine.sceneName);
            // The 5 coins won are kept both in the save and in the live player.
            Assert.Equal(15, SaveData.LoadPlayer().pCoins);
            Assert.Equal(15, play.Player.PlayerCoins);
        }
    }

    [Fact]
    public void AWholeRunPaysEveryFoeAndTheBonus() {
        using (Play play = Duel()) {
            // Every round won: each foe has as many rounds as health, from 3 for Aries to 7 for Pisces.
            for (int round = 0; round < 3 + 3 + 3 + 4 + 4 + 4 + 5 + 5 + 6 + 6 + 7 + 7; round++) Answer(play, Beating(NextAttack(play)));
            Assert.Equal(12, play.Find("PlayerIcon").GetComponent<Animator>().GetInteger("enemyID"));
            play.Run("wait 1.6");
            Assert.True(play.Find("PlayerIcon").GetComponent<Animator>().GetBool("playerWin"));
            play.Run("wait 2.5");
            Assert.NotNull(play.Find("PlayerWonScreen"));
            Assert.Equal("120", play.Text("CoinsText"));
            play.Run("wait 5.5");
            Assert.Equal("Game", Engine.sceneName);
            Assert.Equal(10 + 12 * 5 + 50, SaveData.LoadPlayer().pCoins);
        }
    }

    [Fact]
    public void QuittingSavesAndReturnsToTheGame() {
        using (Play play = Duel()) {
            for (int i = 0; i < 3; i++) Answer(play, Beating(NextAttack(play)));
            // Quitting after the first foe saves the 15 coins and goes back to the Game scene.
            play.Run("wait 1.6", "click Exit");
            Assert.Equal("Game", Engine.sceneName);
            Assert.Equal(15, SaveData.LoadPlayer().pCoins);
        }
    }
}
