/*
 * Declares ProfileSegment, a class with no members of its own.
 */
namespace BrinoLix.Revit.FramingExtensions4D.Classes.DataClasses.Profile
{
    public class ProfileSegment
    {
    }
}
