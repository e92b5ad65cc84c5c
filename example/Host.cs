/*
 * Runs scenes headless, driven by typed commands. The constructor resets the engine, sets the data
 * path and the sign-in outcome, subscribes to animator parameter changes and registers the four
 * scene builders. Frame steps the engine by FrameTime, then sends every pending event whose time
 * has come. OnClip records which parameter starts which clip, and OnParameter turns a matching
 * change into a pending event ClipTime later. Run parses a command, finds its target with Find,
 * and calls Click, Tap, Type or the engine; Dispose must run to drop the static subscription.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using GooglePlayGames;

/// <summary>
/// The host's part, which Unity plays around the scripts: it registers one builder per scene, runs
/// the frame loop, sends the animation events that the clips would send, and turns a player's typed
/// commands into input.
/// </summary>
public class Host : IDisposable {
    /// <summary>
    /// One frame is 0.05 seconds, so one second of Wait is 20 frames.
    /// </summary>
    public const float FrameTime = 0.05f;
    /// <summary>An animation event comes about this long after the parameter that starts its clip.</summary>
    public const float ClipTime = 1f;

    /// <summary>
    /// These are events waiting for their time; Frame removes each one once Time.time reaches its
    /// time.
    /// </summary>
    readonly List<(float time, GameObject target, string method)> pending = new List<(float, GameObject, string)>();
    /// <summary>
    /// This is the registry that OnParameter scans; each entry pairs a parameter change on an
    /// animator with the event that its clip sends.
    /// </summary>
    readonly List<(Animator animator, string parameter, object value, GameObject target, string method)> clips =
        new List<(Animator, string, object, GameObject, string)>();

    public Host(string dataPath, bool signIn = true) {
        // The engine is reset before anything else, so scenes and state from a previous Host do
        // not carry over.
        Engine.Reset();
        Application.persistentDataPath = dataPath;
        PlayGamesPlatform.signInFails = !signIn;
        // The event is static, so this handler stays subscribed until Dispose runs.
        Animator.ParameterChanged += OnParameter;
        Engine.RegisterScene("SplashScreen", () => SplashScreenScene.Build(this));
        Engine.RegisterScene("Game", () => GameScene.Build(this));
        Engine.RegisterScene("12Casas", () => Casas12Scene.Build(this));
        Engine.RegisterScene("LocalizationDemo", () => LocalizationDemoScene.Build(this));
    }

    public void Dispose() { Animator.ParameterChanged -= OnParameter; }

    public void Start(string scene) {
        Engine.LoadScene(scene);
        // One frame right after loading lets the new scene's objects start.
        Frame();
    }

    public void Frame() {
        Engine.Frame(FrameTime);
        // The due entries are copied with ToList before removing them. Events added while sending
        // wait in pending for a later Frame, and a target that has been destroyed is dropped
        // without a send.
        foreach (var p in pending.Where(p => p.time <= Time.time).ToList()) {
            pending.Remove(p);
            if (p.target) Engine.SendMessage(p.target, p.method);
        }
    }

    public void Wait(float seconds) {
        // The loop stops half a frame short to absorb float drift. Wait(1) runs t = 0, 0.05 and so
        // on up to 0.95, which is 20 frames, and Wait(0.02) runs none.
        for (float t = 0; t < seconds - FrameTime / 2; t += FrameTime) Frame();
    }

    /// <summary>Sends an animation event to the target once the clip has played.</summary>
    public void After(float seconds, GameObject target, string method) { pending.Add((Time.time + seconds, target, method)); }

    /// <summary>The clip that the parameter starts ends with an event to the target.</summary>
    public void OnClip(Animator animator, string parameter, object value, GameObject target, string method) {
        // Entries whose animator has been destroyed are pruned on each registration.
        clips.RemoveAll(c => !c.animator);
        clips.Add((animator, parameter, value, target, method));
    }

    void OnParameter(Animator animator, string parameter, object value) {
        foreach (var c in clips) {
            // Every matching entry queues its own event, so two registrations of the same clip
            // send twice.
            if (c.animator == animator && c.parameter == parameter && c.value.Equals(value)) After(ClipTime, c.target, c.method);
        }
    }

    // ---- a player's input ----

    public void Click(GameObject target) {
        Input.SetMouseButtonDown();
        // Pointer-down goes to the nearest object, from the target upward, that has any
        // IPointerDownHandler; every handler on that one object gets it, and objects higher up get
        // none.
        for (Transform t = target.transform; t != null; t = t.parent) {
            IPointerDownHandler[] handlers = t.gameObject.GetComponents<IPointerDownHandler>();
            if (handlers.Length == 0) continue;
            foreach (IPointerDownHandler h in handlers) Safely(() => h.OnPointerDown(new PointerEventData()));
            break;
        }
        // A frame runs between pointer-down and click, so the click is skipped if that frame
        // deactivated the target.
        Frame();
        // A Button is checked before a Toggle on each object. The first enabled one stops the walk
        // even when it is not interactable, so it blocks any button on its parents.
        for (Transform t = target && target.activeInHierarchy ? target.transform : null; t != null; t = t.parent) {
            Button button = t.GetComponent<Button>();
            Toggle toggle = t.GetComponent<Toggle>();
            if (button != null && button.enabled) {
                if (button.interactable) Safely(() => button.onClick.Invoke());
                break;
            }
            if (toggle != null && toggle.enabled) {
                if (toggle.interactable) Safely(() => toggle.isOn = !toggle.isOn);
                break;
            }
        }
        Frame();
    }

    public void Tap() {
        // A tap presses the mouse with no target and lets two frames see it.
        Input.SetMouseButtonDown();
        Frame();
        Frame();
    }

    public void Type(GameObject target, string text) {
        InputField field = target.GetComponent<InputField>();
        if (field == null) { Console.WriteLine("No input field at " + target.name); return; }
        field.text = text;
        // Setting the text does not call ChangeName-style handlers by itself, so onEndEdit is
        // invoked explicitly with the same text.
        Safely(() => field.onEndEdit.Invoke(text));
        Frame();
    }

    /// <summary>
    /// A handler's exception is logged rather than thrown, so one failing handler does not end the
    /// command loop.
    /// </summary>
    static void Safely(Action action) {
        try {
            action();
        } catch (Exception e) {
            Debug.LogException(e);
        }
    }

    /// <summary>
    /// PATH: names from the root down, each a descendant of the one before; the first active match.
    /// "#n" after a name takes the n-th match (counting from 1) of the path up to there.
    /// </summary>
    public static GameObject Find(string path) {
        // The search covers every object under every root, in the order that Engine.Tree gives.
        return Find(path, Engine.RootObjects.SelectMany(Engine.Tree));
    }

    static GameObject Find(string path, IEnumerable<GameObject> within) {
        // Take "A/B#2/C": names becomes [A, B], the second active B under an A is taken, and then
        // "C" is searched only among that B's descendants, where Skip(1) drops B itself. Text
        // after # that is not a number gives null.
        int hash = path.IndexOf('#');
        string[] names = (hash < 0 ? path : path.Substring(0, hash)).Split('/');
        IEnumerable<GameObject> found = within.Where(go => go.activeInHierarchy && Matches(go.transform, names));
        if (hash < 0) return found.FirstOrDefault();
        int end = path.IndexOf('/', hash);
        if (!int.TryParse(path.Substring(hash + 1, (end < 0 ? path.Length : end) - hash - 1), out int n)) return null;
        GameObject nth = found.Skip(n - 1).FirstOrDefault();
        return nth == null || end < 0 ? nth : Find(path.Substring(end + 1), Engine.Tree(nth).Skip(1));
    }

    static bool Matches(Transform t, string[] names) {
        // The last name must be the object's own, and the others must appear among its ancestors
        // in order, though not as direct parents. "A/C" matches C under A/B/C, and each ancestor
        // uses up at most one name, from the nearest upward.
        if (t.gameObject.name != names[names.Length - 1]) return false;
        int i = names.Length - 2;
        for (Transform p = t.parent; p != null && i >= 0; p = p.parent) if (p.gameObject.name == names[i]) i--;
        return i < 0;
    }

    // ---- typed commands ----

    /// <summary>What each command takes after its name; one in brackets may be left out.</summary>
    static readonly Dictionary<string, string> Takes = new Dictionary<string, string> {
        { "click", "PATH" }, { "type", "PATH [TEXT]" }, { "key", "NAME" }, { "wait", "SECONDS" },
        { "enter", "PATH OTHER" }, { "event", "PATH METHOD" }, { "scene", "NAME" },
    };

    /// <summary>Runs one command; false once the player quits.</summary>
    public bool Run(string line) {
        // The line is split into at most three words, so the TEXT of a type command keeps its
        // spaces.
        string[] words = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return true;
        // The required parts are the ones without brackets, and words includes the command itself.
        // "enter A" has two words for two required parts, so it prints the usage, while "type X"
        // passes.
        if (Takes.TryGetValue(words[0], out string takes) && words.Length <= takes.Split(' ').Count(w => w[0] != '[')) {
            Console.WriteLine(words[0] + " takes " + takes);
            return true;
        }
        GameObject target = words.Length > 1 ? Find(words[1]) : null;
        // TryGetValue leaves takes null for commands not in the table, and these are treated as
        // taking a PATH. So "show X" with an unknown X is rejected, while a bare "show" gets a
        // null target and shows every root.
        if (target == null && words.Length > 1 && (takes ?? "PATH").StartsWith("PATH")) {
            Console.WriteLine("No active object at " + words[1]);
            return true;
        }
        switch (words[0]) {
            case "click": Click(target); break;
            case "tap": Tap(); break;
            case "key":
                // Key names are parsed as KeyCode member names, and the press is then seen by one
                // frame.
                if (!Enum.TryParse(words[1], out KeyCode key)) { Console.WriteLine("Unknown key: " + words[1]); break; }
                Input.PressKey(key);
                Frame();
                break;
            case "type": Type(target, words.Length > 2 ? words[2] : ""); break;
            case "wait":
                // The invariant culture makes "0.5" parse the same on any locale.
                if (!float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds)) Console.WriteLine("Not a number of seconds: " + words[1]);
                else Wait(seconds);
                break;
            case "enter":
                GameObject other = Find(words[2]);
                if (other == null) { Console.WriteLine("No active object at " + words[2]); break; }
                // The other object's Collider2D is passed as the trigger argument.
                Engine.SendMessage(target, "OnTriggerEnter2D", other.GetComponent<Collider2D>());
                Frame();
                break;
            case "event":
                Engine.SendMessage(target, words[2]);
                Frame();
                break;
            case "pause":
            case "resume":
                // pause sends true and resume sends false to every object's OnApplicationPause.
                Engine.Broadcast("OnApplicationPause", words[0] == "pause");
                Frame();
                break;
            case "quit":
                // quit broadcasts OnApplicationQuit, and only this case returns false, which ends
                // the command loop.
                Engine.Broadcast("OnApplicationQuit");
                return false;
            case "scene":
                // The new scene is loaded through SceneManager, and one frame runs so that its
                // objects start.
                SceneManager.LoadScene(words[1]);
                Frame();
                break;
            case "show": Console.Write(Show(target)); break;
            default: Console.WriteLine("Unknown command: " + words[0]); break;
        }
        return true;
    }

    /// <summary>The scene name and the active objects, each with what a player sees.</summary>
    public static string Show(GameObject under = null) {
        // The output starts with a header line naming the scene, and then lists either the given
        // object or every root.
        StringBuilder text = new StringBuilder("Scene " + Engine.sceneName + "\n");
        foreach (GameObject go in under != null ? new[] { under } : Engine.RootObjects) Show(go, 0, text);
        return text.ToString();
    }

    static void Show(GameObject go, int depth, StringBuilder text) {
        // An inactive object hides its whole subtree. Each line is indented two spaces per depth
        // and adds the quoted text, the [sprite] name, on or off, and the slider value, as in:
        // Toggle "Music" on.
        if (!go.activeInHierarchy) return;
        text.Append(' ', depth * 2).Append(go.name);
        Text label = go.GetComponent<Text>();
        Image image = go.GetComponent<Image>();
        Toggle toggle = go.GetComponent<Toggle>();
        Slider slider = go.GetComponent<Slider>();
        if (label != null) text.Append(" \"").Append(label.text).Append('"');
        if (image != null && image.sprite != null) text.Append(" [").Append(image.sprite.name).Append(']');
        if (toggle != null) text.Append(toggle.isOn ? " on" : " off");
        if (slider != null) text.Append(' ').Append(slider.value);
        text.Append('\n');
        foreach (Transform child in go.transform) Show(child.gameObject, depth + 1, text);
    }
}
