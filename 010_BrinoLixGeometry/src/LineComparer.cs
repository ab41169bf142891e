using Autodesk.Revit.DB;
using System.Collections.Generic;

namespace BrinoLix.Geometry
{
    public class LineComparer : IEqualityComparer<Line>
    {
        public bool Equals(Line x, Line y)
        {
            return LineUtils.AreLinesEqual(x, y);
        }

        public int GetHashCode(Line obj)
        {
            try
            {
                // The end points' hashes are combined in no order, so a reversed line hashes the same.
                return CurveUtils.GetEndPoint(obj, 0).ToString().GetHashCode() ^ CurveUtils.GetEndPoint(obj, 1).ToString().GetHashCode();
            }
            catch { }

            // Reached only when reading an end point throws.
            return obj.GetHashCode();
        }
    }
}
