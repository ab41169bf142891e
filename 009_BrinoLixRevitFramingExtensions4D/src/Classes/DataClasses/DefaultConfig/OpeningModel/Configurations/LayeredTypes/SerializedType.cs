/*
 * A concrete CommonTypeInfoBase that adds no members of its own.
 */
namespace BrinoLix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes
{
    public class SerializedType : CommonTypeInfoBase
    {
    }
}
