/*
 * Makes a Button switch the LocalizationManager to the language at index languageId. The click
 * listener is added when the component is enabled and removed when it is disabled, so enabling it
 * again does not register it twice.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace TinyLocalization {
    [RequireComponent(typeof(Button))]
    public class ChangeLanguage : MonoBehaviour {
        public int languageId;

        void OnEnable() {
            Button button = GetComponent<Button>();
            if (button != null) {
                button.onClick.AddListener(Change);
            }
        }

        void OnDisable() {
            Button button = GetComponent<Button>();
            if (button != null) {
                button.onClick.RemoveListener(Change);
            }
        }

        void Change() {
            // Indices at or past LanguagesCount are ignored instead of being passed to
            // GetLanguageAt.
            if (languageId >= LocalizationManager.LanguagesCount) {
                return;
            }

            LocalizationManager.ChangeLanguage(LocalizationManager.GetLanguageAt(languageId).code);
        }
    }
}
