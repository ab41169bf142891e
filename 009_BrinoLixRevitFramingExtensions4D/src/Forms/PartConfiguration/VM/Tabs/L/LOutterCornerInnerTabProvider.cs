/*
 * Tab provider for an L corner, outer corner side, inner sheathing. It uses the
 * LConnectionTree_Tab1 images from its own L subfolder and has a settable IsModification flag.
 */
using Ac.Mui;

namespace BrinoLix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L
{
    public class LOutterCornerInnerTabProvider: MouseMoveChangeImageTabBase
    {
        public LOutterCornerInnerTabProvider()
        {
            // All four L corner providers set this tag.
            TAG = "PartConnectionSettingsWithSecondaryTab";
            DisplayName = Localization.GetString("globalCaptionOuterInnerSheating");

            BaseImagePath =
                "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\L\\Outer-Corner-Inner-Sheating\\";
            BaseImageName = "LConnectionTree_Tab1";
            // Gives LConnectionTree_Tab1_2D.png and LConnectionTree_Tab1_3D.png under the
            // Outer-Corner-Inner-Sheating folder.
            SetDefaultImages();
        }
        public bool IsModification { get; set; }

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }
    }
}
