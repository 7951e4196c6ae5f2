/*
 * Checks that ActionMapper turns an XML testcase action into an AtfAction, choosing the ActionType
 * from the type string and carrying the name over unchanged. Each test builds an
 * XmlTestCampaignTestcaseAction by hand and passes it to mapAction with an empty global variable
 * list and a policy name. It then inspects the returned action. Init creates a fresh mapper before
 * every test, so no mapper state carries between tests.
 */
using System;
using System.Collections.Generic;
using atftestservice;
using NUnit.Framework;
using atfdata;

namespace atfunittest
{
    [TestFixture]
    public class ActionMapperTest
    {
        ActionMapper actionMapper;

        [SetUp]
        public void Init()
        {
            actionMapper = new ActionMapper();
        }

        [Test]
        public void mapActionEmberFunctionOk()
        {
            // Any exception from mapAction or from one of the inner assertions makes this test
            // fail.
            Assert.DoesNotThrow(delegate
            {
                String actionName = "actionName";
                // The all-lower-case string "emberfunction" is the spelling this test expects to
                // map to ActionType.EMBER_FUNCTION.
                String actionType = "emberfunction";

                XmlTestCampaignTestcaseAction xmlAction = new XmlTestCampaignTestcaseAction();
                xmlAction.name = actionName;
                xmlAction.type = actionType;

                // No global variables are supplied, so the mapping must succeed without any.
                List<GlobalVar> globalVars = new List<GlobalVar>();

                String policyName = "aName";

                AtfAction atfAction = actionMapper.mapAction(xmlAction, globalVars, policyName);
                Assert.NotNull(atfAction);
                Assert.AreEqual(atfAction.type, ActionType.EMBER_FUNCTION);
                Assert.AreEqual(atfAction.getName(), actionName);
            });
        }

        [Test]
        public void mapSetAttributeActionFunctionOk()
        {
            Assert.DoesNotThrow(delegate
            {
                String actionName = "actionName";
                // "setAttribute" in this mixed-case spelling is expected to map to
                // ActionType.SET_ATTRIBUTE.
                String actionType = "setAttribute";

                XmlTestCampaignTestcaseAction xmlAction = new XmlTestCampaignTestcaseAction();
                xmlAction.name = actionName;
                xmlAction.type = actionType;

                List<GlobalVar> globalVars = new List<GlobalVar>();

                String policyName = "aName";

                AtfAction atfAction = actionMapper.mapAction(xmlAction, globalVars, policyName);
                Assert.NotNull(atfAction);
                Assert.AreEqual(atfAction.type, ActionType.SET_ATTRIBUTE);
                Assert.AreEqual(atfAction.getName(), actionName);
            });
        }

        [Test]
        public void mapGetAttributeActionFunctionOk()
        {
            Assert.DoesNotThrow(delegate
            {
                String actionName = "actionName";
                // "getAttribute" is expected to map to ActionType.GET_ATTRIBUTE, and
                // AssertMapperTest reuses the same spelling for an assert's nested action.
                String actionType = "getAttribute";

                XmlTestCampaignTestcaseAction xmlAction = new XmlTestCampaignTestcaseAction();
                xmlAction.name = actionName;
                xmlAction.type = actionType;

                List<GlobalVar> globalVars = new List<GlobalVar>();

                String policyName = "aName";

                AtfAction atfAction = actionMapper.mapAction(xmlAction,globalVars, policyName);
                Assert.NotNull(atfAction);
                Assert.AreEqual(atfAction.type, ActionType.GET_ATTRIBUTE);
                Assert.AreEqual(atfAction.getName(), actionName);
            });
        }
    }
}
