/*
 * Outcome of a read; Success is first, so a default-initialized value reads as Success.
 */
namespace BrinoLix.Utilities.XMLUtils
{
    public enum ReadResult
    {
        Success,
        Failed
    }
}
