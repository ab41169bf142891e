/*
 * Pairs a Revit dimension with an independent tag so both travel together as one mutable value.
 */
using Autodesk.Revit.DB;

namespace BrinoLix.Revit.FramingDimensioning.BusinessLogic.Measure.ElementMeasurers
{
    public class DimensionAndTag
    {
        public Dimension Dimension { get; set; }
        public IndependentTag Tag { get; set; }


        /// <summary>
        /// Stores both references as given without checks, so either property may end up null.
        /// </summary>
        public DimensionAndTag(Dimension dimension, IndependentTag tag)
        {
            Dimension = dimension;
            Tag = tag;
        }
    }
}
