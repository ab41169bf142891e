/*
 * Tab provider for sheathing marks on the outer side. It uses the outer-sheathing caption and the
 * Sheathing_LayoutTree_Tab2 images from the SheathingLayout folder.
 */
using BrinoLix.Revit.FramingExtensions4D.Classes.Utils;

namespace BrinoLix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout
{
    public class SheatingMarkOuterTabProvider : MouseMoveChangeImageTabBase
    {
        public SheatingMarkOuterTabProvider()
        {
            // The inner mark provider sets this same tag.
            TAG = "SheatingMarkTab";
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionOuterSheating", "");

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
