/*
 * Picks the UI language, sets up Google Play Games as the social platform, and runs sign-in when
 * asked through the static startLoad flag. A successful sign-in sets the loading animator's
 * loadComplete flag, while a failure shows an error panel where the player can retry or skip.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Networking;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;
using GooglePlayGames.BasicApi;
using DG.Tweening;

public class LoginControl : MonoBehaviour
{
    public GameObject gPlayError;
    public static bool startLoad = false;
    public GameObject loadingObj;
    public Text loadText;

    private void Awake()
    {
        // A saved language always wins; only the first launch derives it from the system language.
        if (PlayerPrefs.HasKey("Language"))
        {
            TinyLocalization.LocalizationManager.ChangeLanguage(PlayerPrefs.GetString("Language"));
        }
        else
        {
            // Portuguese maps to "pt" and every other system language, English included, falls
            // back to "en".
            if (Application.systemLanguage == SystemLanguage.Portuguese)
            {
                PlayerPrefs.SetString("Language", "pt");
                TinyLocalization.LocalizationManager.ChangeLanguage(PlayerPrefs.GetString("Language"));
            }
            else if (Application.systemLanguage == SystemLanguage.English)
            {
                PlayerPrefs.SetString("Language", "en");
                TinyLocalization.LocalizationManager.ChangeLanguage(PlayerPrefs.GetString("Language"));
            }
            else
            {
                PlayerPrefs.SetString("Language", "en");
                TinyLocalization.LocalizationManager.ChangeLanguage(PlayerPrefs.GetString("Language"));
            }
        }

        // The Play Games configuration must be registered before Activate, which makes it the
        // platform behind Social.localUser.
        PlayGamesClientConfiguration config = new PlayGamesClientConfiguration.Builder()
            .AddOauthScope("profile")
            .EnableSavedGames()
            .RequestEmail()
            .Build();
        PlayGamesPlatform.InitializeInstance(config);
        PlayGamesPlatform.DebugLogEnabled = true;
        PlayGamesPlatform.Activate();
    }

    void Update()
    {
        loadText.text = loadingObj.GetComponent<Slider>().value + "%";

        // Other objects, such as LoginLoadingObj.StartLoad, can set the static flag. It is cleared
        // right after, so each request starts one sign-in.
        if (startLoad == true)
        {
            BeginLogin();
            startLoad = false;
        }
    }

    public void BeginLogin()
    {
        Social.localUser.Authenticate((success) => {
            if (success)
            {
                Debug.Log("PlayServicesSucesso");
                loadingObj.GetComponent<Animator>().SetBool("loadComplete", true);
            } else
            {
                gPlayError.SetActive(true);
            }
        }) ;
    }

    public void LoginAgain()
    {
        gPlayError.SetActive(false);
        // The one-second wait inside WaitLogin delays the retry before the flag is raised again.
        StartCoroutine("WaitLogin");
    }

    IEnumerator WaitLogin()
    {
        yield return new WaitForSeconds(1);

        startLoad = true;
    }

    /// <summary>
    /// Skipping sign-in takes the same path as a successful one.
    /// </summary>
    public void GPlayErrorNo()
    {
        gPlayError.SetActive(false);
        loadingObj.GetComponent<Animator>().SetBool("loadComplete", true);
    }

}
