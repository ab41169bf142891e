/*
 * Three named modes for copying properties; PropertyName is first, so it is the default value.
 */
namespace BrinoLix.Utilities
{
    public enum CopyPropertiesMode
    {
        PropertyName,
        PropertyMatchAttribute,
        PropertyNameAndMathAttribute
    }
}
