using System;
using System.Collections.Generic;
using UnityEngine;

namespace TinyLocalization {
    /// <summary>
    /// Holds the translation table, read once from Resources/Localization: tab-separated lines of
    /// UId, key name, then one translation per language, under a header that names each language
    /// as "Name (code)". The first language is the default.
    /// </summary>
    public static class LocalizationManager {
        static List<Language> languages;
        static List<LocalizationKey> keys;
        static int current;

        /// <summary>
        /// Raised after every ChangeLanguage to a language the table has.
        /// </summary>
        public static event Action OnChangeLanguage;

        public static Language CurrentLanguage { get { return Languages[current]; } }

        public static int LanguagesCount { get { return Languages.Count; } }

        public static Language GetLanguageAt(int index) {
            return Languages[index];
        }

        /// <summary>
        /// A code the table doesn't have leaves the language as it is.
        /// </summary>
        public static void ChangeLanguage(string code) {
            int index = Languages.FindIndex(l => l.code == code);
            if (index < 0) {
                return;
            }

            current = index;
            if (OnChangeLanguage != null) {
                OnChangeLanguage();
            }
        }

        public static bool ExistKey(string keyName) {
            return GetLocalizationKey(keyName) != null;
        }

        public static LocalizationKey GetLocalizationKey(string keyName) {
            Load();
            return keys.Find(k => k.Name == keyName);
        }

        public static LocalizationKey GetLocalizationKeyByUId(string uid) {
            Load();
            return keys.Find(k => k.UId == uid);
        }

        /// <summary>
        /// The key's text in the current language, or null for an unknown key.
        /// </summary>
        public static string GetTranslation(string keyName) {
            LocalizationKey key = GetLocalizationKey(keyName);
            return key == null ? null : (string)key.GetTranslation();
        }

        internal static int CurrentIndex { get { return current; } }

        static List<Language> Languages { get { Load(); return languages; } }

        static void Load() {
            if (keys != null) {
                return;
            }

            string[] lines = Resources.Load<TextAsset>("Localization").text.Replace("\r", "").Split('\n');
            languages = new List<Language>();
            foreach (string column in lines[0].Split('\t')[2..]) {
                int open = column.LastIndexOf('(');
                languages.Add(new Language(column.Substring(0, open).Trim(), column.Substring(open + 1).TrimEnd(')')));
            }

            keys = new List<LocalizationKey>();
            foreach (string line in lines[1..]) {
                string[] cells = line.Split('\t');
                if (cells.Length == languages.Count + 2) {
                    keys.Add(new LocalizationKey(cells[0], cells[1], cells[2..]));
                }
            }
        }
    }
}
