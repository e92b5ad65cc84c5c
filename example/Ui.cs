/*
 * Builds the example's scene objects in code. Obj makes a named GameObject, optionally under a
 * parent and inactive. Image, Text, Button, Toggle and Card add components to such objects, and
 * the extension helpers return the object so calls can chain. Buttons and toggles get persistent
 * listeners that name a target and a method; the UI stub's events look that method up by name when
 * they are raised. Localized connects a Localize by writing its private serialized fields through
 * reflection, using the key's UId from LocalizationManager, whose first lookup loads the
 * translation table.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using TinyLocalization;

/// <summary>
/// Scene objects made in code, in the plainest form a scene file would hold them. An object that a
/// field refers to is named after the field, capitalised; a button wired to a handler is named after
/// the handler ("Handler", or "Handler(argument)").
/// </summary>
static class Ui {
    public static GameObject Obj(string name, GameObject parent = null, bool active = true) {
        GameObject go = new GameObject(name);
        // With worldPositionStays false, the child keeps its local position, rotation and scale,
        // as a child stored in a scene would.
        if (parent != null) go.transform.SetParent(parent.transform, false);
        // Passing false makes the object start hidden. Card uses this for parts that a script
        // shows later.
        go.SetActive(active);
        return go;
    }

    public static GameObject Prefab(string name) { return Engine.MakePrefab(new GameObject(name)); }

    public static T Add<T>(this GameObject go) where T : Component { return go.AddComponent<T>(); }

    public static GameObject Tagged(this GameObject go, string tag) {
        go.tag = tag;
        return go;
    }

    /// <summary>
    /// Size and At need the object's transform to be a RectTransform; if it is not, the cast throws
    /// InvalidCastException.
    /// </summary>
    public static GameObject Size(this GameObject go, float width, float height) {
        ((RectTransform)go.transform).sizeDelta = new Vector2(width, height);
        return go;
    }

    public static GameObject At(this GameObject go, float x, float y) {
        ((RectTransform)go.transform).anchoredPosition = new Vector2(x, y);
        return go;
    }

    public static Image Image(string name, GameObject parent, bool active = true, string sprite = null) {
        Image image = Obj(name, parent, active).Add<Image>();
        // If no sprite lies at that path under Resources, Resources.Load gives null and the image
        // has no sprite.
        if (sprite != null) image.sprite = Resources.Load<Sprite>(sprite);
        return image;
    }

    public static Text Text(string name, GameObject parent, string text = "") {
        Text label = Obj(name, parent).Add<Text>();
        label.text = text;
        return label;
    }

    /// <summary>A button named after the handler it is wired to.</summary>
    public static Button Button(GameObject parent, Object target, string method, object argument = null) {
        // For example, Button(parent, login, "LoginAgain") is named "LoginAgain", and an argument
        // of 3 with method "Buy" gives "Buy(3)". Only a null argument leaves off the parentheses.
        return Button(argument == null ? method : method + "(" + argument + ")", parent, target, method, argument);
    }

    public static Button Button(string name, GameObject parent, Object target = null, string method = null, object argument = null, bool active = true) {
        GameObject go = Obj(name, parent, active);
        go.Add<Image>();
        Button button = go.Add<Button>();
        // With a null target the button gets no listener, and method and argument are ignored.
        if (target != null) button.onClick.AddPersistentListener(target, method, argument);
        return button;
    }

    public static Toggle Toggle(string name, GameObject parent, Object target, string method) {
        GameObject go = Obj(name, parent);
        go.Add<Image>();
        Toggle toggle = go.Add<Toggle>();
        // This listener has no constant argument, so when the toggle's value changes the new bool
        // is passed to the handler.
        toggle.onValueChanged.AddPersistentListener(target, method);
        return toggle;
    }

    /// <summary>A card face: the children CardImage, CardName, CardNumber and CardFrame.</summary>
    public static GameObject Card(string name, GameObject parent, bool copies) {
        // Without a parent the card is made as a prefab; with one it is made as a child of that
        // parent.
        GameObject card = parent == null ? Prefab(name) : Obj(name, parent);
        card.Size(250, 350).Add<Image>();
        Image("CardImage", card);
        Text("CardName", card);
        Text("CardNumber", card);
        Image("CardFrame", card);
        if (copies) {
            Image("CardCopiesBG", card, false);
            // Text has no active parameter, so the copies number is deactivated after it is made;
            // it stays hidden together with its background.
            Text("CardCopiesNumber", card).gameObject.SetActive(false);
        }
        return card;
    }

    /// <summary>Connects a Localize to a key, as the inspector sets its serialized fields.</summary>
    public static Localize Localized(this Text text, string key, params StringParameter[] parameters) {
        Localize localize = text.gameObject.Add<Localize>();
        Set(localize, "targetField", new Localize.TargetFieldInfo("text", typeof(string).FullName, typeof(Text).FullName));
        Set(localize, "isConnected", true);
        // GetLocalizationKey gives null for a name the table lacks, and reading UId then throws
        // NullReferenceException, so the key must exist.
        Set(localize, "keyUId", LocalizationManager.GetLocalizationKey(key).UId);
        Set(localize, "stringParameters", new List<StringParameter>(parameters));
        return localize;
    }

    static void Set(object target, string field, object value) {
        // GetField gives null when the runtime type declares no private instance field of that
        // name, and SetValue then throws NullReferenceException. The names above must match the
        // fields of Localize exactly.
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
    }
}
