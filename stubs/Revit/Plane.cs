// Stand-in for the Revit API's Plane and Transform.
namespace Autodesk.Revit.DB
{
    public class Plane
    {
        private Plane(XYZ normal, XYZ origin)
        {
            Normal = normal;
            Origin = origin;
        }

        public XYZ Normal { get; }

        public XYZ Origin { get; }

        public static Plane CreateByNormalAndOrigin(XYZ normal, XYZ origin)
        {
            // Accepts any normal; Revit throws for a zero-length one.
            return new Plane(normal, origin);
        }
    }

    public class Transform
    {
    }
}
