/*
 * Bindable description of one tree tab: its tag, caption, and inner and outer image names. Each
 * property raises PropertyChanged through SetProperty, and only when its value actually changes.
 */
using BrinoLix.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using BrinoLix.Wpf.Extensions.ViewModelRelated;

namespace BrinoLix.CommonControls.UI.TreeConfiguration.Classes
{
    public class TreeViewTabProviderBase : ViewModelBase, ITreeViewTabProvider
    {
        private string _tag;
        private string _displayName;
        private string _tabInnerImage;
        private string _tabOutterImage;

        /// <summary>
        /// Because SetProperty takes the caller's member name, each setter raises the event under
        /// its own property name, for example TAG.
        /// </summary>
        public string TAG
        {
            get { return _tag; }
            set { SetProperty(ref _tag, value); }
        }

        public string DisplayName
        {
            get { return _displayName; }
            set { SetProperty(ref _displayName, value); }
        }

        public string TabInnerImage
        {
            get { return _tabInnerImage; }
            set { SetProperty(ref _tabInnerImage, value); }
        }

        public string TabOutterImage
        {
            get { return _tabOutterImage; }
            set { SetProperty(ref _tabOutterImage, value); }
        }
    }
}
