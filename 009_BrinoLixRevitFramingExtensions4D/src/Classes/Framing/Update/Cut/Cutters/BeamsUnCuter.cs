/*
 * Removes cuts between a beam and the given elements, and regenerates the beam's document only
 * when the uncut call reports true, which is also the value returned.
 */
using System.Collections.Generic;
using BrinoLix.ElementUtils;
using BrinoLix.ElementUtils.CutUtils;
using Autodesk.Revit.DB;

namespace BrinoLix.Revit.FramingExtensions4D.Classes.Framing.Update.Cut.Cutters
{
    public class BeamsUnCuter : ICutBeamsWithBeamEndCutter
    {
        public bool Cut<T>(T beam, IEnumerable<T> allVertical) where T : Element
        {
            if (CutUtils.UnCutBeamsWithEachOther<T, T>(beam, allVertical))
            {
                // Regenerating makes the removed cuts show in the model's geometry.
                DocumentRefreshUtils.RegenerateDocument(beam.Document);
                return true;
            }

            return false;
        }
    }
}
