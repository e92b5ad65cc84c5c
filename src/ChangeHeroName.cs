/*
 * Pushes heroName into the sibling Localize component's "heroName" parameter on every frame, so
 * the translation is reapplied each frame.
 */
using UnityEngine;
using TinyLocalization;

public class ChangeHeroName : MonoBehaviour
{
    public string heroName = "Max";

    void Update(){
        GetComponent<Localize>().SetStringParameter("heroName", heroName);
    }
}
