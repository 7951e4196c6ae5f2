using System.Collections.Generic;

namespace atftestservice
{
    /// <summary>
    /// A test case of the campaign and the cases it depends on.
    /// </summary>
    public class TestCase
    {
        public string name;
        public List<TestCase> dependencies = new List<TestCase>();
    }
}
