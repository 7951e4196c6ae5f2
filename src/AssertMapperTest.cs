/*
 * Checks how AssertMapper builds an AtfAssert from an XML assert element, a list of global
 * variables and a policy name. The actual side can be a string starting with "$", which is looked
 * up by name in the global variables. It can also be an embedded action, which is mapped into
 * actualAction. The type string selects the AssertType, and the expected value is carried over
 * unchanged. Missing or empty parts of the input are expected to raise MappingException rather
 * than yield a partial assert.
 */
using System.Collections.Generic;
using atftestservice;
using NUnit.Framework;
using atfdata;

namespace atfunittest
{
    [TestFixture]
    public class AssertMapperTest
    {
        /// <summary>
        /// Init recreates this before every test, so tests share no mapper state.
        /// </summary>
        AssertMapper assertMapper;

        [SetUp]
        public void Init()
        {
            assertMapper = new AssertMapper();
        }

        [Test]
        public void mapAssertStringForActualTypeEqalOk()
        {
            // DoesNotThrow wraps the whole body, so an exception from mapAssert or from a failed
            // inner assertion fails the test.
            Assert.DoesNotThrow(delegate
            {
                string expected = "expected";
                // "equals" is the type string expected to map to AssertType.EQUAL.
                string expectedType = "equals";

                string actualName = "actualName";
                string actualValue = "actualValue";

                // This global variable holds the value the mapper must resolve, and its name
                // matches the reference set on the actual element below.
                GlobalVar globalVar = new GlobalVar();
                globalVar.name = actualName;
                globalVar.value = actualValue;

                List<GlobalVar> globalVars = new List<GlobalVar>();
                globalVars.Add(globalVar);

                // Only expected, type and actual are set on the XML assert.
                XmlTestCampaignTestcaseResultAssert xmlAssert = new XmlTestCampaignTestcaseResultAssert();
                xmlAssert.expected = expected;
                xmlAssert.type = expectedType;

                XmlTestCampaignTestcaseResultAssertActual xmlActual = new XmlTestCampaignTestcaseResultAssertActual();
                // The "$" prefix marks the actual as a global variable reference. With actualName,
                // the mapper should report "actualName" as the variable name with the "$"
                // stripped, and "actualValue" as the value found in globalVars.
                xmlActual.Item = "$" + actualName;

                xmlAssert.actual = xmlActual;

                string policyName = "aName";
                AtfAssert atfAssert = assertMapper.mapAssert(xmlAssert, globalVars, policyName);
                // getActualGlobalVarName and getActualValue together show that the assert keeps
                // both the reference and its resolved value.
                Assert.AreEqual(actualName, atfAssert.getActualGlobalVarName());
                Assert.AreEqual(actualValue, atfAssert.getActualValue());
                Assert.AreEqual(expected, atfAssert.getExpectedValue());
                Assert.AreEqual(AssertType.EQUAL, atfAssert.type);
            });
        }

        [Test]
        public void mapAssertStringForActualTypeNotNullOk()
        {
            Assert.DoesNotThrow(delegate
            {
                string expected = "expected";
                // "notnull" is expected to map to AssertType.NOTNULL, and the expected value given
                // here must still be carried over unchanged.
                string expectedType = "notnull";

                string actualName = "actualName";
                string actualValue = "actualValue";

                GlobalVar globalVar = new GlobalVar();
                globalVar.name = actualName;
                globalVar.value = actualValue;

                List<GlobalVar> globalVars = new List<GlobalVar>();
                globalVars.Add(globalVar);

                XmlTestCampaignTestcaseResultAssert xmlAssert = new XmlTestCampaignTestcaseResultAssert();
                xmlAssert.expected = expected;
                xmlAssert.type = expectedType;

                XmlTestCampaignTestcaseResultAssertActual xmlActual = new XmlTestCampaignTestcaseResultAssertActual();
                xmlActual.Item = "$" + actualName;

                xmlAssert.actual = xmlActual;

                string policyName = "aName";
                AtfAssert atfAssert = assertMapper.mapAssert(xmlAssert, globalVars, policyName);
                Assert.AreEqual(atfAssert.getActualGlobalVarName(), actualName);
                Assert.AreEqual(atfAssert.getActualValue(), actualValue);
                Assert.AreEqual(atfAssert.getExpectedValue(), expected);
                Assert.AreEqual(atfAssert.type, AssertType.NOTNULL);
                // A string actual must leave actualAction unset, since only an action Item fills
                // it.
                Assert.Null(atfAssert.actualAction);
            });
        }

        /// <summary>
        /// ExpectedException makes the test pass only when mapAssert throws MappingException; any
        /// other exception, or none, fails it.
        /// </summary>
        [Test, ExpectedException(typeof(MappingException))]
        public void mapAssertExpectedTypeEmpty()
        {
            string expected = "expected";
            // An empty type string must be rejected, and so must null in the next test.
            string expectedType = "";

            string actualName = "actualName";
            string actualValue = "actualValue";

            GlobalVar globalVar = new GlobalVar();
            globalVar.name = actualName;
            globalVar.value = actualValue;

            List<GlobalVar> globalVars = new List<GlobalVar>();
            globalVars.Add(globalVar);

            XmlTestCampaignTestcaseResultAssert xmlAssert = new XmlTestCampaignTestcaseResultAssert();
            xmlAssert.expected = expected;
            xmlAssert.type = expectedType;

            XmlTestCampaignTestcaseResultAssertActual xmlActual = new XmlTestCampaignTestcaseResultAssertActual();
            // Here Item lacks the "$" prefix that the passing tests use.
            xmlActual.Item = actualName;

            xmlAssert.actual = xmlActual;

            string policyName = "aName";
            assertMapper.mapAssert(xmlAssert, globalVars, policyName);
        }

        [Test, ExpectedException(typeof(MappingException))]
        public void mapAssertExpectedTypeNull()
        {
            string expected = "expected";
            // A null type must be rejected the same way as an empty one.
            string expectedType = null;

            string actualName = "actualName";
            string actualValue = "actualValue";

            GlobalVar globalVar = new GlobalVar();
            globalVar.name = actualName;
            globalVar.value = actualValue;

            List<GlobalVar> globalVars = new List<GlobalVar>();
            globalVars.Add(globalVar);

            XmlTestCampaignTestcaseResultAssert xmlAssert = new XmlTestCampaignTestcaseResultAssert();
            xmlAssert.expected = expected;
            xmlAssert.type = expectedType;

            XmlTestCampaignTestcaseResultAssertActual xmlActual = new XmlTestCampaignTestcaseResultAssertActual();
            xmlActual.Item = actualName;

            xmlAssert.actual = xmlActual;

            string policyName = "aName";
            assertMapper.mapAssert(xmlAssert, globalVars, policyName);
        }

        [Test, ExpectedException(typeof(MappingException))]
        public void mapAsserActualNull()
        {
            string expected = "expected";
            string expectedType = "";

            string actualName = "actualName";
            string actualValue = "actualValue";

            GlobalVar globalVar = new GlobalVar();
            globalVar.name = actualName;
            globalVar.value = actualValue;

            List<GlobalVar> globalVars = new List<GlobalVar>();
            globalVars.Add(globalVar);

            XmlTestCampaignTestcaseResultAssert xmlAssert = new XmlTestCampaignTestcaseResultAssert();
            xmlAssert.expected = expected;
            xmlAssert.type = expectedType;

            // With no actual element at all, the mapper has nothing to resolve and is expected to
            // throw MappingException.
            XmlTestCampaignTestcaseResultAssertActual xmlActual = null;

            xmlAssert.actual = xmlActual;

            string policyName = "aName";
            assertMapper.mapAssert(xmlAssert, globalVars, policyName);
        }

        [Test, ExpectedException(typeof(MappingException))]
        public void mapAsserActualItemNull()
        {
            string expected = "expected";
            string expectedType = "";

            string actualName = "actualName";
            string actualValue = "actualValue";

            GlobalVar globalVar = new GlobalVar();
            globalVar.name = actualName;
            globalVar.value = actualValue;

            List<GlobalVar> globalVars = new List<GlobalVar>();
            globalVars.Add(globalVar);

            XmlTestCampaignTestcaseResultAssert xmlAssert = new XmlTestCampaignTestcaseResultAssert();
            xmlAssert.expected = expected;
            xmlAssert.type = expectedType;

            XmlTestCampaignTestcaseResultAssertActual xmlActual = new XmlTestCampaignTestcaseResultAssertActual();
            // An actual element whose Item is null is expected to be rejected, just like a missing
            // actual element.
            xmlActual.Item = null;

            xmlAssert.actual = xmlActual;

            string policyName = "aName";
            assertMapper.mapAssert(xmlAssert, globalVars, policyName);
        }

        [Test, ExpectedException(typeof(MappingException))]
        public void mapAsserActualItemEmpty()
        {
            string expected = "expected";
            string expectedType = "";

            string actualName = "actualName";
            string actualValue = "actualValue";

            GlobalVar globalVar = new GlobalVar();
            globalVar.name = actualName;
            globalVar.value = actualValue;

            List<GlobalVar> globalVars = new List<GlobalVar>();
            globalVars.Add(globalVar);

            XmlTestCampaignTestcaseResultAssert xmlAssert = new XmlTestCampaignTestcaseResultAssert();
            xmlAssert.expected = expected;
            xmlAssert.type = expectedType;

            XmlTestCampaignTestcaseResultAssertActual xmlActual = new XmlTestCampaignTestcaseResultAssertActual();
            // An empty Item string is rejected as well, so a bare "" cannot stand for a variable
            // reference.
            xmlActual.Item = "";

            xmlAssert.actual = xmlActual;

            string policyName = "aName";
            assertMapper.mapAssert(xmlAssert, globalVars, policyName);
        }

        [Test]
        public void mapAssertActionForActualTypeNotNullOk()
        {
            Assert.DoesNotThrow(delegate
            {
                string expected = "expected";
                string expectedType = "notnull";

                string actionName = "actionName";
                // "getAttribute" becomes the type of the nested action, which the assert mapper is
                // expected to map the same way ActionMapper does.
                string actionType = "getAttribute";

                XmlTestCampaignTestcaseAction xmlAction = new XmlTestCampaignTestcaseAction();
                xmlAction.name = actionName;
                xmlAction.type = actionType;

                XmlTestCampaignTestcaseResultAssert xmlAssert = new XmlTestCampaignTestcaseResultAssert();
                xmlAssert.expected = expected;
                xmlAssert.type = expectedType;

                XmlTestCampaignTestcaseResultAssertActual xmlActual = new XmlTestCampaignTestcaseResultAssertActual();
                // Item accepts an action object as well as a string. Given an action, the mapper
                // should build actualAction from it instead of looking up a global variable.
                xmlActual.Item = xmlAction;

                xmlAssert.actual = xmlActual;

                string policyName = "aName";

                // The list is empty because an action actual needs no variable lookup.
                List<GlobalVar> globalVars = new List<GlobalVar>();

                AtfAssert atfAssert = assertMapper.mapAssert(xmlAssert, globalVars, policyName);
                // The nested action keeps its name and gets ActionType.GET_ATTRIBUTE, matching
                // what ActionMapper produces for the same input.
                Assert.AreEqual(atfAssert.actualAction.getName(), actionName);
                Assert.AreEqual(atfAssert.actualAction.type, ActionType.GET_ATTRIBUTE);
                Assert.AreEqual(atfAssert.getExpectedValue(), expected);
                Assert.AreEqual(atfAssert.type, AssertType.NOTNULL);
                // No value is resolved up front for an action actual, so getActualValue is
                // expected to return null.
                Assert.Null(atfAssert.getActualValue());
            });
        }
    }
}
