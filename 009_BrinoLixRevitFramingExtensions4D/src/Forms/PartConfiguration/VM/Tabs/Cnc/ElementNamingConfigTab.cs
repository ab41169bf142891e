/*
 * Tab provider for element naming. It sets the same tag, caption key and CNC_Mark_Tab images as
 * ElementIdNameConfigTab, and differs from it only in taking an AdvancedConfigVM in
 * RefreshTabImages.
 */
using BrinoLix.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using BrinoLix.Revit.FramingExtensions4D.Classes.Utils;

namespace BrinoLix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class ElementNamingConfigTab : MouseMoveChangeImageTabBase
    {
        public ElementNamingConfigTab()
        {
            // This tag string is the same one ElementIdNameConfigTab sets, so the tag alone does
            // not tell the two apart.
            TAG = "ElementIdNameConfigTab";
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionElementIdentification", "Element Identification");
            
            BaseImagePath = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "CNC_Mark_Tab";
            SetDefaultImages();
        }

        public void RefreshTabImages(AdvancedConfigVM settings)
        {
        }
    }
}
