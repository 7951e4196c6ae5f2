/*
 * The three kinds of request an EmberContainer carries to the device.
 */
namespace atfemberlib
{
    public enum CommandType
    {
        GET_DIRECTORY,
        INVOKE,
        SET_VALUE
    }
}
