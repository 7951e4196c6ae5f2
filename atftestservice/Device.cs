namespace atftestservice
{
    /// <summary>
    /// A device that the campaign drives.
    /// </summary>
    public class Device
    {
        public string name;
        public string ipAddress;
        public int port;
    }
}
