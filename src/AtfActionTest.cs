using atftestservice;
using NUnit.Framework;
/// <summary>
/// Summary description for AtfActionTest
/// </summary>
namespace atfunittest
{
    public class AtfActionTest //!Warning: should be same name as *.cs file!
    {
        public AtfActionTest()
        {
        }




        [Test] // NUnit attribute which marks a method as test method.
        public void nameGlobalVarOnlyOk()
        {
            GlobalVar var = new GlobalVar();
            var.name = "varName";
            var.value = "varValue";

            AtfAction action = new AtfAction();
            // Given only a global variable, the name is that variable's value and not its name.
            action.setNameAsGlobalVar(var);
            Assert.AreEqual("varValue", action.getName());
        }

        [Test] // NUnit attribute which marks a method as test method.
        public void nameStringOnlyOk()
        {
            AtfAction action = new AtfAction();
            action.setNameAsString("varValue");
            Assert.AreEqual("varValue", action.getName());
        }

        [Test] // NUnit attribute which marks a method as test method.
        public void nameGlobalVarStringCombinedOk()
        {
            GlobalVar var = new GlobalVar();
            var.name = "varName";
            var.value = "varValue";

            AtfAction action = new AtfAction();
            // The global variable is set first so that it is known when the string that uses it is
            // given.
            action.setNameAsGlobalVar(var);
            // The "$varName" part is replaced by the value of the global variable set before it,
            // while the text around it stays. For example "_$varName/1234" becomes
            // "_varValue/1234".
            action.setNameAsString("_$varName/1234");
            Assert.AreEqual("_varValue/1234", action.getName());
        }






        [Test] // NUnit attribute which marks a method as test method.
        public void valueGlobalVarOnlyOk()
        {
            GlobalVar var = new GlobalVar();
            var.name = "varName";
            var.value = "varValue";

            AtfAction action = new AtfAction();
            action.setValueAsGlobalVar(var);
            Assert.AreEqual("varValue", action.getValue());
        }

        [Test] // NUnit attribute which marks a method as test method.
        public void valueStringOnlyOk()
        {
            AtfAction action = new AtfAction();
            // A plain string with no "$" marker comes back unchanged.
            action.setValueAsString("varValue");
            Assert.AreEqual("varValue", action.getValue());
        }

        [Test] // NUnit attribute which marks a method as test method.
        public void valueGlobalVarStringCombinedOk()
        {
            GlobalVar var = new GlobalVar();
            var.name = "varName";
            var.value = "varValue";

            AtfAction action = new AtfAction();
            action.setValueAsGlobalVar(var);
            // Value substitution follows the same rule as names: "$varName" becomes "varValue" and
            // the rest of the string is kept.
            action.setValueAsString("_$varName/1234");
            Assert.AreEqual("_varValue/1234", action.getValue());
        }
    }   //End of class AtfActionTest
}   //End of namespace atfunittest
