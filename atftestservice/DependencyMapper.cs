/*
 * Links test cases by name once they all exist: each XML case's dependency names are looked up in
 * the TestCase list and the matching objects added to its dependencies; an unknown name or a case
 * naming itself throws MappingException.
 */
using System.Collections.Generic;
using atfdata;

namespace atftestservice
{
    public class DependencyMapper
    {
        /// <summary>
        /// Adds to each TestCase the TestCase objects that its XML case names as dependencies.
        /// </summary>
        public void mapDependencies(XmlTestCampaignTestcase[] xmlTestCases, List<TestCase> testCases)
        {
            foreach (XmlTestCampaignTestcase xmlTestCase in xmlTestCases)
            {
                TestCase testCase = findTestCase(xmlTestCase.name, testCases);
                // A case with no dependency array has none.
                foreach (string dependencyName in xmlTestCase.dependency ?? new string[0])
                {
                    if (dependencyName == xmlTestCase.name)
                    {
                        throw new MappingException("Test case '" + dependencyName + "' depends on itself");
                    }
                    testCase.dependencies.Add(findTestCase(dependencyName, testCases));
                }
            }
        }

        private TestCase findTestCase(string name, List<TestCase> testCases)
        {
            // Names compare exactly, case included; the first case of that name is taken.
            TestCase testCase = testCases.Find(t => t.name == name);
            if (testCase == null)
            {
                throw new MappingException("No test case is named '" + name + "'");
            }
            return testCase;
        }
    }
}
