// Stand-in for Unity's UI, events and event system (namespaces UnityEngine.UI, UnityEngine.Events,
// UnityEngine.EventSystems): the components store what the scripts set, raise their events, and
// nothing is drawn.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.Events {
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    /// <summary>
    /// Persistent listeners are the ones a scene sets (target, method, an optional constant
    /// argument); Instantiate copies them onto the clone's objects. Runtime listeners are not copied.
    /// </summary>
    public abstract class UnityEventBase {
        class PersistentCall {
            public Object target;
            public string method;
            public object argument;
        }

        List<PersistentCall> persistent = new List<PersistentCall>();

        public void AddPersistentListener(Object target, string method, object argument = null) {
            persistent.Add(new PersistentCall { target = target, method = method, argument = argument });
        }

        internal UnityEventBase CopyPersistent(Func<Object, Object> retarget) {
            UnityEventBase copy = (UnityEventBase)Activator.CreateInstance(GetType());
            foreach (PersistentCall c in persistent) copy.AddPersistentListener(retarget(c.target), c.method, c.argument);
            return copy;
        }

        protected void InvokePersistent(object[] dynamicArgs) {
            foreach (PersistentCall c in persistent.ToList()) {
                if (!c.target) continue;
                MethodInfo m = c.target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    .First(x => x.Name == c.method && x.GetParameters().Length <= 1);
                object[] args = m.GetParameters().Length == 0 ? null : c.argument != null ? new[] { c.argument } : dynamicArgs;
                try {
                    m.Invoke(c.target, args);
                } catch (TargetInvocationException e) {
                    ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                }
            }
        }
    }

    public class UnityEvent : UnityEventBase {
        readonly List<UnityAction> calls = new List<UnityAction>();

        public void AddListener(UnityAction call) { calls.Add(call); }
        public void RemoveListener(UnityAction call) { calls.Remove(call); }
        /// <summary>Runtime listeners only; the persistent ones stay.</summary>
        public void RemoveAllListeners() { calls.Clear(); }

        public void Invoke() {
            InvokePersistent(null);
            foreach (UnityAction call in calls.ToList()) call();
        }
    }

    public class UnityEvent<T0> : UnityEventBase {
        readonly List<UnityAction<T0>> calls = new List<UnityAction<T0>>();

        public void AddListener(UnityAction<T0> call) { calls.Add(call); }

        public void Invoke(T0 arg0) {
            InvokePersistent(new object[] { arg0 });
            foreach (UnityAction<T0> call in calls.ToList()) call(arg0);
        }
    }
}

namespace UnityEngine.EventSystems {
    public class PointerEventData { }

    public interface IPointerDownHandler {
        void OnPointerDown(PointerEventData eventData);
    }
}

namespace UnityEngine.UI {
    public abstract class Graphic : Behaviour {
        [SerializeField] Color m_Color = Color.white;

        public virtual Color color { get { return m_Color; } set { m_Color = value; } }
        public RectTransform rectTransform { get { return (RectTransform)transform; } }
    }

    public class Image : Graphic {
        [SerializeField] Sprite m_Sprite;

        public Sprite sprite { get { return m_Sprite; } set { m_Sprite = value; } }
    }

    public class Text : Graphic {
        [SerializeField] string m_Text = "";

        public virtual string text { get { return m_Text; } set { m_Text = value ?? ""; } }
    }

    /// <summary>Takes the pointer-down event, as Unity's selectables do, so it does not reach the
    /// objects behind.</summary>
    public class Selectable : Behaviour, IPointerDownHandler {
        [SerializeField] bool m_Interactable = true;

        public bool interactable { get { return m_Interactable; } set { m_Interactable = value; } }
        public virtual void OnPointerDown(PointerEventData eventData) { }
    }

    public class Button : Selectable {
        public class ButtonClickedEvent : UnityEvent { }

        [SerializeField] ButtonClickedEvent m_OnClick = new ButtonClickedEvent();

        public ButtonClickedEvent onClick { get { return m_OnClick; } }
    }

    public class Toggle : Selectable {
        public class ToggleEvent : UnityEvent<bool> { }

        [SerializeField] bool m_IsOn = true;
        [SerializeField] ToggleEvent m_OnValueChanged = new ToggleEvent();

        public ToggleEvent onValueChanged { get { return m_OnValueChanged; } }

        /// <summary>A new value raises onValueChanged.</summary>
        public bool isOn {
            get { return m_IsOn; }
            set {
                if (m_IsOn == value) return;
                m_IsOn = value;
                onValueChanged.Invoke(value);
            }
        }
    }

    public class Slider : Selectable {
        [SerializeField] float m_MaxValue = 1;
        [SerializeField] float m_Value;

        public float maxValue { get { return m_MaxValue; } set { m_MaxValue = value; this.value = m_Value; } }
        public float value { get { return m_Value; } set { m_Value = Mathf.Clamp(value, 0, m_MaxValue); } }
    }

    public class ScrollRect : Behaviour {
        [SerializeField] RectTransform m_Content;
        [SerializeField] bool m_Horizontal = true;

        public RectTransform content { get { return m_Content; } set { m_Content = value; } }
        public bool horizontal { get { return m_Horizontal; } set { m_Horizontal = value; } }
        /// <summary>Nothing scrolls here, so there is no movement to stop.</summary>
        public void StopMovement() { }
    }

    /// <summary>Its textComponent always shows its text.</summary>
    public class InputField : Selectable {
        public class SubmitEvent : UnityEvent<string> { }

        [SerializeField] Text m_TextComponent;
        [SerializeField] string m_Text = "";
        /// <summary>
        /// Nothing in this stub ends an edit, so onEndEdit fires only when a script invokes it; in
        /// Unity, leaving or submitting the field raises it.
        /// </summary>
        [SerializeField] SubmitEvent m_OnEndEdit = new SubmitEvent();

        public Text textComponent { get { return m_TextComponent; } set { m_TextComponent = value; text = m_Text; } }
        public SubmitEvent onEndEdit { get { return m_OnEndEdit; } }

        public string text {
            get { return m_Text; }
            set {
                m_Text = value ?? "";
                if (m_TextComponent != null) m_TextComponent.text = m_Text;
            }
        }

        /// <summary>Focus: there is no keyboard to route here.</summary>
        public void Select() { }
    }
}
