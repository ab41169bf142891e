using BrinoLix.Revit.FramingExtensions4D.Classes.DataClasses;
using System.Collections.Generic;

namespace BrinoLix.Revit.FramingExtensions4D.Forms.RP
{
    public class RuleParameterExtended
    {
        public object ValueObject { get; set; }
    }

    /// <summary>
    /// An entry of a configuration tab.
    /// </summary>
    public interface IRuleParameterExtendedProvider
    {
        string TAG { get; set; }

        string GroupName { get; set; }

        StudType StudsType { get; set; }

        string DisplayName { get; set; }
    }

    /// <summary>
    /// A tab of the part configuration tree and its entries.
    /// </summary>
    public class NameIRuleParameterProviderExtended
    {
        public string TAG { get; set; }

        public string Name { get; set; }

        public string ImageResourceName { get; set; }

        public bool IsVisible { get; set; } = true;

        public List<IRuleParameterExtendedProvider> RuleParamProvider { get; set; }
    }
}
