using System;

namespace atftestservice
{
    /// <summary>
    /// Thrown by the mappers for a campaign entry that cannot be mapped; the message says what was
    /// wrong and, where the mapper knows it, in which policy.
    /// </summary>
    public class MappingException : Exception
    {
        public MappingException(string message) : base(message)
        {
        }
    }
}
