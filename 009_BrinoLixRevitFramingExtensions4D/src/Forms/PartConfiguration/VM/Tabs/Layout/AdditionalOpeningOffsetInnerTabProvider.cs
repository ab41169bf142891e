/*
 * Tab provider for the additional opening offset on inner sheathing. It uses the shared
 * inner-sheathing caption key and the Sheathing_LayoutTree_Tab1 images from the SheathingLayout
 * folder.
 */
using BrinoLix.Revit.FramingExtensions4D.Classes.Utils;

namespace BrinoLix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout
{
    public class AdditionalOpeningOffsetInnerTabProvider : MouseMoveChangeImageTabBase
    {
        public AdditionalOpeningOffsetInnerTabProvider()
        {
            // The outer opening-offset provider sets this same tag. Only the caption and the image
            // name tell the two apart.
            TAG = "AdditionalOpeningOffsetTab";
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionInnerSheating", "");

            BaseImagePath =
                "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheathingLayout\\";
            BaseImageName = "Sheathing_LayoutTree_Tab1";
            // Produces Sheathing_LayoutTree_Tab1_2D.png and Sheathing_LayoutTree_Tab1_3D.png.
            SetDefaultImages();
        }


        public void RefreshTabImages(SheathingConfigurationVM settings)
        {

        }
    }
}
