/*
 * Tab provider for nailer position marking. It sets the NailersMarkingConfigTab tag and a
 * localized caption with a fixed fallback, and uses the NailersMarking_Tab images from the CNC
 * folder.
 */
using BrinoLix.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using BrinoLix.Revit.FramingExtensions4D.Classes.Utils;

namespace BrinoLix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class NailersMarkingConfigTabProvider : MouseMoveChangeImageTabBase
    {
        public NailersMarkingConfigTabProvider()
        {
            TAG = "NailersMarkingConfigTab";
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionNailersMarking", "Position Marking");
            
            BaseImagePath = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "NailersMarking_Tab";
            // Runs after BaseImagePath and BaseImageName are set, so the default images point at
            // NailersMarking_Tab_2D.png and NailersMarking_Tab_3D.png.
            SetDefaultImages();
        }

        public void RefreshTabImages(AdvancedConfigVM settings)
        {
        }
    }
}
