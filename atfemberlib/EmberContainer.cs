using System.Collections.Generic;

namespace atfemberlib
{
    /// <summary>
    /// A request to the device for the element at Path, and the device's answer to it.
    /// </summary>
    public class EmberContainer
    {
        public CommandType Command { get; set; }
        public int[] Path { get; set; }
        public string Value { get; set; }
        public List<Element> Children { get; set; }
    }
}
