/*
 * Tab provider for special layout settings. Its caption has a fixed fallback text, and it reuses
 * the Sheathing_LayoutTree_Tab2 images from the SheathingLayout folder.
 */
using BrinoLix.Revit.FramingExtensions4D.Classes.Utils;

namespace BrinoLix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Shared
{
    public class SplitSettingsTabProvider: MouseMoveChangeImageTabBase
    {
        public SplitSettingsTabProvider()
        {
            // No other provider shown here sets this tag.
            TAG = "SplitSettingsTab";
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionSpecialLayout", "Special Layout");

            BaseImagePath =
                "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheathingLayout\\";
            BaseImageName = "Sheathing_LayoutTree_Tab2";
            // Must follow the image folder and name assignments, because the default paths are
            // built from them.
            SetDefaultImages();
        }
        
        
        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
            
        }

    }
}
