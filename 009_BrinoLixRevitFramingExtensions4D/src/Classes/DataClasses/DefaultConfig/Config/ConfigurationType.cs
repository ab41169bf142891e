/*
 * Lists the three frame host kinds and the five configuration kinds as two enums.
 */
namespace BrinoLix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config
{
    public enum FrameHostType
    {
        WallFrame,
        FloorFrame,
        RoofFrame
    }

    public enum ConfigurationType
    {
        Wood,
        WoodLog,
        Siding,
        VerticalSiding,
        Batting
    }
}
