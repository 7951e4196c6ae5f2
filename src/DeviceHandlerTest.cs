/*
 * Exercises the DeviceHandler instance from getInstance against a DeviceAccessStub, which Init
 * installs before connecting. One test creates a source and keeps its id. The other test puts that
 * id into a node path through a "$sourceId" global variable.
 */
using System.Collections.Generic;
using atftestservice;
using NUnit.Framework;
using atfemberlib;

namespace atfunittest
{
    [TestFixture]
    public class DeviceHandlerTest
    {
        DeviceHandler deviceHandler;
        /// <summary>
        /// Only checkCreateSource sets this, yet checkReplaceGlobalVarInNodePath reads it, so that
        /// test depends on checkCreateSource having run earlier on the same fixture instance.
        /// </summary>
        string sourceId;

        [SetUp]
        public void Init() {
            deviceHandler = DeviceHandler.getInstance;
            deviceHandler.deviceAccess = new DeviceAccessStub();
            deviceHandler.connect("test", 1234);
        }

        [Test]
        public void checkCreateSource() {
            string nodePath = "device/streaming/sessions/sources";

            deviceHandler.traverseDeviceTree(nodePath, null);
            sourceId = deviceHandler.callFunction("create");
            Assert.NotNull(sourceId);
        }
        
        [Test]
        public void checkReplaceGlobalVarInNodePath() {
            // Traversal should replace "$sourceId" with the variable's value and land on the new
            // source, whose "id" parameter must then match sourceId.
            string nodePath = "device/streaming/sessions/sources/$sourceId";

            List<GlobalVar> policyGlobalVars = new List<GlobalVar>();
            GlobalVar sourceIdGlobalVar = new GlobalVar();
            sourceIdGlobalVar.name = "sourceId";
            sourceIdGlobalVar.value = sourceId;
            policyGlobalVars.Add(sourceIdGlobalVar);

            deviceHandler.traverseDeviceTree(nodePath, policyGlobalVars);
            Assert.AreEqual(sourceId, deviceHandler.getParameterValue("id"));
        }
    }
}
