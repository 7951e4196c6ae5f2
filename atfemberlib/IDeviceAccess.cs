namespace atfemberlib
{
    /// <summary>
    /// The connection to a device: sends it a request and returns its answer.
    /// </summary>
    public interface IDeviceAccess
    {
        void connect(string ipAddress, int port);
        EmberContainer send(EmberContainer container);
    }
}
