namespace BrinoLix.Revit.FramingExtensions4D.Forms.RP
{
    public class RuleParameterExtended
    {
    }
}
