namespace atftestservice
{
    /// <summary>
    /// The assert of a test case's result. Actual and expected follow the rule of AtfAction's name
    /// and value; an actual read from the device is the result of actualAction.
    /// </summary>
    public class AtfAssert
    {
        public AssertType type;
        public AtfAction actualAction;

        private string actualString;
        private GlobalVar actualGlobalVar;
        private string expectedString;
        private GlobalVar expectedGlobalVar;

        public void setActualGlobalVar(GlobalVar globalVar)
        {
            actualGlobalVar = globalVar;
        }

        public void setActualString(string actual)
        {
            actualString = actual;
        }

        public string getActualValue()
        {
            return AtfAction.resolve(actualString, actualGlobalVar);
        }

        public string getActualGlobalVarName()
        {
            return actualGlobalVar == null ? null : actualGlobalVar.name;
        }

        public void setExpectedGlobalVar(GlobalVar globalVar)
        {
            expectedGlobalVar = globalVar;
        }

        public void setExpectedString(string expected)
        {
            expectedString = expected;
        }

        public string getExpectedValue()
        {
            return AtfAction.resolve(expectedString, expectedGlobalVar);
        }
    }
}
