/*
 * Implements the opening-curve validator so that every curve passes for a frame.
 */
using Autodesk.Revit.DB;

namespace BrinoLix.Revit.FramingExtensions4D.Classes.Framing.Update
{
    public class EmptyValidator : IOpeningCurveValidator
    {
        public bool IsCurveValidForFrame(Autodesk.Revit.DB.Curve c)
        {
            // The curve is never read, so even null returns true.
            return true;
        }
    }
}
