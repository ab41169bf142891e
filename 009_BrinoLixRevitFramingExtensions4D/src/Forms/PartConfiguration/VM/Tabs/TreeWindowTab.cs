/*
 * A plain tree tab without images or add and remove actions, whose caption and tag both come from
 * the constructor's caller.
 */
using BrinoLix.CommonControls.UI.TreeConfiguration.Classes;
using BrinoLix.Wpf.Extensions.ViewModelRelated;

namespace BrinoLix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{
    public class TreeWindowTab : TreeViewTabProviderBase
    {
        /// <summary>
        /// The arguments are the caption first and then the tag, which is the reverse of the order
        /// they are assigned in.
        /// </summary>
        public TreeWindowTab(string displayName, string tag)
        {
            TAG = tag;
            DisplayName = displayName;
        }
    }
}
