/*
 * The three kinds of action a test case performs on a device.
 */
namespace atftestservice
{
    public enum ActionType
    {
        EMBER_FUNCTION,
        SET_ATTRIBUTE,
        GET_ATTRIBUTE
    }
}
