/*
 * Maps a test case result to the AtfAssert of its assert, throwing MappingException with the
 * policy name when the result has none.
 */
using System.Collections.Generic;
using atfdata;

namespace atftestservice
{
    public class ResultMapper
    {
        private AssertMapper assertMapper = new AssertMapper();

        public AtfAssert mapResult(XmlTestCampaignTestcaseResult xmlResult, List<GlobalVar> globalVars, string policyName)
        {
            if (xmlResult.assert == null)
            {
                throw new MappingException("A result has no assert in policy " + policyName);
            }
            return assertMapper.mapAssert(xmlResult.assert, globalVars, policyName);
        }
    }
}
