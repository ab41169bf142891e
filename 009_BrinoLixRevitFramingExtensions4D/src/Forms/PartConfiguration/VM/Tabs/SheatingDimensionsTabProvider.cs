/*
 * Tab provider for sheathing dimensions. It sets a tag equal to its image base name, uses a
 * single-argument caption lookup, and takes its images from the SheatingDimensions folder.
 */
using Ac.Mui;



namespace BrinoLix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{
    public class SheatingDimensionsTabProvider: MouseMoveChangeImageTabBase
    {
        public SheatingDimensionsTabProvider()
        {
            // This tag string is also the BaseImageName set below.
            TAG = "SheathingDimensionsTree_Tab1";
            DisplayName = Localization.GetString("globalCaptionSheatingDimensions");

            BaseImagePath =
                "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheatingDimensions\\";
            BaseImageName = "SheathingDimensionsTree_Tab1";
            // Gives SheathingDimensionsTree_Tab1_2D.png and SheathingDimensionsTree_Tab1_3D.png.
            SetDefaultImages();
        }
        
        
        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
            
        }

    }
}
