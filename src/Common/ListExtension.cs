#region Namespaces

using System.Collections.Generic;

#endregion

namespace Common.Extension
{
    /// <summary>
    /// Extension methods for lists of strings.
    /// </summary>
    public static class ListExtension
    {
        /// <summary>
        /// Returns a new list holding each entry with the given character trimmed from both ends.
        /// </summary>
        public static List<string> Trim(this List<string> list, char trimChar)
        {
            List<string> trimmed = new List<string>();
            foreach (string str in list)
            {
                trimmed.Add(str.Trim(trimChar));
            }
            return trimmed;
        }
    }
}
