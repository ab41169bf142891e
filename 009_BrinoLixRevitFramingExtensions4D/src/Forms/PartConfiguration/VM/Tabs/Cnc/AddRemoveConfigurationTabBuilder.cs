/*
 * Builds a TreeViewTabProviderWithAddRemove through chained calls. InitNew makes an empty builder,
 * each Set method stores one value and returns the same builder, and Build copies the stored
 * values into a new provider. The add and remove actions go to the provider's constructor, and the
 * other values are assigned by an object initializer after it. Values never set stay null, except
 * two: the inner image starts at a CNC tab picture, and the outer-image flag has no setter, so it
 * is always false.
 */
using Ac.Mui;
using BrinoLix.CommonControls.UI.TreeConfiguration.Classes;
using BrinoLix.Wpf.Extensions.EventsHandlers.WeakAction;

namespace BrinoLix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class AddRemoveConfigurationTabBuilder
    {
        private string _tagName;
        private string _displayName;
        /// <summary>
        /// Used when SetTabInnerImage is never called. Calling SetTabInnerImage with null replaces
        /// it with null.
        /// </summary>
        private string _tabInnerImage = @"pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\CNC\SidingNailing_Tab_2D.png";
        private bool _tabOutterImageVisible = false;
        /// <summary>
        /// No setter assigns this field, so every built provider gets a null group box caption.
        /// </summary>
        private string _groupBoxDisplayName;
        /// <summary>
        /// Passed to the provider constructor in Build, together with the remove action.
        /// </summary>
        private WeakAction<TreeViewTabProviderWithAddRemove> _addTabAction;
        private WeakAction<TreeViewTabProviderWithAddRemove> _removeTabAction;
        private object _dataContext;


        public static AddRemoveConfigurationTabBuilder InitNew()
        {
            return new AddRemoveConfigurationTabBuilder();
        }

        public AddRemoveConfigurationTabBuilder SetTagName(string tagName)
        {
            this._tagName = tagName;
            return this;
        }

        public AddRemoveConfigurationTabBuilder SetDisplayName(string displayName)
        {
            this._displayName = displayName;
            return this;
        }

        public AddRemoveConfigurationTabBuilder SetTabInnerImage(string tabInnerImage)
        {
            this._tabInnerImage = tabInnerImage;
            return this;
        }

        public AddRemoveConfigurationTabBuilder SetAddTabAction(WeakAction<TreeViewTabProviderWithAddRemove> action)
        {
            this._addTabAction = action;
            return this;
        }
        
        public AddRemoveConfigurationTabBuilder SetRemoveTabAction(WeakAction<TreeViewTabProviderWithAddRemove> action)
        {
            this._removeTabAction = action;
            return this;
        }

        public AddRemoveConfigurationTabBuilder SetDataContext(object dataContext)
        {
            this._dataContext = dataContext;
            return this;
        }
        
        /// <summary>
        /// Each call creates a new provider from the current field values, so one builder can
        /// produce several tabs. Later Set calls affect only the providers built after them.
        /// </summary>
        public TreeViewTabProviderWithAddRemove Build()
        {
            return new TreeViewTabProviderWithAddRemove(_addTabAction, _removeTabAction)
            {
                TAG = _tagName,
                DisplayName = _displayName,
                TabInnerImage = _tabInnerImage,
                TabOutterImageVisible = _tabOutterImageVisible,
                GroupBoxDisplayName = _groupBoxDisplayName,
                Data = _dataContext
            };
        }
    }
}
