/*
 * Holds a ridge, the profile segments on its left and right, a ridge beam count and a ridge block,
 * as plain public fields.
 */
using BrinoLix.Revit.FramingExtensions4D.Classes.DataClasses;
using DP = BrinoLix.Revit.FramingExtensions4D.Classes.DataClasses.Profile;

namespace BrinoLix.Revit.FramingExtensions4D.Classes.Framing.Update.Ridges
{
    public class RidgeGapInfo
    {
        public Ridge Ridge;
        public DP.ProfileSegment SegmentOnLeft;
        public DP.ProfileSegment SegmentOnRight;
        /// <summary>
        /// Nothing here sets this field, so it stays zero until a caller assigns it.
        /// </summary>
        public int CountOfRidgeBeams;
        public RidgeBlock RidgeBlock;
    }
}
