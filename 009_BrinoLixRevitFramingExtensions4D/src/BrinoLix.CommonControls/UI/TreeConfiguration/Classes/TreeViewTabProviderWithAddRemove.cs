/*
 * Extends the bindable tab with a group caption, an outer-image visibility flag that defaults to
 * true, and a free Data slot. It also stores the add and remove actions given at construction.
 */
using BrinoLix.Wpf.Extensions.EventsHandlers.WeakAction;

namespace BrinoLix.CommonControls.UI.TreeConfiguration.Classes
{
    /// <summary>
    /// A tab that the user can add again or remove through the two actions.
    /// </summary>
    public class TreeViewTabProviderWithAddRemove : TreeViewTabProviderBase
    {
        /// <summary>
        /// Both actions are fixed once the object is constructed; nothing in this class invokes
        /// them.
        /// </summary>
        private readonly WeakAction<TreeViewTabProviderWithAddRemove> _addTabAction;
        private readonly WeakAction<TreeViewTabProviderWithAddRemove> _removeTabAction;
        private string _groupBoxDisplayName;
        private bool _tabOutterImageVisible = true;

        public TreeViewTabProviderWithAddRemove(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction)
        {
            _addTabAction = addTabAction;
            _removeTabAction = removeTabAction;
        }

        public string GroupBoxDisplayName
        {
            get { return _groupBoxDisplayName; }
            set { SetProperty(ref _groupBoxDisplayName, value); }
        }

        public bool TabOutterImageVisible
        {
            get { return _tabOutterImageVisible; }
            set { SetProperty(ref _tabOutterImageVisible, value); }
        }

        /// <summary>
        /// Data is a plain auto-property, so changing it raises no PropertyChanged, unlike the
        /// other properties.
        /// </summary>
        public object Data { get; set; }
    }
}
