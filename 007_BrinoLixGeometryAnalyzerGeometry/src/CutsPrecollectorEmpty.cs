/*
 * Implements the cut precollector by ignoring the element and faces and returning the Cuts list,
 * which stays empty unless assigned.
 */
namespace BrinoLix.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts
{
    using BrinoLix.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
    using BrinoLix.GeometryAnalyzer.Models;

    using Autodesk.Revit.DB;

    using System.Collections.Generic;

    public class CutsPrecollectorEmpty : ICutsPrecollector
    {
        public List<CutInfo> Cuts { get; set; }

        = new List<CutInfo>();

        public List<CutInfo> CollectPossibleCuts(
            IParsedElement parsedElement,
            List<FaceInfo> allFacesCur)
        {
            // The same list object is returned each call, so callers that change it also change
            // Cuts.
            return Cuts;
        }
    }
}
