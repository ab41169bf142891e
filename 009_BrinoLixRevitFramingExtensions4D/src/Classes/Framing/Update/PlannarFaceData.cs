/*
 * Stores a plane as a normal vector and an origin point, and pairs two such planes for one
 * element; both classes keep exactly the values they are given.
 */
using Autodesk.Revit.DB;

namespace BrinoLix.Revit.FramingExtensions4D.Classes.Framing.Update
{
    public class PlannarFaceData
    {
        private Autodesk.Revit.DB.Transform _t;
        private XYZ _normal;
        private XYZ _origin;
        public XYZ Normal { get => _normal; set => _normal = value; }
        public XYZ Origin { get => _origin; set => _origin = value; }
        /// <summary>
        /// The normal is not normalized here, so any length or direction the caller passes is kept.
        /// </summary>
        public PlannarFaceData(XYZ normal, XYZ origin)
        {
            _normal = normal;
            _origin = origin;
        }
    }
    public class TwoBoundingPlanesOfElement
    {
        private PlannarFaceData _side1;
        private PlannarFaceData _side2;
        public PlannarFaceData Side1 { get => _side1; set => _side1 = value; }
        public PlannarFaceData Side2 { get => _side2; set => _side2 = value; }
        /// <summary>
        /// The two sides are kept in the order passed and are not checked against each other.
        /// </summary>
        public TwoBoundingPlanesOfElement(PlannarFaceData pfd1, PlannarFaceData pfd2)
        {
            Side1 = pfd1;
            Side2 = pfd2;
        }
    }
}
