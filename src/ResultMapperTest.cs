/*
 * Checks that ResultMapper.mapResult refuses an XML result whose assert is null, throwing
 * MappingException instead of mapping an empty result.
 */
using System.Collections.Generic;
using atftestservice;
using NUnit.Framework;
using atfdata;

namespace atfunittest
{
    [TestFixture]
    public class ResultMapperTest
    {
        ResultMapper resultMapper;

        [SetUp]
        public void Init()
        {
            resultMapper = new ResultMapper();
        }

        [Test, ExpectedException(typeof(MappingException))]
        public void mapResultAssertNull()
        {
            XmlTestCampaignTestcaseResult xmlResult = new XmlTestCampaignTestcaseResult();
            // Setting assert to null explicitly keeps the test independent of that field's
            // default.
            xmlResult.assert = null;
            List<GlobalVar> globalVars = new List<GlobalVar>();
            string name = "name";
            resultMapper.mapResult(xmlResult, globalVars, name);
        }

    }
}
