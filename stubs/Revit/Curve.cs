// Stand-in for the Revit API's Curve and Line: a bounded curve with two end points.
namespace Autodesk.Revit.DB
{
    public abstract class Curve
    {
        private readonly XYZ[] _endPoints;

        protected Curve(XYZ start, XYZ end)
        {
            _endPoints = new[] { start, end };
        }

        public XYZ GetEndPoint(int index)
        {
            return _endPoints[index];
        }
    }

    public class Line : Curve
    {
        private Line(XYZ start, XYZ end)
            : base(start, end)
        {
        }

        public static Line CreateBound(XYZ start, XYZ end)
        {
            return new Line(start, end);
        }
    }
}
