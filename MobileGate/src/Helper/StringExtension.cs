using System;

namespace MobileGate.Helper
{
    public static class StringExtension
    {
        /// <summary>
        /// The text between the first start marker and the end marker after it, e.g.
        /// "&lt;Message&gt;Text&lt;/Message&gt;".Between("&lt;Message&gt;", "&lt;/Message&gt;") gives "Text".
        /// Both markers must be present.
        /// </summary>
        public static string Between(this string text, string start, string end)
        {
            int from = text.IndexOf(start, StringComparison.Ordinal) + start.Length;
            int to = text.IndexOf(end, from, StringComparison.Ordinal);
            return text.Substring(from, to - from);
        }
    }
}
