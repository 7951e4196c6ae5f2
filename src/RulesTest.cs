/*
 * NUnit tests that feed hand-built campaign entries to the mappers and drive EmberHandler and
 * DeviceHandler with DeviceAccessStub, checking rejected input and the values read back.
 * DeviceHandler is one shared instance, so each test using it sets deviceAccess and calls connect,
 * which starts a fresh EmberHandler tree.
 */
using System;
using System.Collections.Generic;
using atfdata;
using atfemberlib;
using atftestservice;
using NUnit.Framework;

namespace atfunittest
{
    /// <summary>
    /// The rules and error paths that the mappers, EmberHandler and DeviceHandler rest on and that
    /// the other fixtures leave out.
    /// </summary>
    [TestFixture]
    public class RulesTest
    {
        private static XmlTestCampaignTestcaseAction xmlAction(string type, string name, string value)
        {
            XmlTestCampaignTestcaseAction action = new XmlTestCampaignTestcaseAction();
            action.type = type;
            action.name = name;
            action.value = value;
            return action;
        }

        [Test]
        public void actionMapperRejectsUnknownTypeAndVariable()
        {
            List<GlobalVar> globalVars = new List<GlobalVar>();
            // Mapping compares with "emberfunction" case-sensitively, so this fails, and the
            // message names the policy.
            MappingException ex = Assert.Throws<MappingException>(() =>
                new ActionMapper().mapAction(xmlAction("emberFunction", "a", null), globalVars, "policyOne"));
            StringAssert.Contains("policyOne", ex.Message);
            // The regex finds "$missing" inside "x$missing"; no variable has that name, and the
            // message quotes it with its "$".
            ex = Assert.Throws<MappingException>(() =>
                new ActionMapper().mapAction(xmlAction("setAttribute", "a", "x$missing"), globalVars, "policyOne"));
            StringAssert.Contains("$missing", ex.Message);
        }

        [Test]
        public void mappedVariableIsReadWhenAsked()
        {
            List<GlobalVar> globalVars = new GlobalVarMapper().mapGlobalVars(new[] { "sourceId" });
            AtfAction action = new ActionMapper().mapAction(
                xmlAction("setAttribute", "sources/$sourceId/id", "$sourceId"), globalVars, "p");
            // Set after mapping, yet the action reads it, since names and values resolve when
            // asked.
            globalVars[0].value = "7";
            // The name keeps its text with "$sourceId" replaced; the value "$sourceId" becomes
            // just "7".
            Assert.AreEqual("sources/7/id", action.getName());
            Assert.AreEqual("7", action.getValue());
        }

        [Test]
        public void assertMapperRejectsEachBadPartAlone()
        {
            XmlTestCampaignTestcaseResultAssert xmlAssert = new XmlTestCampaignTestcaseResultAssert();
            xmlAssert.type = "equals";
            xmlAssert.actual = new XmlTestCampaignTestcaseResultAssertActual();
            xmlAssert.actual.Item = "$unknown";
            List<GlobalVar> globalVars = new GlobalVarMapper().mapGlobalVars(new[] { "actualName" });
            TestDelegate map = () => new AssertMapper().mapAssert(xmlAssert, globalVars, "p");
            Assert.Throws<MappingException>(map);
            // From a valid assert, an empty type, a null or empty Item, or a null actual is each
            // rejected on its own.
            xmlAssert.actual.Item = "$actualName";
            // With "$actualName" the assert is valid; the unset expected binds no variable and is
            // allowed.
            Assert.DoesNotThrow(map);
            xmlAssert.type = "";
            Assert.Throws<MappingException>(map);
            xmlAssert.type = "equals";
            // A null Item fails the null check; "" equals no "$" plus a name.
            foreach (object item in new object[] { null, "" })
            {
                xmlAssert.actual.Item = item;
                Assert.Throws<MappingException>(map);
            }
            xmlAssert.actual = null;
            Assert.Throws<MappingException>(map);
        }

        [Test]
        public void deviceMapperRejectsMissingNameOfValidIp()
        {
            XmlTestCampaignDevice xmlDevice = new XmlTestCampaignDevice();
            // The ip has the checked form, so the missing name is what throws.
            xmlDevice.ip = "000.000.000.000";
            Assert.Throws<MappingException>(() => new DeviceMapper().mapDevices(new[] { xmlDevice }));
        }

        [Test]
        public void updateAddsMissingChildrenAndTakesNewValues()
        {
            EmberHandler handler = new EmberHandler();
            Element answered = new Element(null, 4, "level", ElementType.PARAMETER, null);
            answered.ParameterValue = "1";
            // The root's update request has an empty path, so update works on the root itself.
            EmberContainer answer = handler.getUpdateContainer(handler.getRootNode());
            answer.Children = new List<Element> { answered };
            handler.update(answer);
            // The answer holds this same Element, so the second update sees the new value.
            answered.ParameterValue = "2";
            handler.update(answer);

            // Child number 4 is found the second time, so only its value changes and no second
            // child is added.
            Assert.AreEqual(1, handler.getRootNode().Children.Count);
            Assert.AreEqual("2", handler.getParameterValue("level"));
            // The added child's parent is the root, so its path is just its number.
            Assert.AreEqual(new[] { 4 }, handler.getParameterContainer("level", "3").Path);
        }

        [Test]
        public void deviceHandlerNamesMissingNodeAndFunction()
        {
            DeviceHandler deviceHandler = DeviceHandler.getInstance;
            deviceHandler.deviceAccess = new DeviceAccessStub();
            deviceHandler.connect("test", 1234);
            ArgumentException ex = Assert.Throws<ArgumentException>(() =>
                deviceHandler.traverseDeviceTree("device/nowhere", null));
            StringAssert.Contains("nowhere", ex.Message);
            deviceHandler.traverseDeviceTree("device/streaming/sessions/sources", null);
            // callFunction throws where the current node has no function of that name.
            ex = Assert.Throws<ArgumentException>(() => deviceHandler.callFunction("delete"));
            StringAssert.Contains("delete", ex.Message);
        }

        [Test]
        public void createdSourceIsReachedThroughGlobalVar()
        {
            DeviceHandler deviceHandler = DeviceHandler.getInstance;
            deviceHandler.deviceAccess = new DeviceAccessStub();
            deviceHandler.connect("test", 1234);
            deviceHandler.traverseDeviceTree("device/streaming/sessions/sources", null);
            List<GlobalVar> globalVars = new GlobalVarMapper().mapGlobalVars(new[] { "sourceId" });
            // The created id is stored in the variable and then fills "$sourceId" in the path.
            globalVars[0].value = deviceHandler.callFunction("create");

            deviceHandler.traverseDeviceTree("device/streaming/sessions/sources/$sourceId", globalVars);
            Assert.NotNull(globalVars[0].value);
            Assert.AreEqual(globalVars[0].value, deviceHandler.getParameterValue("id"));
        }
    }
}
