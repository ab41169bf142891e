/*
 * Outcome of a validation; Success is first, so a default-initialized value reads as Success.
 */
namespace BrinoLix.Utilities.XMLUtils
{
    public enum ValidationResult
    {
        Success,
        Failed
    }
}
