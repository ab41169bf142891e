/*
 * Declares CutInfo and FaceInfo, two classes with no members of their own.
 */
namespace BrinoLix.GeometryAnalyzer.Models
{
    public class CutInfo
    {
    }

    public class FaceInfo
    {
    }
}
