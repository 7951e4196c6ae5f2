/*
 * Creates one GlobalVar per name, in order, leaving each value null for the campaign to fill
 * later; a null or empty name throws MappingException.
 */
using System.Collections.Generic;

namespace atftestservice
{
    public class GlobalVarMapper
    {
        /// <summary>
        /// One GlobalVar a name, in order, with no value yet.
        /// </summary>
        public List<GlobalVar> mapGlobalVars(string[] names)
        {
            List<GlobalVar> globalVars = new List<GlobalVar>();
            // Duplicate names are kept; lookups by Find then bind the first.
            foreach (string name in names)
            {
                if (string.IsNullOrEmpty(name))
                {
                    throw new MappingException("A global variable has no name");
                }
                GlobalVar globalVar = new GlobalVar();
                globalVar.name = name;
                globalVars.Add(globalVar);
            }
            return globalVars;
        }
    }
}
