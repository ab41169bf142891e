/*
 * Tab provider for exterior sheathing nailing. The caller supplies the localization keys and
 * default texts for both the tab caption and the group box caption, and the tab shows the
 * CNC_Nailing_Tab1 images from the CNC folder.
 */
using BrinoLix.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using BrinoLix.Revit.FramingExtensions4D.Classes.Utils;

namespace BrinoLix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class ExteriorSheatingNailingTab : MouseMoveChangeImageTabBase
    {
        /// <summary>
        /// Example: passing a key, its default text, a group key and its default text gives one
        /// provider whose two captions come from two separate lookups.
        /// </summary>
        public ExteriorSheatingNailingTab(string displayNameMlCode, string displayNameDefault, string groupBoxNameMlCode, string groupBoxNameDefault)
        {
            TAG = "ExteriorSheatingNailingTab";
            DisplayName = FramingLocalizationUtils.GetString(displayNameMlCode, displayNameDefault);
            GroupBoxDisplayName =
                FramingLocalizationUtils.GetString(groupBoxNameMlCode, groupBoxNameDefault);

            BaseImagePath = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "CNC_Nailing_Tab1";
            // Called last so the 2D and 3D default paths use the folder and name assigned above.
            SetDefaultImages();
        }
        
        public void RefreshTabImages(AdvancedConfigVM settings)
        {
            
        }
    }
}
