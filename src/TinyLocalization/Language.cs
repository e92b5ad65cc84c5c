/*
 * Serializable language entry made of a display name and a code. Equality compares the codes only,
 * so ("English", "en") and ("Inglés", "en") are equal.
 */
using UnityEngine;

namespace TinyLocalization {
    [System.Serializable]
    public struct Language {
        public string languageName;
        public string code;

        public Language(string languageName, string code) {
            this.languageName = languageName;
            this.code = code;
        }

        /// <summary>
        /// Both fields must be non-null; the default value returned by empty has both null, so it
        /// is not valid.
        /// </summary>
        public bool IsValid() {
            return languageName != null && code != null;
        }

        public static Language empty {
            get {
                return new Language();
            }
        }

        public static bool operator ==(Language a, Language b) {
            if (object.ReferenceEquals(a, b)) {
                return true;
            }

            if (((object)a == null) || ((object)b == null)) {
                return false;
            }

            bool equalityLanguage = (a.code == b.code);

            return (equalityLanguage);
        }

        public static bool operator !=(Language a, Language b) {
            return !(a == b);
        }

        public override bool Equals(object obj) {
            return this == (Language)obj;
        }

        /// <summary>
        /// Every value hashes to 0, which stays consistent with the code-only equality.
        /// </summary>
        public override int GetHashCode() {
            return 0;
        }
    }
}
