// Stand-in for the host's language library LangStrResource: the host fills the language table.
using System.Collections.Generic;

namespace LangStrResource
{
    /// <summary>
    /// 多语言资源
    /// </summary>
    public class ModeBase
    {
        /// <summary>
        /// Texts of the chosen language by key.
        /// </summary>
        public static Dictionary<string, string> LangStrs { get; } = new Dictionary<string, string>();

        /// <summary>
        /// The text of key, else defaultText.
        /// </summary>
        public static string GetLangStrEx(string defaultText, string key)
        {
            return key != null && LangStrs.TryGetValue(key, out var text) ? text : defaultText;
        }
    }
}
