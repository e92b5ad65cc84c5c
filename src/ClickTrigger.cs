using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

// Classe para 'destruir' os menus de cats
public class ClickTrigger : MonoBehaviour, IPointerDownHandler {

    /// <summary>
    /// Only sets the flag; the menus close on the next Update of a CatMenu.
    /// </summary>
    public void OnPointerDown(PointerEventData eventData) {

       CatMenu.clearCatMenus = true;

    }
}
