// Stand-in for the device: the real one is reached over the network and is not part of this
// repository. This in-memory device answers the requests that EmberHandler builds, from one tree
// shared by every instance (each instance is a connection):
// root / device / streaming / sessions / sources, with the function "create" under sources.
namespace atfemberlib
{
    public class DeviceAccessStub : IDeviceAccess
    {
        private static readonly Element root = createTree();

        private static Element createTree()
        {
            Element rootNode = Element.CreateRoot();
            Element parent = rootNode;
            foreach (string identifier in new[] { "device", "streaming", "sessions", "sources" })
            {
                Element node = new Element(parent, 1, identifier, ElementType.NODE, null);
                parent.addChildren(node);
                parent = node;
            }
            parent.addChildren(new Element(parent, 1, "create", ElementType.FUNCTION, "creates a source"));
            return rootNode;
        }

        public void connect(string ipAddress, int port)
        {
        }

        public EmberContainer send(EmberContainer container)
        {
            Element element = root;
            foreach (int number in container.Path)
            {
                element = element.Children.Find(c => c.Number == number);
            }

            EmberContainer answer = new EmberContainer();
            answer.Command = container.Command;
            answer.Path = container.Path;
            switch (container.Command)
            {
                case CommandType.GET_DIRECTORY:
                    answer.Children = element.Children;
                    break;
                case CommandType.INVOKE:
                    answer.Value = createSource(element.Parent);
                    break;
                case CommandType.SET_VALUE:
                    element.ParameterValue = container.Value;
                    answer.Value = element.ParameterValue;
                    break;
            }
            return answer;
        }

        /// <summary>
        /// Adds a source node numbered and named by the next free number, holding a string
        /// parameter "id" of that name, and returns the id.
        /// </summary>
        private static string createSource(Element sources)
        {
            int number = 1;
            foreach (Element child in sources.Children)
            {
                number = System.Math.Max(number, child.Number + 1);
            }
            string id = number.ToString();
            Element source = new Element(sources, number, id, ElementType.NODE, null);
            Element idParameter = new Element(source, 1, "id", ElementType.PARAMETER, null);
            idParameter.ParameterType = 3;
            idParameter.ParameterValue = id;
            source.addChildren(idParameter);
            sources.addChildren(source);
            return id;
        }
    }
}
