/*
 * Drives the card screens of the Game scene through Play, a scripted session built from a scene
 * name, a save and an optional seed, which runs click, wait, tap and key commands and exposes the
 * player, texts, sprites and found objects. Each test builds a save, often through Cards, then
 * covers one flow: booster opening, gold packs, a middle-slot coin bonus, the Gato Planeta reward,
 * album paging, the enlarged card view, the themed albums and crafting. The fixed seeds make the
 * drawn cards repeatable, so the expected names, ids and bonuses hold only for the seed each test
 * uses.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CardTests {
    /// <summary>
    /// Puts a chosen collection, card id to copies owned, on a fresh Play.Save(1) save; the
    /// dictionary is assigned, not copied, so later edits to save.pPlayerCards change the same
    /// object.
    /// </summary>
    static PlayerSaveData Cards(Dictionary<int, int> cards) {
        PlayerSaveData save = Play.Save(1);
        save.pPlayerCards = cards;
        return save;
    }

    /// <summary>
    /// Seed 1 fixes the three drawn cards; the test checks them in the slots, in the live player
    /// and in the reloaded save, so the opening is written to disk at once.
    /// </summary>
    [Fact]
    public void OpeningAPackFillsThreeSlotsAndSavesTheCards() {
        using (Play play = new Play("Game", Play.Save(1), seed: 1)) {
            play.Run("click OpenAllMenu", "click OpenBoosterMenu", "click OpenBooster");
            // One opening brings the booster count to zero, which is why the later click on
            // OpenBooster must add no card.
            Assert.Equal(0, play.Player.PlayerBooster);
            Assert.Equal(new[] { "Marujo", "Peixes", "Fenrir" }, new[] { 1, 2, 3 }.Select(i => play.Text("CardOpen" + i + "/CardName")));
            Assert.Equal("003", play.Text("CardOpen1/CardNumber"));
            Assert.Equal(new[] { 2, 25, 50 }, play.Player.PlayerCards.Keys.OrderBy(k => k));
            Assert.Equal(new[] { 2, 25, 50 }, SaveData.LoadPlayer().pPlayerCards.Keys.OrderBy(k => k));
            Assert.True(play.Find("BoosterAnim").GetComponent<Animator>().GetBool("boosterOpen"));
            // DefaultMenu stays hidden through the opening and returns only after OpenBooster is
            // clicked with no booster left.
            Assert.Null(play.Find("DefaultMenu"));

            // The 1.2 second wait lets the opening animation end before SetaBack goes back to the
            // booster choice, which then reads 0x.
            play.Run("wait 1.2", "click SetaBack");
            Assert.Equal("0x", play.Text("BoosterNumberText"));
            play.Run("click OpenBooster");
            Assert.Equal(3, play.Player.PlayerCards.Count);
            Assert.NotNull(play.Find("DefaultMenu"));
        }
    }

    /// <summary>
    /// The save owns ids 0 to 59 once each, so a gold pack that gives three cards the collection
    /// lacks brings the count to 63 with every card still at one copy; SetaRight switches the big
    /// booster to the gold one.
    /// </summary>
    [Fact]
    public void AGoldPackGivesThreeCardsTheCollectionLacks() {
        PlayerSaveData save = Cards(Enumerable.Range(0, 60).ToDictionary(i => i, i => 1));
        save.pPlayerBoosterGold = 1;
        using (Play play = new Play("Game", save)) {
            play.Run("click OpenAllMenu", "click OpenBoosterMenu", "click SetaRight");
            Assert.Equal("Sprites/UI/BoosterSprites/BoosterGold", play.Sprite("BoosterBig"));
            Assert.Equal("1x", play.Text("BoosterNumberText"));
            play.Run("click OpenBooster");
            Assert.Equal(0, play.Player.PlayerBoosterGold);
            // The gold opening uses only the gold count; the normal booster count stays at 1.
            Assert.Equal(1, play.Player.PlayerBooster);
            Assert.Equal(63, play.Player.PlayerCards.Count);
            Assert.All(play.Player.PlayerCards.Values, copies => Assert.Equal(1, copies));
        }
    }

    /// <summary>
    /// Seed 5 turns the middle slot into a 100 coin bonus with the coin frame, so only two cards
    /// are added by this opening.
    /// </summary>
    [Fact]
    public void AMiddleSlotBonusIsPaidOnlyWhenTheOpeningEnds() {
        using (Play play = new Play("Game", Play.Save(1), seed: 5)) {
            play.Run("click OpenAllMenu", "click OpenBoosterMenu", "click OpenBooster");
            Assert.Equal("100", play.Text("CardOpen2/CardName"));
            Assert.Equal("Sprites/FrameCoin", play.Sprite("CardOpen2/CardFrame"));
            Assert.Equal(2, play.Player.PlayerCards.Count);

            // The bonus is paid late: coins read 100 half a second after SetaBack, with
            // DefaultMenu still hidden, and 200 after 0.6 seconds more.
            play.Run("click SetaBack", "wait 0.5");
            Assert.Equal(100, play.Player.PlayerCoins);
            Assert.Null(play.Find("DefaultMenu"));
            play.Run("wait 0.6");
            Assert.Equal(200, play.Player.PlayerCoins);
            Assert.Equal("100", play.Text("CoinsMessage/CMCoinValue"));
        }
        // Seed 3 opens the same save and still leaves the booster count at 1 after the wait,
        // unlike seed 1, which leaves 0.
        using (Play play = new Play("Game", Play.Save(1), seed: 3)) {
            play.Run("click OpenAllMenu", "click OpenBoosterMenu", "click OpenBooster", "wait 1.2");
            Assert.Equal(1, play.Player.PlayerBooster);
        }
    }

    /// <summary>
    /// Owning ids 8 to 12 and opening a booster grants card 13 and shows SpecialMenu/GatoPlaneta;
    /// the second opening, paid by the second booster, must neither show the menu again nor add a
    /// copy.
    /// </summary>
    [Fact]
    public void OwningCardsEightToTwelveGivesGatoPlanetaOnce() {
        PlayerSaveData save = Cards(Enumerable.Range(8, 5).ToDictionary(i => i, i => 1));
        save.pPlayerBooster = 2;
        using (Play play = new Play("Game", save)) {
            play.Run("click OpenAllMenu", "click OpenAlbumMenu", "click SetaR");
            // One SetaR reaches the elemental album, where slot 13 has its Frame hidden while card
            // 13 is not owned.
            GameObject slot = play.Find("ElementalAlbum/CardObj13");
            Assert.False(slot.transform.Find("Frame").gameObject.activeSelf);
            play.Run("click RoomButton", "click OpenAllMenu", "click OpenBoosterMenu", "click OpenBooster", "wait 1.2", "click SetaBack");
            Assert.Equal(1, play.Player.PlayerCards[13]);
            Assert.NotNull(play.Find("SpecialMenu/GatoPlaneta"));
            play.Run("click CloseSpecialMenu");
            Assert.Null(play.Find("SpecialMenu"));

            play.Run("tap", "click OpenBooster", "wait 1.2", "click SetaBack");
            Assert.Null(play.Find("SpecialMenu"));
            Assert.Equal(1, play.Player.PlayerCards[13]);
            // The next opening shows the legendary card, now owned, whole in its album slot.
            Assert.True(slot.transform.Find("Frame").gameObject.activeSelf);
            Assert.True(slot.transform.Find("CName").gameObject.activeSelf);
            // An alpha of 1 times 255 gives 255, so the owned card's image is fully opaque.
            Assert.Equal(255, (int)(slot.GetComponent<Image>().color.a * 255));
        }
    }

    [Fact]
    public void TheAlbumPagesThroughTheCardsWithTheirLooks() {
        // Removing 8 from pPlayerPacks makes the pack 8 cards appear locked later in the album.
        PlayerSaveData save = Cards(new Dictionary<int, int> { { 0, 1 }, { 1, 3 } });
        save.pPlayerPacks.Remove(8);
        using (Play play = new Play("Game", save)) {
            play.Run("click OpenAllMenu", "click OpenAlbumMenu");
            Assert.Equal("1/18", play.Text("TextPage"));
            Assert.Null(play.Find("AlbumMenu/SetaLeft"));
            // The first two clones are the owned cards, with an image, the V2 frame and a 3x copy
            // count, while the third, unowned, keeps its name but has no image and the black
            // frame.
            GameObject owned = play.Find("CardContainer/CardPrefab(Clone)#1");
            Assert.True(owned.transform.Find("CardImage").gameObject.activeSelf);
            Assert.Equal("CardsFrames/CardFrameV2", play.Sprite("CardContainer/CardPrefab(Clone)#1/CardFrame"));
            Assert.Equal("3x", play.Text("CardContainer/CardPrefab(Clone)#2/CardCopiesNumber"));
            Assert.Null(play.Find("CardContainer/CardPrefab(Clone)#3/CardImage"));
            Assert.Equal("Marujo", play.Text("CardContainer/CardPrefab(Clone)#3/CardName"));
            Assert.Equal("Sprites/CardBlack", play.Sprite("CardContainer/CardPrefab(Clone)#3/CardFrame"));

            for (int i = 0; i < 7; i++) play.Run("click AlbumMenu/SetaRight");
            Assert.Equal("8/18", play.Text("TextPage"));
            // Page 8 ends the food cards and starts the ones of pack 8, which this player lacks.
            GameObject locked = play.Find("CardContainer/CardPrefab(Clone)#9");
            Assert.Equal("8", locked.transform.Find("CardChainNumber").GetComponent<Text>().text);
            Assert.Equal("Sprites/CardChain", locked.transform.Find("CardFrame").GetComponent<Image>().sprite.name);
            Assert.False(locked.transform.Find("CardName").gameObject.activeSelf);
            // Twelve more clicks reach page 18 of 18, where the right arrow is removed.
            for (int i = 0; i < 12; i++) play.Run("click AlbumMenu/SetaRight");
            Assert.Equal("18/18", play.Text("TextPage"));
            Assert.Null(play.Find("AlbumMenu/SetaRight"));

            // The CollectedCards filter leaves only the two owned cards, on one page.
            play.Run("click CollectedCards");
            Assert.Equal("1/1", play.Text("TextPage"));
            Assert.Equal(2, play.Find("CardContainer").transform.childCount);
        }
    }

    /// <summary>
    /// Clicking a card that is not owned must not enlarge it; CardView.cardBigView is a static
    /// flag, read straight from the type.
    /// </summary>
    [Fact]
    public void AnOwnedCardIsEnlargedByAClickAndClosedByAnother() {
        using (Play play = new Play("Game", Cards(new Dictionary<int, int> { { 0, 1 } }))) {
            play.Run("click OpenAllMenu", "click OpenAlbumMenu", "click CardContainer/CardPrefab(Clone)#2");
            Assert.False(CardView.cardBigView);

            play.Run("click CardContainer/CardPrefab(Clone)#1", "wait 0.2");
            Assert.True(CardView.cardBigView);
            // The enlarged card is a clone of the clicked clone at double scale; while it is open
            // the CollectedCards toggle is disabled and SetaRight leaves the page at 1/18.
            GameObject big = play.Find("CardContainer/CardPrefab(Clone)(Clone)");
            Assert.Equal(2, big.transform.localScale.x);
            Assert.False(play.Find("CollectedCards").GetComponent<Toggle>().interactable);
            play.Run("click AlbumMenu/SetaRight");
            Assert.Equal("1/18", play.Text("TextPage"));

            // Clicking the enlarged copy and waiting 0.2 seconds clears the flag and destroys the
            // copy.
            play.Run("click CardContainer/CardPrefab(Clone)(Clone)", "wait 0.2");
            Assert.False(CardView.cardBigView);
            Assert.Null(play.Find("CardContainer/CardPrefab(Clone)(Clone)"));
        }
    }

    [Fact]
    public void TheThemedAlbumsStepOneToEightAndShowTheCardsABoosterBrings() {
        using (Play play = new Play("Game", Play.Save(1), seed: 1)) {
            play.Run("click OpenAllMenu", "click OpenAlbumMenu");
            // Eight themed albums are reached one at a time by SetaR and SetaL, each arrow removed
            // at its end, the left arrow key stepping back one, and only one album present at any
            // time.
            Assert.Null(play.Find("PirateAlbum/CardObj2/CardImage"));
            for (int i = 0; i < 7; i++) play.Run("click SetaR");
            Assert.NotNull(play.Find("TrabalhoAlbum"));
            Assert.Null(play.Find("SetaR"));
            play.Run("key LeftArrow");
            Assert.NotNull(play.Find("EgitoAlbum"));
            for (int i = 0; i < 7; i++) play.Run("click SetaL");
            Assert.NotNull(play.Find("PirateAlbum"));
            Assert.Null(play.Find("SetaL"));
            Assert.Single(new[] { "PirateAlbum", "ElementalAlbum", "ZodiacAlbum", "FoodAlbum", "GregosAlbum", "NordicAlbum", "EgitoAlbum", "TrabalhoAlbum" }, a => play.Find(a) != null);

            // Opening the seed 1 booster adds Marujo, whose sprite 01003 and name then show both
            // in pirate album slot 2 and in the card list.
            play.Run("click RoomButton", "click OpenAllMenu", "click OpenBoosterMenu", "click OpenBooster", "click CloseBoosterMenu", "click CloseBoosterMenu", "click OpenAlbumMenu");
            Assert.Equal("CardsSprites/01003", play.Sprite("PirateAlbum/CardObj2/CardImage"));
            Assert.Equal("CardsSprites/01003", play.Sprite("CardContainer/CardPrefab(Clone)#3/CardImage"));
            Assert.Equal("Marujo", play.Text("PirateAlbum/CardObj2/CName"));
        }
    }

    [Fact]
    public void CraftingTradesADuplicateForItsReward() {
        // Ids 0 to 7 and 13 are owned twice and id 20 once, so nine cards have a spare copy: six
        // on the first selection page and three on the next, with 1x counting the spare, not the
        // copies owned.
        PlayerSaveData save = Cards(Enumerable.Range(0, 8).ToDictionary(i => i, i => 2));
        save.pPlayerCards[13] = 2;
        save.pPlayerCards[20] = 1;
        using (Play play = new Play("Game", save)) {
            play.Run("click OpenAllMenu", "click OpenCraftMenu", "click OpenSelectCard");
            Assert.Equal(6, play.Find("CardContainer").transform.childCount);
            Assert.Equal("1x", play.Text("CardContainer/CardPrefab(Clone)#1/CardCopiesNumber"));
            play.Run("click CardSelect/SetaRight");
            Assert.Equal(new[] { "Sereia", "Capitão Ahab", "Gato Planeta" },
                Enumerable.Range(1, 3).Select(i => play.Text("CardContainer/CardPrefab(Clone)#" + i + "/CardName")));

            // Choosing card 13 closes the list and shows it in CardWhiteSelect; forging drops it
            // to one copy, and rubies read 50 at once and 100 after 1.2 seconds.
            play.Run("click CardContainer/CardPrefab(Clone)#3");
            Assert.Null(play.Find("CardSelect"));
            Assert.Equal("Gato Planeta", play.Text("CardWhiteSelect/CardName"));
            play.Run("click ForjarButton");
            Assert.Equal(1, play.Player.PlayerCards[13]);
            Assert.Equal(50, play.Player.PlayerRuby);
            play.Run("wait 1.2");
            Assert.Equal(100, play.Player.PlayerRuby);
            Assert.Equal("Sprites/UI/rubyIcon", play.Sprite("CoinsMessage/CMCoin"));
            play.Run("tap");
            Assert.False(play.Find("CraftMenu").GetComponent<Animator>().GetBool("craftCard"));

            // Forging card 0 pays coins instead, and the amount shown in the message is added to
            // the 100 the player had.
            play.Run("click OpenSelectCard", "click CardContainer/CardPrefab(Clone)#1", "click ForjarButton", "wait 1.2");
            Assert.Equal(1, play.Player.PlayerCards[0]);
            Assert.Equal(100 + int.Parse(play.Text("CoinsMessage/CMCoinValue")), play.Player.PlayerCoins);
        }
        // With no card owned twice, OpenSelectCard opens no selection.
        using (Play play = new Play("Game", Cards(new Dictionary<int, int> { { 0, 1 } }))) {
            play.Run("click OpenAllMenu", "click OpenCraftMenu", "click OpenSelectCard");
            Assert.Null(play.Find("CardSelect"));
        }
    }
}
