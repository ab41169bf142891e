/*
 * Lists two end-lengthen modes: calculated from the profile, or lengthened by other elements.
 */
namespace BrinoLix.Revit.FramingExtensions4D.Classes.Framing.Update.TopBottomPlates.Model.Layouts
{
    public enum EndLengthenType
    {
        AutoCalculatedFromProfile,
        ExternallyLengthenedByOtherElements
    }
}
