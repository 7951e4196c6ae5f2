/*
 * Kinds of tree element; only ROOT and NODE get directory requests.
 */
namespace atfemberlib
{
    public enum ElementType
    {
        ROOT,
        NODE,
        PARAMETER,
        FUNCTION
    }
}
