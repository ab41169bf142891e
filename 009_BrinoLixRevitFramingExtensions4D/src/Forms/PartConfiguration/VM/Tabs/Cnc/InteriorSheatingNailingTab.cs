/*
 * Tab provider for interior sheathing nailing. It matches ExteriorSheatingNailingTab in its
 * caller-supplied caption and group box keys and in its CNC_Nailing_Tab1 images, and differs only
 * in its tag.
 */
using BrinoLix.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using BrinoLix.Revit.FramingExtensions4D.Classes.Utils;


namespace BrinoLix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class InteriorSheatingNailingTab : MouseMoveChangeImageTabBase
    {
        public InteriorSheatingNailingTab(string displayNameMlCode, string displayNameDefault, string groupBoxNameMlCode, string groupBoxNameDefault)
        {
            // The tag is the only value set here that separates this tab from the exterior nailing
            // tab.
            TAG = "InteriorSheatingNailingTab";
            DisplayName = FramingLocalizationUtils.GetString(displayNameMlCode, displayNameDefault);
            GroupBoxDisplayName = FramingLocalizationUtils.GetString(groupBoxNameMlCode, groupBoxNameDefault);

            BaseImagePath = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "CNC_Nailing_Tab1";
            // Must follow the image folder and name assignments above.
            SetDefaultImages();
        }

        public void RefreshTabImages(AdvancedConfigVM settings)
        {
        }
    }
}
