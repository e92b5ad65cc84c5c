// Stand-in for Google Play Games (namespaces GooglePlayGames, GooglePlayGames.BasicApi), a sign-in
// service: once Activate() has run it answers Social. Sign-in signs in a local player unless
// signInFails is set (the example's --no-signin, or a test's own call). Achievements are logged.
using System;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames.BasicApi;

namespace GooglePlayGames {
    public class PlayGamesPlatform : ISocialPlatform {
        public static bool DebugLogEnabled;
        /// <summary>Set by the host or a test: every sign-in then fails.</summary>
        public static bool signInFails;

        public static PlayGamesPlatform Instance { get; private set; }

        readonly LocalUser user = new LocalUser();

        public static void InitializeInstance(PlayGamesClientConfiguration configuration) {
            Instance = new PlayGamesPlatform();
        }

        public static PlayGamesPlatform Activate() {
            if (Instance == null) Instance = new PlayGamesPlatform();
            Social.Active = Instance;
            return Instance;
        }

        internal static void Forget() { Instance = null; }

        public ILocalUser localUser { get { return user; } }

        public void SignOut() {
            user.authenticated = false;
            if (DebugLogEnabled) Debug.Log("Play Games: signed out");
        }

        public void ReportProgress(string achievementID, double progress, Action<bool> callback) {
            Debug.Log("Play Games: achievement " + achievementID + " at " + progress + "%");
            callback(true);
        }

        public void ShowAchievementsUI() { Debug.Log("Play Games: achievements shown"); }

        class LocalUser : ILocalUser {
            public bool authenticated { get; set; }

            public void Authenticate(Action<bool> callback) {
                authenticated = !signInFails;
                if (DebugLogEnabled) Debug.Log("Play Games: sign-in " + (authenticated ? "succeeded" : "failed"));
                callback(authenticated);
            }
        }
    }
}

namespace GooglePlayGames.BasicApi {
    public class PlayGamesClientConfiguration {
        public class Builder {
            public Builder AddOauthScope(string scope) { return this; }
            public Builder EnableSavedGames() { return this; }
            public Builder RequestEmail() { return this; }
            public PlayGamesClientConfiguration Build() { return new PlayGamesClientConfiguration(); }
        }
    }
}
