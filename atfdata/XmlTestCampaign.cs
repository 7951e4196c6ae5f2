namespace atfdata
{
    /// <summary>
    /// A device of the test campaign: where the campaign reaches it.
    /// </summary>
    public class XmlTestCampaignDevice
    {
        public string name;
        public string ip;
        public int port;
    }

    /// <summary>
    /// A test case of the campaign, with the names of the cases it depends on.
    /// </summary>
    public class XmlTestCampaignTestcase
    {
        public string name;
        public string[] dependency;
    }

    /// <summary>
    /// An action of a test case, as written in the campaign: its name, type and value.
    /// </summary>
    public class XmlTestCampaignTestcaseAction
    {
        public string name;
        public string type;
        public string value;
    }

    /// <summary>
    /// The result of a test case: the assert that checks it.
    /// </summary>
    public class XmlTestCampaignTestcaseResult
    {
        public XmlTestCampaignTestcaseResultAssert assert;
    }

    /// <summary>
    /// An assert: its type, the expected value and the actual one.
    /// </summary>
    public class XmlTestCampaignTestcaseResultAssert
    {
        public string expected;
        public string type;
        public XmlTestCampaignTestcaseResultAssertActual actual;
    }

    /// <summary>
    /// The actual side of an assert: a string "$name" naming a global variable, or an
    /// XmlTestCampaignTestcaseAction.
    /// </summary>
    public class XmlTestCampaignTestcaseResultAssertActual
    {
        public object Item;
    }
}
