using Autodesk.Revit.DB;

namespace BrinoLix.ElementUtils
{
    /// <summary>
    /// Being a struct, an item is copied on assignment, so changing a field of a copy leaves the
    /// stored item unchanged. In a default instance the XYZ and Plane fields are null and the
    /// distances and offsets are zero.
    /// </summary>
    public struct ShiftDimensionLineItem
    {
        /// <summary>
        /// Dimension line direction
        /// </summary>
        public XYZ _dimVec;

        /// <summary>
        /// Dimension line plane
        /// </summary>
        public Plane _dimPlane;

        /// <summary>
        /// The direction vector of the element projection to the dimension line
        /// </summary>
        public XYZ _elementToDimVec;

        /// <summary>
        /// Shift direction
        /// </summary>
        public XYZ _shiftVec;

        /// <summary>
        /// Distance to shift along dimension line
        /// </summary>
        public double _distanceToShift;
        
        /// <summary>
        /// Distance between origin and projected to dimension line
        /// </summary>
        public double _realOffset;

        /// <summary>
        /// Offset needing to set, define shifting amount and direction
        /// </summary>
        public double _neededOffset;
    }
}
