/*
 * TreeViewNodeProvider is a node with a fixed name, tag and list of tab providers, plus a settable
 * image name. TreeWindowVM pairs a settings object with a list of such nodes.
 */
using BrinoLix.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using BrinoLix.Wpf.Extensions.ObservableCollections;

namespace BrinoLix.CommonControls.UI.TreeConfiguration.Classes
{
    public class TreeViewNodeProvider
    {
        public TreeViewNodeProvider(string displayName, ObservableCollectionEx<ITreeViewTabProvider> tabsProvider, string tag)
        {
            DisplayName = displayName;
            // The collection is stored as given, so items the caller adds to it later show up in
            // the node.
            TabsProvider = tabsProvider;
            TAG = tag;
        }

        public string DisplayName { get; }

        public ObservableCollectionEx<ITreeViewTabProvider> TabsProvider { get; }

        public string TAG { get; }

        public string ImageResourceName { get; set; }
    }

    /// <summary>
    /// A configuration window: the settings it edits and the tree of nodes with their tabs.
    /// </summary>
    public class TreeWindowVM
    {
        public TreeWindowVM(object settings)
        {
            Settings = settings;
        }

        public object Settings { get; }

        /// <summary>
        /// Created empty and never replaced; callers fill it, and bindings watch this one instance.
        /// </summary>
        public ObservableCollectionEx<TreeViewNodeProvider> TreeNodes { get; } = new ObservableCollectionEx<TreeViewNodeProvider>();
    }
}
