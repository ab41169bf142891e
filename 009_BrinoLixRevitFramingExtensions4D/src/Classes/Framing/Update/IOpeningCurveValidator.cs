/*
 * Contract for deciding whether a Revit curve is valid for a frame.
 */
using Autodesk.Revit.DB;

namespace BrinoLix.Revit.FramingExtensions4D.Classes.Framing.Update
{
    public interface IOpeningCurveValidator
    {
        bool IsCurveValidForFrame(Curve c);
    }
}
