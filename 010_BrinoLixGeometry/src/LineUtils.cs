/*
 * Tells whether two Revit lines are the same segment. Each end point is compared per coordinate
 * within an absolute tolerance, and the lines may run in opposite directions.
 */
using Autodesk.Revit.DB;
using System;

namespace BrinoLix.Geometry
{
    public static class LineUtils
    {
        private const double Tolerance = 1e-9;

        /// <summary>
        /// Lines with the same end points, in either direction, are equal.
        /// </summary>
        public static bool AreLinesEqual(Line first, Line second)
        {
            XYZ firstStart = CurveUtils.GetEndPoint(first, 0);
            XYZ firstEnd = CurveUtils.GetEndPoint(first, 1);
            XYZ secondStart = CurveUtils.GetEndPoint(second, 0);
            XYZ secondEnd = CurveUtils.GetEndPoint(second, 1);
            // For example, (0,0,0)-(1,0,0) and (1,0,0)-(0,0,0) fail the first clause but match
            // through the second, swapped one.
            return (ArePointsEqual(firstStart, secondStart) && ArePointsEqual(firstEnd, secondEnd))
                || (ArePointsEqual(firstStart, secondEnd) && ArePointsEqual(firstEnd, secondStart));
        }

        private static bool ArePointsEqual(XYZ first, XYZ second)
        {
            // The tolerance is absolute and strict, so a difference of exactly 1e-9 counts as
            // unequal.
            return Math.Abs(first.X - second.X) < Tolerance
                && Math.Abs(first.Y - second.Y) < Tolerance
                && Math.Abs(first.Z - second.Z) < Tolerance;
        }
    }
}
