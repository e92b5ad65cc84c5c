using System;

namespace TinyLocalization {
    /// <summary>
    /// One row of the translation table. UId stays the same when a key is renamed, so a Localize
    /// keeps its connection.
    /// </summary>
    public class LocalizationKey {
        readonly string uid;
        readonly string name;
        readonly string[] translations;

        internal LocalizationKey(string uid, string name, string[] translations) {
            this.uid = uid;
            this.name = name;
            this.translations = translations;
        }

        public string UId { get { return uid; } }

        internal string Name { get { return name; } }

        /// <summary>
        /// The table holds text only.
        /// </summary>
        public Type Type { get { return typeof(string); } }

        public object GetTranslation() {
            return translations[LocalizationManager.CurrentIndex];
        }
    }
}
