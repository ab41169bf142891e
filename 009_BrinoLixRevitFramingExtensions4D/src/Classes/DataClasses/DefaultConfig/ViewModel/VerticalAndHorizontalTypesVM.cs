/*
 * Plain data holders: one object pairs a vertical and a horizontal settings group, each group
 * holding five RuleParameterExtended values, with no logic.
 */
using BrinoLix.Revit.FramingExtensions4D.Forms.RP;

namespace BrinoLix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel
{
    public class VerticalAndHorizontalTypesVM
    {
        public TypeSettingsVM VerticalElementsSettings { get; set; }

        public TypeSettingsVM HorizontalElementsSettings { get; set; }

    }

    /// <summary>
    /// No constructor or initializer sets these properties, so each stays null until assigned.
    /// </summary>
    public class TypeSettingsVM
    {
        public RuleParameterExtended SelectedType { get; set; }

        public RuleParameterExtended Width { get; set; }

        public RuleParameterExtended Depth { get; set; }

        public RuleParameterExtended DepthByLayer { get; set; }

        public RuleParameterExtended UseForAll { get; set; }
    }
}
