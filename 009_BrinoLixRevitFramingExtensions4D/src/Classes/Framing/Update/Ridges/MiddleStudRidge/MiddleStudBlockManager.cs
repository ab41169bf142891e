/*
 * Holds one vertical frame segment, which stays null until set because the constructor assigns
 * nothing.
 */
using BrinoLix.Revit.FramingExtensions4D.Classes.DataClasses;

namespace BrinoLix.Revit.FramingExtensions4D.Classes.Framing.Update.Ridges.MiddleStudRidge
{
    public class MiddleStudBlockManager
    {
        public VerticalFrameSegment Segment { get; set; }

        public MiddleStudBlockManager() { }  
    }
}
