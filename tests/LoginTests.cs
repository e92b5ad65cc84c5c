/*
 * Drives start-up from the splash scene. It checks sign-in to the games service and the language
 * taken from the saved preference or from the system's LANG variable. It also checks the move on
 * to the Game scene, and the panel a failed sign-in leaves for retrying or going on. Each test
 * builds its own Play, which resets the scripts' static fields and removes its data folder when
 * disposed.
 */
using System;
using GooglePlayGames;
using TinyLocalization;
using UnityEngine;
using Xunit;

public class LoginTests {
    [Fact]
    public void SignInOpensTheGameInTheSavedLanguage() {
        using (Play play = new Play()) {
            // Play is built without a scene, so the preference is already stored when the splash
            // scene starts and reads it.
            PlayerPrefs.SetString("Language", "en");
            play.host.Start("SplashScreen");
            Assert.Equal("en", LocalizationManager.CurrentLanguage.code);

            // After 1.5 s the user is signed in but still on the splash screen; 2.5 s later, 4 s
            // in all, the Game scene has loaded.
            play.host.Wait(1.5f);
            Assert.True(Social.localUser.authenticated);
            Assert.Equal("SplashScreen", Engine.sceneName);
            play.host.Wait(2.5f);
            Assert.Equal("Game", Engine.sceneName);
        }
    }

    [Theory]
    [InlineData("pt_BR.UTF-8", "pt")]
    [InlineData("en_US.UTF-8", "en")]
    [InlineData("C.UTF-8", "en")]
    public void WithoutAPreferenceTheLanguageFollowsTheSystem(string lang, string code) {
        // LANG is process-wide, so its old value is put back in the finally block for the tests
        // that follow; a locale such as C.UTF-8 with no matching language falls back to en.
        string before = Environment.GetEnvironmentVariable("LANG");
        Environment.SetEnvironmentVariable("LANG", lang);
        try {
            using (Play play = new Play("SplashScreen")) {
                Assert.Equal(code, PlayerPrefs.GetString("Language"));
                Assert.Equal(code, LocalizationManager.CurrentLanguage.code);
            }
        } finally {
            Environment.SetEnvironmentVariable("LANG", before);
        }
    }

    [Fact]
    public void AFailedSignInShowsTheErrorPanelToRetryOrGoOn() {
        // With signIn false the sign-in fails; a retry hides the panel until the next failure
        // shows it again 1.2 s later.
        using (Play play = new Play("SplashScreen", signIn: false)) {
            play.host.Wait(1.5f);
            Assert.NotNull(play.Find("GPlayError"));

            play.Run("click LoginAgain");
            Assert.Null(play.Find("GPlayError"));
            play.host.Wait(1.2f);
            Assert.NotNull(play.Find("GPlayError"));

            PlayGamesPlatform.signInFails = false;
            play.Run("click LoginAgain", "wait 1.2");
            Assert.Null(play.Find("GPlayError"));
            Assert.True(Social.localUser.authenticated);
        }
        // A second Play starts again from a failing sign-in; declining the retry still reaches
        // Game, just unsigned.
        using (Play play = new Play("SplashScreen", signIn: false)) {
            play.Run("wait 1.5", "click GPlayErrorNo", "wait 2.5");
            Assert.Equal("Game", Engine.sceneName);
            Assert.False(Social.localUser.authenticated);
        }
    }
}
