using System;

namespace atfemberlib
{
    /// <summary>
    /// Keeps a device's tree as far as it is known, and a current node; builds the requests for
    /// the device and takes its answers into the tree.
    /// </summary>
    public class EmberHandler
    {
        private Element rootNode = Element.CreateRoot();
        private Element currentNode;

        public EmberHandler()
        {
            currentNode = rootNode;
        }

        public Element getRootNode()
        {
            return rootNode;
        }

        public void setCurrentNode(Element element)
        {
            currentNode = element;
        }

        /// <summary>
        /// The current node's child of that identifier, ignoring case, or null.
        /// </summary>
        public Element getNode(string identifier)
        {
            return currentNode.Children.Find(c => string.Equals(c.Identifier, identifier, StringComparison.OrdinalIgnoreCase));
        }

        public string getParameterValue(string identifier)
        {
            Element element = getChild(identifier, ElementType.PARAMETER);
            return element == null ? null : element.ParameterValue;
        }

        public EmberContainer getFunctionContainer(string identifier)
        {
            Element element = getChild(identifier, ElementType.FUNCTION);
            return element == null ? null : createContainer(CommandType.INVOKE, element);
        }

        public EmberContainer getParameterContainer(string identifier, string value)
        {
            Element element = getChild(identifier, ElementType.PARAMETER);
            if (element == null)
            {
                return null;
            }
            EmberContainer container = createContainer(CommandType.SET_VALUE, element);
            container.Value = value;
            return container;
        }

        public EmberContainer getUpdateContainer(Element element)
        {
            if (element.Type != ElementType.NODE && element.Type != ElementType.ROOT)
            {
                return null;
            }
            return createContainer(CommandType.GET_DIRECTORY, element);
        }

        /// <summary>
        /// Takes the device's answer into the tree: the element at the answer's path gets each
        /// answered child it lacks, and those it has take the answered value.
        /// </summary>
        public void update(EmberContainer answer)
        {
            Element element = rootNode;
            foreach (int number in answer.Path)
            {
                element = element.Children.Find(c => c.Number == number);
            }
            foreach (Element answered in answer.Children)
            {
                Element child = element.Children.Find(c => c.Number == answered.Number);
                if (child == null)
                {
                    child = new Element(element, answered.Number, answered.Identifier, answered.Type, answered.Description);
                    child.ParameterType = answered.ParameterType;
                    element.addChildren(child);
                }
                child.ParameterValue = answered.ParameterValue;
            }
        }

        private Element getChild(string identifier, ElementType type)
        {
            Element element = getNode(identifier);
            return element != null && element.Type == type ? element : null;
        }

        private static EmberContainer createContainer(CommandType command, Element element)
        {
            EmberContainer container = new EmberContainer();
            container.Command = command;
            container.Path = element.getPath();
            return container;
        }
    }
}
