/*
 * The two checks an assert makes on its actual value.
 */
namespace atftestservice
{
    public enum AssertType
    {
        EQUAL,
        NOTNULL
    }
}
