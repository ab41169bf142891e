/*
 * Abstract base holding a type's name, family name, identifier, width and depth, all as settable
 * properties.
 */
namespace BrinoLix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig
{
    public abstract class CommonTypeInfoBase
    {
        public string TypeName { get; set; }

        public string TypeFamilyName { get; set; }

        public string TypeUID { get; set; }

        public double Width { get; set; }

        public double Depth { get; set; }
    }
}
