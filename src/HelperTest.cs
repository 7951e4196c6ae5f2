/*
 * Checks Helper.splitPathIntoNodes and Helper.getChildnameFromElement. Path splitting must give
 * the same three segments whether or not the path begins or ends with "/". The child lookup runs
 * against an ElementDTO with one child named "testelement".
 */
using System;
using System.Collections.Generic;
using atftestservice;
using NUnit.Framework;
using atfemberlib;

namespace atfunittest
{
    [TestFixture]
    public class HelperTest
    {
        ElementDTO node;

        [SetUp]
        public void Init() {
            node = new ElementDTO();

            ElementDTO childNode = new ElementDTO();
            childNode.Identifier = "testelement";

            List<ElementDTO> children = new List<ElementDTO>();
            children.Add(childNode);
            node.Children = children;
        }

        [Test]
        public void checkPathSplitterEnclosingSlashes() {
            // Even with slashes at both ends, "/one/two/three/" must yield 3 parts, so empty
            // segments at either end are dropped.
            String[] splitted = Helper.splitPathIntoNodes("/one/two/three/");
            Assert.AreEqual(3, splitted.Length);
        }

        [Test]
        public void checkPathSplitterLeadingSlash() {
            String[] splitted = Helper.splitPathIntoNodes("/one/two/three");
            Assert.AreEqual(3, splitted.Length);
        }

        [Test]
        public void checkPathSplitterTraillingSlash() {
            String[] splitted = Helper.splitPathIntoNodes("one/two/three/");
            Assert.AreEqual(3, splitted.Length);
        }

        [Test]
        public void checkPathSplitterNoEnclosingSlashes() {
            String[] splitted = Helper.splitPathIntoNodes("one/two/three");
            Assert.AreEqual(3, splitted.Length);
        }

        [Test]
        public void checkChildelementGetterReturnsChildname() {
            // Passing "testelemen" returns the child's full identifier "testelement", not the
            // search string.
            Assert.AreEqual("testelement", Helper.getChildnameFromElement(node, "testelemen"));
        }

        [Test]
        public void checkChildelementGetterReturnsChildnameIsNull() {
            // "testeleme" is also a prefix of "testelement" yet is expected to give null, so a
            // plain prefix match would not satisfy both tests.
            Assert.IsNull(Helper.getChildnameFromElement(node, "testeleme"));
        }
    }
}
