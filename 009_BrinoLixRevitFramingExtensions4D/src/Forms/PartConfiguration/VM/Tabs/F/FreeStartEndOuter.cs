/*
 * Tab provider for start and end connection settings on outer sheathing. It uses the
 * EndConnectionTree_Tab2 images from the Start-End-Connection-Outer folder.
 */
using Ac.Mui;

namespace BrinoLix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F
{
    public class FreeStartEndOuter: MouseMoveChangeImageTabBase
    {
        public FreeStartEndOuter()
        {
            // This tag is also set by the other two end-connection providers.
            TAG = "PartEndConnectionSettingsTab";
            DisplayName = Localization.GetString("globalCaptionStartEndConnectionOuterSheathing");

             BaseImagePath =
                "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\EndConnection\\Start-End-Connection-Outer\\";
            BaseImageName = "EndConnectionTree_Tab2";
            // Must follow the image folder and name assignments, because the default paths are
            // built from them.
            SetDefaultImages();
        }
        
         public void RefreshTabImages(SheathingConfigurationVM settings)
          {
          }
    }
}
