/*
 * Shows one of eight album pages at a time in a single ScrollRect, moved by the on-screen arrows
 * or the keyboard arrow keys. SetaRight and SetaLeft step currentScene within 1 to 8 and show or
 * hide the arrows at the ends. ChangeAlbumScene then hides every album, activates the chosen one,
 * makes it the scroll content and resets its position. currentScene is the only navigation state
 * and starts at 1 in Start.
 */
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.SceneManagement;

public class AlbumSceneControl : MonoBehaviour {

    public ScrollRect albumScroll;

    /// <summary>
    /// Each album is a separate content object. DeactiveAllAlbuns calls SetActive on every one of
    /// them, so all eight must be assigned.
    /// </summary>
    public GameObject pirateAlbum, elementalAlbum, zodiacAlbum, foodAlbum, gregosAlbum, nordicAlbum, egitoAlbum, trabalhoAlbum;
    /// <summary>
    /// The next and previous arrows. setaR is hidden on the last page and setaL on the first.
    /// </summary>
    public GameObject setaR, setaL;

    GameObject currentAlbumObj;

    /// <summary>
    /// Page numbers start at 1, not 0. totalScene must equal the highest index so the right arrow
    /// stops on the last album.
    /// </summary>
    const int PIRATEINDEX = 1;
    const int ELEMENTALINDEX = 2;
    const int ZODIACINDEX = 3;
    const int FOODINDEX = 4;
    const int GREGOINDEX = 5;
    const int NORDICINDEX = 6;
    const int EGITOINDEX = 7;
    const int TRABALHOINDEX = 8;

    int currentScene;
    int totalScene = 8;

    void Start() {
        currentScene = PIRATEINDEX;
    }

    void Update() {
        if (Input.GetKeyDown(KeyCode.RightArrow)) {
            SetaRight();
        }
        if (Input.GetKeyDown(KeyCode.LeftArrow)) {
            SetaLeft();
        }
    }

    void ChangeAlbumScene() {
        // Stops any leftover inertia so the old album's scrolling velocity is not carried onto the
        // new content.
        albumScroll.StopMovement();

        DeactiveAllAlbuns();

        switch (currentScene) {
            case PIRATEINDEX:
                pirateAlbum.SetActive(true);
                currentAlbumObj = pirateAlbum;
                albumScroll.content = pirateAlbum.GetComponent<RectTransform>();
            break;

            case ELEMENTALINDEX:
                elementalAlbum.SetActive(true);
                currentAlbumObj = elementalAlbum;
                albumScroll.content = elementalAlbum.GetComponent<RectTransform>();
            break;

            case ZODIACINDEX:
                zodiacAlbum.SetActive(true);
                currentAlbumObj = zodiacAlbum;
                albumScroll.content = zodiacAlbum.GetComponent<RectTransform>();
            break;

            case FOODINDEX:
                foodAlbum.SetActive(true);
                currentAlbumObj = foodAlbum;
                albumScroll.content = foodAlbum.GetComponent<RectTransform>();
            break;

            case GREGOINDEX:
                gregosAlbum.SetActive(true);
                currentAlbumObj = gregosAlbum;
                albumScroll.content = gregosAlbum.GetComponent<RectTransform>();
            break;

            case NORDICINDEX:
                nordicAlbum.SetActive(true);
                currentAlbumObj = nordicAlbum;
                albumScroll.content = nordicAlbum.GetComponent<RectTransform>();
            break;

            case EGITOINDEX:
                egitoAlbum.SetActive(true);
                currentAlbumObj = egitoAlbum;
                albumScroll.content = egitoAlbum.GetComponent<RectTransform>();
            break;

            case TRABALHOINDEX:
                trabalhoAlbum.SetActive(true);
                currentAlbumObj = trabalhoAlbum;
                albumScroll.content = trabalhoAlbum.GetComponent<RectTransform>();
            break;

            // Any index outside 1..8 falls back to the first album.
            default:
                pirateAlbum.SetActive(true);
                currentAlbumObj = pirateAlbum;
                albumScroll.content = pirateAlbum.GetComponent<RectTransform>();
            break;
        }

        // Resets the shown album to its origin so each page opens at its start rather than where
        // it was last scrolled. The Vector3 converts to the Vector2 anchoredPosition, dropping z.
        currentAlbumObj.GetComponent<RectTransform>().anchoredPosition = new Vector3(0, 0, 0);

    }

    public void SetaRight() {
        // Example: from 7 this becomes 8, reaches the limit, stays 8 and hides the right arrow.
        // From 8 the step to 9 is clamped back to 8, so the keyboard key cannot pass the end even
        // while the arrow is hidden.
        currentScene++;
        setaL.SetActive(true);

        if (currentScene >= totalScene) {
            currentScene = totalScene;
            setaR.SetActive(false);
        }

        ChangeAlbumScene();
    }

    public void SetaLeft() {
        // Mirror of SetaRight: from 2 this becomes 1 and the left arrow hides; any step below 1 is
        // clamped back to 1.
        currentScene--;
        setaR.SetActive(true);

        if (currentScene <= 1) {
            currentScene = 1;
            setaL.SetActive(false);
        }

        ChangeAlbumScene();
    }

    void DeactiveAllAlbuns() {
        pirateAlbum.SetActive(false);
        elementalAlbum.SetActive(false);
        zodiacAlbum.SetActive(false);
        foodAlbum.SetActive(false);
        gregosAlbum.SetActive(false);
        nordicAlbum.SetActive(false);
        egitoAlbum.SetActive(false);
        trabalhoAlbum.SetActive(false);
    }
}
