using System.Collections.Generic;

namespace atfemberlib
{
    /// <summary>
    /// An element of a device's tree: the root, a node, a parameter or a function.
    /// </summary>
    public class Element
    {
        public Element Parent { get; private set; }
        public int Number { get; private set; }
        public string Identifier { get; private set; }
        public ElementType Type { get; private set; }
        public string Description { get; private set; }
        public string ParameterValue { get; set; }
        /// <summary>The protocol's type number of a parameter: 3 is a string.</summary>
        public int ParameterType { get; set; }
        public List<Element> Children { get; private set; }

        public Element(Element parent, int number, string identifier, ElementType type, string description)
        {
            Parent = parent;
            Number = number;
            Identifier = identifier;
            Type = type;
            Description = description;
            Children = new List<Element>();
        }

        public static Element CreateRoot()
        {
            return new Element(null, 0, null, ElementType.ROOT, null);
        }

        public void addChildren(Element child)
        {
            Children.Add(child);
        }

        /// <summary>
        /// The numbers from below the root down to this element; empty for the root.
        /// </summary>
        public int[] getPath()
        {
            List<int> path = new List<int>();
            for (Element element = this; element.Parent != null; element = element.Parent)
            {
                path.Insert(0, element.Number);
            }
            return path.ToArray();
        }
    }
}
