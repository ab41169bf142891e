/*
 * Tab provider for membrane nailing. Its caption has a fixed fallback text, and it uses the
 * MembraneNailing_Tab images from the CNC tab folder.
 */
using BrinoLix.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using BrinoLix.Revit.FramingExtensions4D.Classes.Utils;

namespace BrinoLix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class MembraneNailingConfigTab : MouseMoveChangeImageTabBase
    {
        public MembraneNailingConfigTab()
        {
            TAG = "MembraneNailingConfigTab";
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionMembraneNailing", "Membrane Nailing");
            
            BaseImagePath = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "MembraneNailing_Tab";
            // The default paths resolve to MembraneNailing_Tab_2D.png and
            // MembraneNailing_Tab_3D.png, after any host-dependent change of folder.
            SetDefaultImages();
        }

        public void RefreshTabImages(AdvancedConfigVM settings)
        {
        }
    }
}
