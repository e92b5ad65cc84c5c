using System;

namespace TinyLocalization {
    /// <summary>
    /// A named value that fills the "{name}" placeholders of a translation.
    /// </summary>
    [Serializable]
    public class StringParameter {
        public string name;
        public string value;

        public StringParameter(string name, string value) {
            this.name = name;
            this.value = value;
        }

        public static string ReplaceByStringParameters(string text, params StringParameter[] parameters) {
            foreach (StringParameter parameter in parameters) {
                text = text.Replace("{" + parameter.name + "}", parameter.value);
            }
            return text;
        }
    }
}
