/*
 * Declares VerticalFrameSegment and Ridge, two classes with no members of their own.
 */
namespace BrinoLix.Revit.FramingExtensions4D.Classes.DataClasses
{
    public class VerticalFrameSegment
    {
    }

    public class Ridge
    {
    }
}
