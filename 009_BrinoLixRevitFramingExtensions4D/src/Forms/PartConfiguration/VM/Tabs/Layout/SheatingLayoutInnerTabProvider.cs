/*
 * Tab provider for the sheathing layout on the inner side. It uses the inner-sheathing caption and
 * the Sheathing_LayoutTree_Tab1 images from the SheathingLayout folder.
 */
using BrinoLix.Revit.FramingExtensions4D.Classes.Utils;

namespace BrinoLix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout
{
    public class SheatingLayoutInnerTabProvider : MouseMoveChangeImageTabBase
    {
        public SheatingLayoutInnerTabProvider()
        {
            // The outer layout provider sets this same tag. The caption and the images differ
            // between the two.
            TAG = "SheathingLayoutTab";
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
