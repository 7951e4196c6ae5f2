using System.Collections.Generic;

namespace atfemberlib
{
    /// <summary>
    /// A copy of an element's number, identifier and children, for looking names up.
    /// </summary>
    public class ElementDTO
    {
        public int Number { get; set; }
        public string Identifier { get; set; }
        public List<ElementDTO> Children { get; set; }
    }
}
