/*
 * Turns a campaign assert into an AtfAssert: the type string picks the AssertType, the actual side
 * becomes either a mapped action to run on the device or a global variable, and the expected text
 * is kept with any variable it mentions. Every bad part throws MappingException carrying the
 * policy name.
 */
using System.Collections.Generic;
using atfdata;

namespace atftestservice
{
    public class AssertMapper
    {
        private ActionMapper actionMapper = new ActionMapper();

        public AtfAssert mapAssert(XmlTestCampaignTestcaseResultAssert xmlAssert, List<GlobalVar> globalVars, string policyName)
        {
            AtfAssert atfAssert = new AtfAssert();
            switch (xmlAssert.type)
            {
                case "equals":
                    atfAssert.type = AssertType.EQUAL;
                    break;
                case "notnull":
                    atfAssert.type = AssertType.NOTNULL;
                    break;
                default:
                    throw new MappingException("Unknown assert type '" + xmlAssert.type + "' in policy " + policyName);
            }

            if (xmlAssert.actual == null || xmlAssert.actual.Item == null)
            {
                throw new MappingException("An assert has no actual value in policy " + policyName);
            }
            // An action is mapped through ActionMapper; anything else must be a string naming a
            // variable.
            XmlTestCampaignTestcaseAction xmlAction = xmlAssert.actual.Item as XmlTestCampaignTestcaseAction;
            if (xmlAction != null)
            {
                atfAssert.actualAction = actionMapper.mapAction(xmlAction, globalVars, policyName);
            }
            else
            {
                string item = xmlAssert.actual.Item as string;
                // The whole string must equal "$" plus the name, so "$x" matches but "a$x" does
                // not; only the variable is stored, so getActualValue returns its value.
                GlobalVar actualGlobalVar = globalVars.Find(v => "$" + v.name == item);
                if (actualGlobalVar == null)
                {
                    throw new MappingException("The actual value '" + item + "' is no global variable in policy " + policyName);
                }
                atfAssert.setActualGlobalVar(actualGlobalVar);
            }

            GlobalVar expectedGlobalVar = ActionMapper.findGlobalVar(xmlAssert.expected, globalVars, policyName);
            if (expectedGlobalVar != null)
            {
                atfAssert.setExpectedGlobalVar(expectedGlobalVar);
            }
            atfAssert.setExpectedString(xmlAssert.expected);
            return atfAssert;
        }
    }
}
