/*
 * Binds a component property on this GameObject to a localization key. targetField names a
 * component type, a public property on it and the key's value type, and keyUId names the key.
 * ApplyLocalization resolves all of these through reflection, fills string parameters into string
 * translations and writes the result through the property setter. It runs on enable and, in play
 * mode, again on each language change; QuickConnect and SetStringParameter also run it again after
 * changing the key or a parameter.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using System.Reflection;
using System.Linq;

namespace TinyLocalization {
    public class Localize : MonoBehaviour {
        /// <summary>
        /// Holds the names, as strings, of the property to set (name), the component type that has
        /// it (component) and the property's value type (type).
        /// </summary>
        [Serializable]
        public struct TargetFieldInfo {
            public string name;
            public string component;
            public string type;

            public TargetFieldInfo(string name, string type, string component) {
                this.name = name;
                this.type = type;
                this.component = component;
            }

            public bool IsValid() {
                return name != string.Empty && component != string.Empty && type != string.Empty;
            }
        }

        [SerializeField]
        TargetFieldInfo targetField;

        /// <summary>
        /// Must be true for QuickConnect to act; nothing in this class sets it.
        /// </summary>
        [SerializeField]
        bool isConnected;

        /// <summary>
        /// UId of the bound key; the Key property looks it up again through LocalizationManager on
        /// every access.
        /// </summary>
        [SerializeField]
        string keyUId = string.Empty;

        /// <summary>
        /// Name and value pairs that ApplyLocalization substitutes into string translations.
        /// </summary>
        [SerializeField]
        List<StringParameter> stringParameters = new List<StringParameter>();

        public string KeyUId { get { return keyUId; } }

        public LocalizationKey Key { get { return LocalizationManager.GetLocalizationKeyByUId(KeyUId); } }

        public TargetFieldInfo TargetField { get { return targetField; } }

        public bool IsConnected { get { return isConnected; } }

        /// <summary>
        /// Applies the translation at once, in edit mode too, but subscribes to language changes
        /// only while playing; OnDisable removes the same subscription so a disabled component is
        /// no longer called through the static event.
        /// </summary>
        void OnEnable() {
            ApplyLocalization();

            if (Application.isPlaying) {
                LocalizationManager.OnChangeLanguage += ApplyLocalization;
            }
        }

        void OnDisable() {
            if (Application.isPlaying) {
                LocalizationManager.OnChangeLanguage -= ApplyLocalization;
            }
        }

        /// <summary>
        /// Rebinds to another key by name and keeps targetField. The new key's Type.FullName must
        /// equal targetField.type, so a property bound to string keys can only switch to other
        /// string keys.
        /// </summary>
        public void QuickConnect(string keyName) {

            // Does nothing, without a message, if the key is unknown, the target field no longer
            // resolves, or the component was never connected.
            if (!LocalizationManager.ExistKey(keyName) || !IsValidTargetField(targetField) || !isConnected) {
                return;
            }
            LocalizationKey key = LocalizationManager.GetLocalizationKey(keyName);

            // Make sure that connected type is same as current key type
            if (key.Type.FullName != targetField.type) {
                Debug.LogError("Localize: Can't QuickConnect to key with other type that was Connected.");
                return;
            }

            keyUId = LocalizationManager.GetLocalizationKey(keyName).UId;
            ApplyLocalization();
        }

        /// <summary>
        /// Each step returns quietly when a piece is missing: no key for keyUId, a component type
        /// name that does not resolve, no such component on this GameObject, or a null translation.
        /// </summary>
        public void ApplyLocalization() {
            if (Key == null) {
                return;
            }

            Type componentType = ReflectionHelper.GetType(targetField.component);
            if (componentType == null) {
                return;
            }

            Component target = GetComponent(componentType);
            if (target == null) {
                return;
            }

            object translation = Key.GetTranslation();
            if (translation == null) {
                return;
            }

            // Only string translations get parameter substitution; values of other types go to the
            // setter as returned.
            if(translation.GetType() == typeof(string)) {
                translation = StringParameter.ReplaceByStringParameters((string)translation, stringParameters.ToArray());
            }

            // InvokeMember with SetProperty calls the public instance setter named
            // targetField.name on the found component, so the translation's type must fit that
            // property.
            target.GetType().InvokeMember(targetField.name, BindingFlags.SetProperty | BindingFlags.Public | BindingFlags.Instance, Type.DefaultBinder, target, new object[] { translation });
        }

        /// <summary>
        /// Uses the List indexer, so an index outside 0..Count-1 throws.
        /// </summary>
        public StringParameter GetStringParameterAt(int index) {
            return stringParameters[index];
        }

        /// <summary>
        /// Returns the first parameter whose name matches exactly, or the default value when none
        /// does.
        /// </summary>
        public StringParameter GetStringParameter(string name) {
            return stringParameters.Find(p => p.name == name);
        }

        /// <summary>
        /// Unknown names are ignored. Otherwise the value is stored and the translation applied
        /// again at once, so calling this every frame applies it every frame.
        /// </summary>
        public void SetStringParameter(string name, string value) {
            StringParameter stringParameter = GetStringParameter(name);

            if (stringParameter == null) {
                return;
            }

            stringParameter.value = value;

            ApplyLocalization();
        }

        public bool IsValidTargetField() {
            return IsValidTargetField(targetField);
        }

        /// <summary>
        /// Checks that the component and value type names resolve, that this GameObject has that
        /// component, and that the component has a public instance property named targetField.name;
        /// the property's actual type is not compared with targetField.type.
        /// </summary>
        bool IsValidTargetField(TargetFieldInfo targetField) {
            if (targetField.component == null) {
                return false;
            }

            Type componentType = ReflectionHelper.GetType(targetField.component);
            if (componentType == null) {
                return false;
            }

            Type propertyType = ReflectionHelper.GetType(targetField.type);
            if (propertyType == null) {
                return false;
            }

            Component component = GetComponent(componentType);
            if (component == null) {
                return false;
            }

            PropertyInfo propInfo = component.GetType().GetProperty(targetField.name, BindingFlags.SetProperty | BindingFlags.Public | BindingFlags.Instance);
            if (propInfo == null) {
                return false;
            }

            return true;
        }
    }
}
