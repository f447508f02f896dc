/*
 * Maps fixed key constants to the Chinese dialog texts; callers pass one of the constants to
 * GetString, which reads the text from a static dictionary.
 */
using System.Collections.Generic;

namespace CalroVel.UI
{
    /// <summary>
    /// The dialog texts, looked up by key.
    /// </summary>
    internal static class SR
    {
        public const string ChoseConfirm_Text = "ChoseConfirm_Text";
        public const string ChoseCancel_Text = "ChoseCancel_Text";
        public const string ChoseYes_Text = "ChoseYes_Text";
        public const string ChoseNo_Text = "ChoseNo_Text";
        public const string Information_Text = "Information_Text";

        private static readonly Dictionary<string, string> texts = new Dictionary<string, string>
        {
            { ChoseConfirm_Text, "确认" },
            { ChoseCancel_Text, "取消" },
            { ChoseYes_Text, "是" },
            { ChoseNo_Text, "否" },
            { Information_Text, "提示" },
        };

        public static string GetString(string name)
        {
            // The indexer throws KeyNotFoundException for any name outside the five keys, so only
            // the constants should be passed.
            return texts[name];
        }
    }
}
