/*
 * Tab provider for start and end connection settings on inner sheathing. It uses the
 * EndConnectionTree_Tab1 images from the Start-End-Connection-Inner folder.
 */
using Ac.Mui;

namespace BrinoLix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F
{
    public class FreeStartEndInner: MouseMoveChangeImageTabBase
    {
        public FreeStartEndInner()
        {
            // This tag is also set by FreeEndEndTabProvider and FreeStartEndOuter.
            TAG = "PartEndConnectionSettingsTab";
            DisplayName = Localization.GetString("globalCaptionStartEndConnectionInnerSheathing");

             BaseImagePath =
                "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\EndConnection\\Start-End-Connection-Inner\\";
            BaseImageName = "EndConnectionTree_Tab1";
            // Must follow the image folder and name assignments, because the default paths are
            // built from them.
            SetDefaultImages();
        }

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }

    }
}
