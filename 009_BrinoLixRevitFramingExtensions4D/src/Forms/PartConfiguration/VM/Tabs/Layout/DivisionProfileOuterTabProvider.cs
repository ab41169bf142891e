/*
 * Tab provider for the division profile on outer sheathing. It uses the outer-sheathing caption
 * and the same Sheathing_LayoutTree_Tab2 images as the other outer layout tabs.
 */
using BrinoLix.Revit.FramingExtensions4D.Classes.Utils;

namespace BrinoLix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout
{
    public class DivisionProfileOuterTabProvider: MouseMoveChangeImageTabBase
    {
        public DivisionProfileOuterTabProvider()
        {
            // The inner division-profile provider sets this same tag.
            TAG = "DivisionProfileTab";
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
