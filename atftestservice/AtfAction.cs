namespace atftestservice
{
    /// <summary>
    /// An action of a test case. Its name and its value are each given as a string, a global
    /// variable, or both; they are resolved when read, since variables get their values while the
    /// campaign runs.
    /// </summary>
    public class AtfAction
    {
        public ActionType type;

        private string nameString;
        private GlobalVar nameGlobalVar;
        private string valueString;
        private GlobalVar valueGlobalVar;

        public void setNameAsGlobalVar(GlobalVar globalVar)
        {
            nameGlobalVar = globalVar;
        }

        public void setNameAsString(string name)
        {
            nameString = name;
        }

        public string getName()
        {
            return resolve(nameString, nameGlobalVar);
        }

        public void setValueAsGlobalVar(GlobalVar globalVar)
        {
            valueGlobalVar = globalVar;
        }

        public void setValueAsString(string value)
        {
            valueString = value;
        }

        public string getValue()
        {
            return resolve(valueString, valueGlobalVar);
        }

        /// <summary>
        /// Only a variable: its value; only a string: the string; both: the string with
        /// "$" + the variable's name replaced by the variable's value.
        /// </summary>
        internal static string resolve(string text, GlobalVar globalVar)
        {
            if (globalVar == null)
            {
                return text;
            }
            if (text == null)
            {
                return globalVar.value;
            }
            return text.Replace("$" + globalVar.name, globalVar.value);
        }
    }
}
