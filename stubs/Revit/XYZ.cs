// Stand-in for the Revit API's XYZ: a point or vector with three coordinates.
namespace Autodesk.Revit.DB
{
    public class XYZ
    {
        public XYZ(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; }

        public double Y { get; }

        public double Z { get; }

        public static XYZ operator +(XYZ left, XYZ right)
        {
            return new XYZ(left.X + right.X, left.Y + right.Y, left.Z + right.Z);
        }

        public static XYZ operator *(XYZ point, double value)
        {
            return new XYZ(point.X * value, point.Y * value, point.Z * value);
        }

        public override string ToString()
        {
            return "(" + X + ", " + Y + ", " + Z + ")";
        }
    }
}
