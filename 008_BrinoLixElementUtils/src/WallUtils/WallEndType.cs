/*
 * Wall end positions; Invalid is -1, so Start, at zero, is the default.
 */
namespace BrinoLix.ElementUtils.WallUtils
{
    public enum WallEndType
    {
        Invalid = -1,
        Start,
        End,
        Midlle,
    }
}
