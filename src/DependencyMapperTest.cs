using NUnit.Framework;
using atfdata;
using atftestservice;
using System;
using System.Collections.Generic;
/// <summary>
/// Summary description for DependencyMapper
/// </summary>
namespace atfunittest
{
    [TestFixture]  // NUnit attribute which marks a class, which contains tests. 
    public class DependencyMapperTest //!Warning: should be same name as *.cs file!
    {
        /// <summary>
        /// Recreated before every test by Init, so no mapping state carries over from one test to
        /// the next.
        /// </summary>
        private DependencyMapper dependencyMapper;

        public DependencyMapperTest()
        {
        }


        [SetUp]   // NUnit attribute which marks a method that should be called before the tests are executed.
        public void Init()
        {
            dependencyMapper = new DependencyMapper();
        }

        [Test] // NUnit attribute which marks a method as test method.
        public void mapDependencyOk()
        {
          // Wrapping the whole test means any exception from building the cases or from
          // mapDependencies fails it, not just a failed assertion.
          Assert.DoesNotThrow(() =>
          {
            String testCaseOneName = "testCaseOne";  
            XmlTestCampaignTestcase xmlTestCaseOne = new XmlTestCampaignTestcase();
            xmlTestCaseOne.name = testCaseOneName;

            String testCaseTwoName = "testCaseTwo";
            XmlTestCampaignTestcase xmlTestCaseTwo= new XmlTestCampaignTestcase();
            xmlTestCaseTwo.name = testCaseTwoName;
            // Dependencies are listed by name, and mapDependencies must resolve that name to the
            // TestCase object in the second list.
            String[] dependencies = {testCaseOneName};
            xmlTestCaseTwo.dependency = dependencies;

            // The XML array and the TestCase list hold the cases in the same order, one entry per
            // name.
            XmlTestCampaignTestcase[] xmlTestCases = { xmlTestCaseOne, xmlTestCaseTwo };
          
            List<TestCase> testCases = new List<TestCase>();
            TestCase testCaseOne = new TestCase();
            testCaseOne.name = testCaseOneName;
            TestCase testCaseTwo = new TestCase();
            testCaseTwo.name = testCaseTwoName;
            testCases.Add(testCaseOne);
            testCases.Add(testCaseTwo);

            // The mapping is written into each TestCase's dependencies list, while both input
            // collections keep their sizes.
            dependencyMapper.mapDependencies(xmlTestCases, testCases);
            Assert.AreEqual(xmlTestCases.Length, 2);  // Compare whether the arrays contain the same numbers of elements.
            Assert.AreEqual(testCases.Count, 2); 
            // A case with no listed dependency still ends up with an empty list that can be
            // counted.
            Assert.AreEqual(testCases[0].dependencies.Count, 0);  // Compare whether the lists contain the same numbers of elements.
            Assert.AreEqual(testCases[1].dependencies.Count, 1);  
            // The link must point to the same TestCase instance from the list, so the check is on
            // that object, not on a name.
            Assert.AreEqual(testCases[1].dependencies[0], testCases[0]);
          });
        }

        [Test]
        [ExpectedException(typeof(MappingException))] // NUnit attribute which marks a method as test method with expected exception.
        public void mapDependencyDoesNotExist()
        {
            
          // This name is only given as a dependency and no test case has it, so the lookup has
          // nothing to map to.
          String testCaseOneName = "testCaseOne";
          String testCaseTwoName = "testCaseTwo";
          XmlTestCampaignTestcase xmlTestCaseTwo = new XmlTestCampaignTestcase();
          xmlTestCaseTwo.name = testCaseTwoName;

          String[] dependencies = { testCaseOneName };
          xmlTestCaseTwo.dependency = dependencies;

          XmlTestCampaignTestcase[] xmlTestCases = { xmlTestCaseTwo };
          List<TestCase> testCases = new List<TestCase>();
          TestCase testCaseTwo = new TestCase();
          testCaseTwo.name = testCaseTwoName;
          testCases.Add(testCaseTwo);

          dependencyMapper.mapDependencies(xmlTestCases, testCases); // Expect MappingException.
        }

        [Test]
        [ExpectedException(typeof(MappingException))]
        public void mapDependencyOnItself()
        {
          String testCaseTwoName = "testCaseTwo";
          XmlTestCampaignTestcase xmlTestCaseTwo = new XmlTestCampaignTestcase();
          xmlTestCaseTwo.name = testCaseTwoName;

          // The case names itself as its dependency, which the mapper must reject rather than
          // link.
          String[] dependencies = { testCaseTwoName };
          xmlTestCaseTwo.dependency = dependencies;

          XmlTestCampaignTestcase[] xmlTestCases = { xmlTestCaseTwo };
          List<TestCase> testCases = new List<TestCase>();
          TestCase testCaseTwo = new TestCase();
          testCaseTwo.name = testCaseTwoName;
          testCases.Add(testCaseTwo);

          dependencyMapper.mapDependencies(xmlTestCases, testCases); // Expect MappingException.
        }
    }   //End of class DependencyMapperTest
}   //End of namespace atfunittest
