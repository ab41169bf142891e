/*
 * Tab provider for free-end connection settings on the outer sheathing side. It uses the
 * EndConnectionTree_Tab4 images from the Free-End-Outer folder.
 */
using Ac.Mui;

namespace BrinoLix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F
{
    public class FreeEndEndTabProvider: MouseMoveChangeImageTabBase
    {
        public FreeEndEndTabProvider()
        {
            // The three free-end providers all set this tag.
            TAG = "PartEndConnectionSettingsTab";
            DisplayName = Localization.GetString("globalCaptionFreeEndEndConnectionSheathing");

             BaseImagePath =
                "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\EndConnection\\Free-End-Outer\\";
            BaseImageName = "EndConnectionTree_Tab4";
            // Gives EndConnectionTree_Tab4_2D.png as the inner image and
            // EndConnectionTree_Tab4_3D.png as the outer one.
            SetDefaultImages();
        }

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }

    }
}
