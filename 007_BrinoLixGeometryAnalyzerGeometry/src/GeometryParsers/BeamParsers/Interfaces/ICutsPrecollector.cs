/*
 * Declares a contract that collects candidate cuts for a parsed element from a given list of
 * faces, plus the empty IParsedElement interface.
 */
using BrinoLix.GeometryAnalyzer.Models;
using System.Collections.Generic;

namespace BrinoLix.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces
{
    public interface ICutsPrecollector
    {
        List<CutInfo> CollectPossibleCuts(IParsedElement parsedElement, List<FaceInfo> allFacesCur);
    }

    public interface IParsedElement
    {
    }
}
