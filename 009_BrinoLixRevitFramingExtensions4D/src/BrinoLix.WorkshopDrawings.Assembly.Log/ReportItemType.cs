/*
 * Lists report item kinds; Inconsistance is the only value.
 */
namespace BrinoLix.WorkshopDrawings.Assembly.Log
{
    public enum ReportItemType
    {
        Inconsistance
    }
}
