namespace BrinoLix.ElementUtils
{
    /// <summary>
    /// None is listed last, so the default value is Horizontal; compare with None explicitly when
    /// nothing is set.
    /// </summary>
    public enum RebarOrientation
    {
        //
        // Summary:
        //     Describes the direction of the reinforcing bar set to Horizontal.
        Horizontal,
        //
        // Summary:
        //     Describes the direction of the reinforcing bar set to Vertical.
        Vertical,
        //
        // Summary:
        //     Describes the direction of the reinforcing bar set to None.
        None,
    }
}
