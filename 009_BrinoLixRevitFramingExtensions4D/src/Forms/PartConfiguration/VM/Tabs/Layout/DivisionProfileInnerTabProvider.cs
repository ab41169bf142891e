/*
 * Tab provider for the division profile on inner sheathing. It uses the inner-sheathing caption
 * and the same Sheathing_LayoutTree_Tab1 images as the other inner layout tabs.
 */
using BrinoLix.Revit.FramingExtensions4D.Classes.Utils;

namespace BrinoLix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout
{
    public class DivisionProfileInnerTabProvider: MouseMoveChangeImageTabBase
    {
        public DivisionProfileInnerTabProvider()
        {
            // The outer division-profile provider sets this same tag.
            TAG = "DivisionProfileTab";
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionInnerSheating", "");

            BaseImagePath =
                "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheathingLayout\\";
            BaseImageName = "Sheathing_LayoutTree_Tab1";
            // Must follow the image folder and name assignments, because the default paths are
            // built from them.
            SetDefaultImages();
        }
        
        
        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
            
        }

    }
}
