/*
 * Tab provider for T-connection settings on inner sheathing. It takes its caption from a
 * single-argument localization lookup and its images from the T tab folder, and has a settable
 * IsModification flag.
 */
namespace BrinoLix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{
    public class ConnectionTabProvider: MouseMoveChangeImageTabBase
    {
        public ConnectionTabProvider()
        {
            // Several corner and connection providers set this same tag and differ only in caption
            // and images.
            TAG = "PartConnectionSettingsWithSecondaryTab";
            DisplayName = Ac.Mui.Localization.GetString("globalCaptionTConnectionInnerSheating");

            BaseImagePath = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\T\\";
            BaseImageName = "TConnectionTree_Tab1";
            SetDefaultImages();
        }
        /// <summary>
        /// A plain settable flag; nothing in this class reads it.
        /// </summary>
        public bool IsModification { get; set; }

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }
    }
}
