/*
 * Names a layer's position; Undifiend, being zero, is the default.
 */
namespace BrinoLix.ElementUtils
{
    public enum LayerType
    {
        Undifiend,
        Top,
        Bottom,
        Interior,
        Exterior,
        Side
    }
}
