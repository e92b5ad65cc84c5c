/*
 * Drives the wardrobe menu with scripted clicks and typing on a save holding two hats, then checks
 * that the menu, the player's cat data and the cat in the scene agree.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class WardrobeTests {
    [Fact]
    public void TheWardrobeRenamesCatsAndPutsOutfitsOnAndOff() {
        PlayerSaveData save = Play.Save(1, 2);
        save.pDebugMode = true;
        save.pHats = new List<PlayerRoupaClass> { new PlayerRoupaClass(0, 1, false), new PlayerRoupaClass(2, 1, false) };
        using (Play play = new Play("Game", save)) {
            play.Run("click OpenAllMenu", "click OpenWardrobeMenu");
            Assert.Equal("Cat1", play.Text("NameInput"));
            // With two cats, the left arrow is absent on the first cat and the right arrow on the
            // last.
            Assert.Null(play.Find("CatSetaLeft"));
            play.Run("click CatSetaRight");
            Assert.Equal("Cat2", play.Text("NameInput"));
            Assert.Equal("CatHelpers/cathelper3", play.Sprite("CatObj"));
            Assert.Null(play.Find("CatSetaRight"));

            play.Run("type InputCatName Mia");
            // Index 1 is the second cat, which is shown after one right click.
            Assert.Equal("Mia", play.Player.PlayerAllCats[1].catName);

            Assert.Equal("Roupas/Icones/chifreHI", play.Sprite("RoupaItem(Clone)#2/Image"));
            play.Run("click RoupaItem(Clone)#2");
            Assert.Equal("Roupas/Chapeus/chifreHI", play.Sprite("CatObj/Hat"));
            Assert.True(play.Player.PlayerAllCats[1].cHat);
            // This matches the first argument of the second hat entry in the save.
            Assert.Equal(2, play.Player.PlayerAllCats[1].cHatId);
            Assert.Equal("Roupas/Chapeus/chifreHI", play.Cat(2).transform.Find("Hat").GetComponent<UnityEngine.UI.Image>().sprite.name);

            // A second click on the same item takes the hat off in the preview, in the data and on
            // cat 2 in the scene.
            play.Run("click RoupaItem(Clone)#2");
            Assert.Null(play.Find("CatObj/Hat"));
            Assert.False(play.Player.PlayerAllCats[1].cHat);
            Assert.False(play.Cat(2).transform.Find("Hat").gameObject.activeSelf);

            play.Run("click CatSetaLeft");
            Assert.Equal("Cat1", play.Text("NameInput"));
        }
    }
}
