/*
 * Loads the "Game" scene in the background but holds back its activation. It switches only once
 * startscene is true and loading has reached Unity's 0.9 hold point.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoginLoadingObj : MonoBehaviour
{
    private AsyncOperation sceneLoad;
    bool startscene;
    // Start is called before the first frame update
    void Start()
    {
        sceneLoad = SceneManager.LoadSceneAsync("Game");
        sceneLoad.allowSceneActivation = false;
    }

    /// <summary>
    /// Sign-in is requested through LoginControl's static flag rather than a direct call.
    /// </summary>
    public void StartLoad()
    {
        LoginControl.startLoad = true;
    }


    // Update is called once per frame
    void Update()
    {
        if (startscene == true && sceneLoad.progress >= 0.9f)
        {
            sceneLoad.allowSceneActivation = true;
        }
    }

    IEnumerator LoadGame()
    {
        yield return new WaitForSeconds(1);

        startscene = true;
    }
}
