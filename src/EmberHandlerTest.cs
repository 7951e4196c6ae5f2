/*
 * Checks EmberHandler lookups on a tree built by hand under the handler's root, with one NODE, one
 * PARAMETER holding a value, and one FUNCTION child. The tests fix which element types each
 * accessor serves. getParameterValue gives a value only for parameters, getFunctionContainer only
 * for functions, and getParameterContainer only for parameters. getUpdateContainer serves only
 * nodes and the root. Lookups by identifier ignore case, and an unknown identifier yields null.
 */
using System;
using atfemberlib;
using NUnit.Framework;

namespace atfunittest
{
    [TestFixture]
    public class EmberHandlerTest
    {
        EmberHandler handler;
        /// <summary>
        /// Init rebuilds these before each test, so changes one test makes to the tree do not reach
        /// other tests.
        /// </summary>
        Element rootNode, childNode, childParameter, childFunction;

        [SetUp]
        public void Init() {
            handler = new EmberHandler();
            // The children are attached to the handler's own root, which is where getNode and the
            // other lookups find them.
            rootNode = handler.getRootNode();
            childNode = new Element(rootNode, 1, "childNode", ElementType.NODE, null);
            childParameter = new Element(rootNode, 2, "childParameter", ElementType.PARAMETER, null);
            childFunction = new Element(rootNode, 3, "childFunction", ElementType.FUNCTION, null);
            // Only the parameter gets a value and a type, and checkParameterValueFromParameterNode
            // expects this "value" back.
            childParameter.ParameterValue= "value";
            childParameter.ParameterType= 3;
            rootNode.addChildren(childNode);
            rootNode.addChildren(childParameter);
            rootNode.addChildren(childFunction);
        }

        [Test]
        public void checkRootNode() {
            Assert.AreEqual(ElementType.ROOT, rootNode.Type);
        }

        [Test]
        public void checkChildNodeAvailable() {
            // AreSame requires the very instance added in Init, not an equal copy.
            Element element = handler.getNode("ChildNodE");  //search case insenitive
            Assert.NotNull(element);
            Assert.AreSame(childNode, element);
        }

        [Test]
        public void checkChildParameterAvailable() {
            Element element = handler.getNode("chIlDParaMeter"); //search case insenitive
            Assert.NotNull(element);
            Assert.AreSame(childParameter, element);
        }

        [Test]
        public void checkChildFunctionAvailable() {
            Element element = handler.getNode("childfunCtion"); //search case insenitive
            Assert.NotNull(element);
            Assert.AreSame(childFunction, element);
        }

        [Test]
        public void checkChildNodeNotAvailableIsNull() {
            rootNode = handler.getRootNode();
            // An identifier with no matching child returns null rather than throwing.
            Assert.Null(handler.getNode("dummy"));
        }

        [Test]
        public void checkParameterValueFromParameterNode() {
            Assert.AreEqual("value", handler.getParameterValue(childParameter.Identifier));
        }

        [Test]
        public void checkParameterValueFromFunctionNodeIsNull() {
            // A function, a plain node and the root each hold no parameter value, so these lookups
            // return null.
            Assert.Null(handler.getParameterValue(childFunction.Identifier));
        }

        [Test]
        public void checkParameterValueFromNormalNodeIsNull() {
            Assert.Null(handler.getParameterValue(childNode.Identifier));
        }

        [Test]
        public void checkParameterValueFromRootNodeIsNull() {
            Assert.Null(handler.getParameterValue(rootNode.Identifier));
        }

        [Test]
        public void checkFunctionContainerFromParameterIsNull() {
            // Containers are built only for matching types: a function container asked of a
            // parameter is null, and below, a parameter container asked of a function is null.
            Assert.Null(handler.getFunctionContainer(childParameter.Identifier));
        }

        [Test]
        public void checkFunctionContainerFromFunctionNotNull() {
            Assert.NotNull(handler.getFunctionContainer(childFunction.Identifier));
        }

        [Test]
        public void checkParameterContainerFromFunctionIsNull() {
            Assert.Null(handler.getParameterContainer(childFunction.Identifier, "test"));
        }

        [Test]
        public void checkParameterContainerFromParameterNotNull() {
            Assert.NotNull(handler.getParameterContainer(childParameter.Identifier, "test"));
        }

        [Test]
        public void checkUpdateContainerFromNodeNotNull() {
            // Unlike the other accessors, getUpdateContainer takes the Element itself rather than
            // an identifier.
            Assert.NotNull(handler.getUpdateContainer(childNode));
        }

        [Test]
        public void checkUpdateContainerFromRootNodeNotNull() {
            Assert.NotNull(handler.getUpdateContainer(rootNode));
        }

        [Test]
        public void checkUpdateContainerFromFunctionIsNull() {
            Assert.Null(handler.getUpdateContainer(childFunction));
        }

        [Test]
        public void checkUpdateContainerFromParameterIsNull() {
            Assert.Null(handler.getUpdateContainer(childParameter));
        }
    }
}
