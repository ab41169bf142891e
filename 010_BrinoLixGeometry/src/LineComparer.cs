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
                // Hash joins the two end points' text in order, so a reversed line may hash
                // differently even if AreLinesEqual treats it as equal.
                return (CurveUtils.GetEndPoint(obj, 0).ToString() + CurveUtils.GetEndPoint(obj, 1).ToString()).GetHashCode();
            }
            catch { }

            // Reached only when reading an end point throws.
            return obj.GetHashCode();
        }
    }
}
