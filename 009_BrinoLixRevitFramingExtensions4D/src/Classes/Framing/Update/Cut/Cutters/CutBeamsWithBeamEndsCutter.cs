using System.Linq;
using BrinoLix.CollectionExtensions;
using BrinoLix.Revit.FramingExtensions4D.Classes.Utils;
using Autodesk.Revit.DB;

namespace BrinoLix.Revit.FramingExtensions4D.Classes.Framing.Update.Cut.Cutters
{
    public class CutBeamsWithBeamEndsCutter : ICutBeamsWithBeamEndCutter
    {
        public bool Cut<T>(T beam, System.Collections.Generic.IEnumerable<T> allVertical) where T : Element
        {
            // ToList runs every cut before Any checks the list. The result is true when at least
            // one of those cuts was made.
            return CustomConnectionCutWithEndsCutter.GetBeamsIntersectingBeamsEnds(
                    beam.Document,
                    beam,
                    allVertical,
                    FramingBeamUtils.GetB(beam),
                    FramingBeamUtils.GetH(beam))
                .Select(b => Framing.FramingServices.MultiHostCutBeamsService.Cut<T>(b,
                    EnumerableExtensions.OfOneExt(beam)))
                .ToList()
                .Any(isCut => isCut);
        }
    }
}
