using System;
using System.Collections.Generic;
using atfemberlib;

namespace atftestservice
{
    /// <summary>
    /// Drives the device: walks its tree, calls its functions and reads its parameters. One
    /// instance is shared; the caller sets deviceAccess before connect.
    /// </summary>
    public class DeviceHandler
    {
        private static readonly DeviceHandler instance = new DeviceHandler();

        public IDeviceAccess deviceAccess;
        private EmberHandler emberHandler;

        private DeviceHandler()
        {
        }

        public static DeviceHandler getInstance
        {
            get { return instance; }
        }

        public void connect(string ipAddress, int port)
        {
            deviceAccess.connect(ipAddress, port);
            emberHandler = new EmberHandler();
        }

        /// <summary>
        /// Moves from the root down the path, whose "$name" parts are replaced by the global
        /// variables' values, asking the device for each node's children on the way.
        /// </summary>
        public void traverseDeviceTree(string nodePath, List<GlobalVar> globalVars)
        {
            foreach (GlobalVar globalVar in globalVars ?? new List<GlobalVar>())
            {
                nodePath = nodePath.Replace("$" + globalVar.name, globalVar.value);
            }

            Element current = emberHandler.getRootNode();
            emberHandler.setCurrentNode(current);
            foreach (string part in Helper.splitPathIntoNodes(nodePath))
            {
                requestChildren(current);
                string childName = Helper.getChildnameFromElement(ElementConverter.convertToDTO(current), part);
                if (childName == null)
                {
                    throw new ArgumentException("The device has no node '" + part + "' in path " + nodePath);
                }
                current = emberHandler.getNode(childName);
                emberHandler.setCurrentNode(current);
            }
            requestChildren(current);
        }

        /// <summary>
        /// Calls the current node's function of that name and returns the device's result.
        /// </summary>
        public string callFunction(string name)
        {
            EmberContainer container = emberHandler.getFunctionContainer(name);
            if (container == null)
            {
                throw new ArgumentException("The current node has no function '" + name + "'");
            }
            return deviceAccess.send(container).Value;
        }

        public string getParameterValue(string name)
        {
            return emberHandler.getParameterValue(name);
        }

        private void requestChildren(Element element)
        {
            emberHandler.update(deviceAccess.send(emberHandler.getUpdateContainer(element)));
        }
    }
}
