/*
 * Holds one test that asserts the constant true, so it always passes.
 */
using atfemberlib;
using NUnit.Framework;
using atfdata;

namespace atfunittest
{
    [TestFixture]
    public class TestCampaignTest
    {
        
        [Test]
        public void dummyTest() {
            Assert.IsTrue(true);
        }
    }
}
