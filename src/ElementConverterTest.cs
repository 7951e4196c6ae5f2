/*
 * Builds a root Element with one NODE child and checks that ElementConverter.convertToDTO copies
 * number, identifier and children into an ElementDTO tree.
 */
using System;
using System.Linq;
using atfemberlib;
using NUnit.Framework;

namespace atfunittest
{
    [TestFixture]
    public class ElementConverterTest
    {
        private ElementDTO testDTO;
        
        [SetUp]
        public void Init() {
            Element root = Element.CreateRoot();
            // The child names root as its parent and is also added through addChildren, and the
            // DTO is expected to list it under Children.
            Element child1 = new Element(root, 1, "Child1", ElementType.NODE, null);
            root.addChildren(child1);

            testDTO = ElementConverter.convertToDTO(root);
        }

        [Test]
        public void checkNumber() {
            // A root from CreateRoot is expected to carry number 0 and a null identifier.
            Assert.AreEqual(0, testDTO.Number);
        }

        [Test]
        public void checkIdentifier() {
            Assert.AreEqual(null, testDTO.Identifier);
        }

        [Test]
        public void checkChildren() {
            Assert.AreEqual(1, testDTO.Children.Count);
        }

        [Test]
        public void checkChildNumber() {
            var childDTO = testDTO.Children[0];
            Assert.AreEqual(1, childDTO.Number);
        }

        [Test]
        public void checkChildIdentifier() {
            var childDTO = testDTO.Children[0];
            Assert.AreEqual("Child1", childDTO.Identifier);
        }
    }
}
