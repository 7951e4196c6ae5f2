/*
 * Checks that GlobalVarMapper turns an array of variable names into GlobalVar objects in the same
 * order. It also checks that an empty or null name raises MappingException. Only names go in, so
 * only name is checked on the results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using atftestservice;
using NUnit.Framework;
using atfdata;

namespace atfunittest
{
    [TestFixture]
    public class GlobalVarMapperTest
    {
        GlobalVarMapper globalVarMapper;

        [SetUp]
        public void Init()
        {
            globalVarMapper = new GlobalVarMapper();
        }

        [Test]
        public void mapGlobalVarOk()
        {
            Assert.DoesNotThrow(delegate
            {
                string globalVarName = "varOne";

                // The input is a plain string array of names, so the mapper has no values to set.
                string[] globalVarsOut = { globalVarName };

                List<GlobalVar> globalVars = globalVarMapper.mapGlobalVars(globalVarsOut);

                Assert.AreEqual(globalVars.Count, 1);
                Assert.AreEqual(globalVars[0].name, globalVarName);
            });
        }

        [Test]
        public void mapMultipleGlobalVarOk()
        {
            Assert.DoesNotThrow(delegate
            {
                string globalVarNameOne = "varOne";
                string globalVarNameTwo = "varTwo";

                string[] globalVarsOut = { globalVarNameOne, globalVarNameTwo };

                List<GlobalVar> globalVars = globalVarMapper.mapGlobalVars(globalVarsOut);

                Assert.AreEqual(globalVars.Count, 2);
                // Result order must match input order, with "varOne" first and "varTwo" second.
                Assert.AreEqual(globalVars[0].name, globalVarNameOne);
                Assert.AreEqual(globalVars[1].name, globalVarNameTwo);
            });
        }

        [Test(), ExpectedException(typeof(MappingException))]
        public void mapEmptyGlobalVar()
        {
            // An empty name must make the whole call throw, not be skipped.
            string globalVarName = "";
            string[] globalVarsOut = { globalVarName };

            List<GlobalVar> globalVars = globalVarMapper.mapGlobalVars(globalVarsOut);
        }

        [Test(), ExpectedException(typeof(MappingException))]
        public void mapGlobalVarNull()
        {
            // A null entry inside the array is rejected the same way as an empty one.
            string globalVarName = null;
            string[] globalVarsOut = { globalVarName };

            // The result is unused; only the thrown MappingException matters.
            List<GlobalVar> globalVars = globalVarMapper.mapGlobalVars(globalVarsOut);
        }
    }
}
