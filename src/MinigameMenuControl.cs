/*
 * Shows or hides the minigame focus panel and starts the "12Casas" minigame. LoadScene replaces
 * the current scene rather than adding to it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MinigameMenuControl : MonoBehaviour
{
    public GameObject MinigameFocus;
    


    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void OpenMinigameFocus()
    {
        MinigameFocus.SetActive(true);
    }

    public void CloseMinigamefocus()
    {
        MinigameFocus.SetActive(false);
    }

    public void StartMinigame12casas()
    {
        SceneManager.LoadScene("12Casas");
    }


}
