using atftestservice;
using NUnit.Framework;
/// <summary>
/// Summary description for AtfAssertTest
/// </summary>
namespace atfunittest
{
    public class AtfAssertTest //!Warning: should be same name as *.cs file!
    {
        public AtfAssertTest()
        {
        }




        [Test] // NUnit attribute which marks a method as test method.
        public void actualGlobalVarOnlyOk()
        {
            GlobalVar var = new GlobalVar();
            var.name = "varName";
            var.value = "varValue";

            AtfAssert action = new AtfAssert();
            // Given only a global variable, the actual value is that variable's value, "varValue",
            // and not its name.
            action.setActualGlobalVar(var);
            Assert.AreEqual("varValue", action.getActualValue());
        }

        [Test] // NUnit attribute which marks a method as test method.
        public void actualStringOnlyOk()
        {
            AtfAssert action = new AtfAssert();
            action.setActualString("varValue");
            Assert.AreEqual("varValue", action.getActualValue());
        }

        [Test] // NUnit attribute which marks a method as test method.
        public void actualGlobalVarStringCombinedOk()
        {
            GlobalVar var = new GlobalVar();
            var.name = "varName";
            var.value = "varValue";

            AtfAssert action = new AtfAssert();
            action.setActualGlobalVar(var);
            // "$varName" in the actual string becomes the value of the global variable set before
            // it, so "_$varName/1234" reads back as "_varValue/1234".
            action.setActualString("_$varName/1234");
            Assert.AreEqual("_varValue/1234", action.getActualValue());
        }



        [Test] // NUnit attribute which marks a method as test method.
        public void expectedGlobalVarOnlyOk()
        {
            GlobalVar var = new GlobalVar();
            var.name = "varName";
            var.value = "varValue";

            AtfAssert action = new AtfAssert();
            // Expected and actual values are set apart, so this checks the expected side on its
            // own.
            action.setExpectedGlobalVar(var);
            Assert.AreEqual("varValue", action.getExpectedValue());
        }

        [Test] // NUnit attribute which marks a method as test method.
        public void expectedStringOnlyOk()
        {
            AtfAssert action = new AtfAssert();
            action.setExpectedString("varValue");
            Assert.AreEqual("varValue", action.getExpectedValue());
        }

        [Test] // NUnit attribute which marks a method as test method.
        public void expectedGlobalVarStringCombinedOk()
        {
            GlobalVar var = new GlobalVar();
            var.name = "varName";
            var.value = "varValue";

            AtfAssert action = new AtfAssert();
            action.setExpectedGlobalVar(var);
            // The expected side follows the same rule as the actual side, with the global variable
            // given before the string that uses it.
            action.setExpectedString("_$varName/1234");
            Assert.AreEqual("_varValue/1234", action.getExpectedValue());
        }
    }   //End of class AtfAssertTest
}   //End of namespace atfunittest
