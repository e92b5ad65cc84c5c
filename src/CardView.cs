/*
 * Enlarges a clicked album card by cloning it into the same parent. The clone grows to twice its
 * size at the parent's position over 0.15 seconds and shrinks back when clicked. The static
 * cardBigView flag allows one enlarged card at a time and is also read by
 * BoosterMenuControl.SetaBack.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class CardView : MonoBehaviour{
    public static bool cardBigView = false;

    GameObject cardclone, menus, currentCardBig;
    float posX, posY;
    Vector3 lastPos;
    float tweenTime = 0.15f;
    Button cardButton;

    void Start() {
        DG.Tweening.DOTween.Init();
        cardclone = this.gameObject;
        cardButton = GetComponent<Button>();
        menus = cardclone.transform.parent.gameObject;
        // Target point for the enlarged clone, taken once from the parent's position at Start.
        posX = menus.transform.position.x;
        posY = menus.transform.position.y;
        lastPos = transform.position;

        cardButton.onClick.AddListener( () => {
            OpenCardview();
        });
    }

    void Update() {

    }

    public void OpenCardview() {
        if (!cardBigView) {
            // Only cards whose image is visible, meaning owned cards in CardObj, can be enlarged.
            if (transform.Find("CardImage").gameObject.activeSelf) {
                cardBigView = true;
                currentCardBig = Instantiate(cardclone, menus.transform);
                lastPos = currentCardBig.transform.position;

                // The clone copies the original's button listeners. Removing them stops a click on
                // the clone from running OpenCardview again.
                currentCardBig.GetComponent<Button>().onClick.RemoveAllListeners();

                // The close listener is added only after the grow tween ends, so clicks during the
                // grow are ignored.
                currentCardBig.transform.DOScale(new Vector3(2f, 2f, 0f), tweenTime).OnComplete(AddCloseListener);
                currentCardBig.transform.DOMove(new Vector3(posX, posY, currentCardBig.transform.position.z), tweenTime);
            }
        }
    }

    public void AddCloseListener() {
        currentCardBig.GetComponent<Button>().onClick.AddListener(() => {
            CloseCardView();
        });
    }

    public void CloseCardView() {

        // The flag clears immediately, so another card can open while this one is still shrinking.
        // The shrinking clone is kept here, so a card opened meanwhile is not the one destroyed.
        cardBigView = false;
        GameObject cardBig = currentCardBig;

        currentCardBig.transform.DOScale(new Vector3(1f, 1f, 1f), tweenTime).OnComplete(() => { Destroy(cardBig); });
        currentCardBig.transform.DOMove(new Vector3(lastPos.x, lastPos.y, lastPos.z), tweenTime);
    }

    public void DestroyCardBig() {
        // Removes the clone at once without a tween. It does not change cardBigView.
        Destroy(currentCardBig);
    }
}
