/*
 * Walks the shared DeviceHandler over DeviceAccessStub to the sources node, calls create, keeps
 * the returned id in the variable sourceId, then walks to the node named by that id and prints its
 * id parameter.
 */
using System;
using System.Collections.Generic;
using atfemberlib;
using atftestservice;

namespace example
{
    /// <summary>
    /// Creates a source on the stand-in device and reads its id back from the new source node.
    /// </summary>
    public class Program
    {
        public static void Main(string[] args)
        {
            List<GlobalVar> globalVars = new GlobalVarMapper().mapGlobalVars(new[] { "sourceId" });

            DeviceHandler deviceHandler = DeviceHandler.getInstance;
            // Set before connect, which calls it.
            deviceHandler.deviceAccess = new DeviceAccessStub();
            deviceHandler.connect("127.0.0.1", 9000);

            deviceHandler.traverseDeviceTree("device/streaming/sessions/sources", globalVars);
            globalVars[0].value = deviceHandler.callFunction("create");
            Console.WriteLine("create returned source id " + globalVars[0].value);

            // The "$sourceId" part becomes the value stored above, so this walk must follow
            // callFunction.
            deviceHandler.traverseDeviceTree("device/streaming/sessions/sources/$sourceId", globalVars);
            Console.WriteLine("id read from sources/" + globalVars[0].value + ": " + deviceHandler.getParameterValue("id"));
        }
    }
}
