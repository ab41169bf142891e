using Autodesk.Revit.DB;

namespace BrinoLix.ElementUtils.StorageClasses
{
    /// <summary>
    /// Represents a serializable curve.
    /// </summary>
    public interface ISerializableCurve
    {
        /// <summary>
        /// Retrieves Curve geometry.
        /// </summary>
        Curve GetCurve();
    }
}
