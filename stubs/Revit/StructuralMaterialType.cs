// Stand-in for the Revit API's structural material types.
namespace Autodesk.Revit.DB.Structure
{
    public enum StructuralMaterialType
    {
        Wood,
        Steel
    }
}
