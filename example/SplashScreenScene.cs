using UnityEngine;
using UnityEngine.UI;
using static Ui;

/// <summary>The SplashScreen scene: sign-in, then the Game scene loads.</summary>
static class SplashScreenScene {
    public static void Build(Host host) {
        LoginControl login = Obj("LoginControl").Add<LoginControl>();

        login.gPlayError = Image("GPlayError", null, false).gameObject;
        Button(login.gPlayError, login, "LoginAgain");
        Button(login.gPlayError, login, "GPlayErrorNo");

        login.loadingObj = Obj("LoadingObj");
        login.loadingObj.Add<Slider>().maxValue = 100;
        Animator loading = login.loadingObj.Add<Animator>();
        login.loadingObj.Add<LoginLoadingObj>();
        login.loadText = Text("LoadText", null);

        // The loading clip starts with the scene; the one that loadComplete starts ends the load.
        host.After(Host.ClipTime, login.loadingObj, "StartLoad");
        host.OnClip(loading, "loadComplete", true, login.loadingObj, "LoadGame");
    }
}
