using System;
using atfemberlib;

namespace atftestservice
{
    public class Helper
    {
        /// <summary>
        /// The parts of a path between "/", with no empty part for a leading or trailing slash.
        /// </summary>
        public static string[] splitPathIntoNodes(string path)
        {
            return path.Trim('/').Split('/');
        }

        /// <summary>
        /// The identifier of the first child that begins with name, ignoring case, and is at most
        /// one character longer; null when none is.
        /// </summary>
        public static string getChildnameFromElement(ElementDTO element, string name)
        {
            foreach (ElementDTO child in element.Children)
            {
                if (child.Identifier != null
                    && child.Identifier.StartsWith(name, StringComparison.OrdinalIgnoreCase)
                    && child.Identifier.Length <= name.Length + 1)
                {
                    return child.Identifier;
                }
            }
            return null;
        }
    }
}
