using System;
using System.Reflection;

namespace TinyLocalization {
    public static class ReflectionHelper {
        /// <summary>
        /// Finds a type by its full name in any loaded assembly; null when there is none.
        /// </summary>
        public static Type GetType(string typeName) {
            if (string.IsNullOrEmpty(typeName)) {
                return null;
            }

            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies()) {
                Type type = assembly.GetType(typeName);
                if (type != null) {
                    return type;
                }
            }
            return null;
        }
    }
}
