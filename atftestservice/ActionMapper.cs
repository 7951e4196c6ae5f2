/*
 * Turns one action of the campaign XML into an AtfAction: the type string picks the ActionType,
 * and the name and the value are each kept as written and, where they mention "$name", also bound
 * to that global variable. An unknown type or variable throws MappingException carrying the policy
 * name. findGlobalVar also serves AssertMapper for an assert's expected text.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using atfdata;

namespace atftestservice
{
    public class ActionMapper
    {
        public AtfAction mapAction(XmlTestCampaignTestcaseAction xmlAction, List<GlobalVar> globalVars, string policyName)
        {
            AtfAction action = new AtfAction();
            // Type strings match exactly, case included, so "emberFunction" is rejected.
            switch (xmlAction.type)
            {
                case "emberfunction":
                    action.type = ActionType.EMBER_FUNCTION;
                    break;
                case "setAttribute":
                    action.type = ActionType.SET_ATTRIBUTE;
                    break;
                case "getAttribute":
                    action.type = ActionType.GET_ATTRIBUTE;
                    break;
                default:
                    throw new MappingException("Unknown action type '" + xmlAction.type + "' in policy " + policyName);
            }

            GlobalVar nameGlobalVar = findGlobalVar(xmlAction.name, globalVars, policyName);
            if (nameGlobalVar != null)
            {
                action.setNameAsGlobalVar(nameGlobalVar);
            }
            // The string is stored even beside a variable, because AtfAction.resolve replaces
            // "$name" inside it when read: "sources/$sourceId/id" with the value 7 reads
            // "sources/7/id".
            action.setNameAsString(xmlAction.name);

            GlobalVar valueGlobalVar = findGlobalVar(xmlAction.value, globalVars, policyName);
            if (valueGlobalVar != null)
            {
                action.setValueAsGlobalVar(valueGlobalVar);
            }
            action.setValueAsString(xmlAction.value);
            return action;
        }

        /// <summary>
        /// The global variable that text names as "$name", or null where it names none; a name
        /// that no variable has throws.
        /// </summary>
        internal static GlobalVar findGlobalVar(string text, List<GlobalVar> globalVars, string policyName)
        {
            // Only the first "$" plus word characters is bound; null text is searched as "" and
            // yields null.
            Match match = Regex.Match(text ?? "", @"\$(\w+)");
            if (!match.Success)
            {
                return null;
            }
            GlobalVar globalVar = globalVars.Find(v => v.name == match.Groups[1].Value);
            if (globalVar == null)
            {
                throw new MappingException("Unknown global variable '" + match.Value + "' in policy " + policyName);
            }
            return globalVar;
        }
    }
}
