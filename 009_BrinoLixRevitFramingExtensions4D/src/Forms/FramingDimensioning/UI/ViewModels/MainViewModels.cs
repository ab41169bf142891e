/*
 * Declares dialog view models. Three of them inherit the Close event from ViewModelBaseForDetails,
 * and DimensionConfigurationMainViewModel also records whether Load has run.
 */
using BrinoLix.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;

namespace BrinoLix.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels
{
    public class AsyncMainViewModel
    {
    }

    public class ConfigurationSelectionMainViewModel : ViewModelBaseForDetails
    {
    }

    public class ConfigurationSettingsMainViewModel : ViewModelBaseForDetails
    {
    }

    public class DimensionConfigurationMainViewModel : ViewModelBaseForDetails
    {
        /// <summary>
        /// Only Load sets this, and only to true.
        /// </summary>
        public bool IsLoaded { get; private set; }

        public void Load()
        {
            IsLoaded = true;
        }
    }
}
