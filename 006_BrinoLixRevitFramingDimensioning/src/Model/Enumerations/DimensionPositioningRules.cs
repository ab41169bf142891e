/*
 * Lists the three dimension positioning rules as lower-case enum values.
 */
namespace BrinoLix.Revit.FramingDimensioning.BusinessLogic.Model.Enumerations
{
    public enum DimensionPositioningRules
    {
        standard,
        tooltip,
        on_surface
    }
}
