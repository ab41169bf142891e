/*
 * Tab provider for an L corner, inner corner side, inner sheathing. It uses the
 * LConnectionTree_Tab2 images from its own L subfolder and has a settable IsModification flag.
 */
using Ac.Mui;

namespace BrinoLix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L
{
    public class LInnerCornerInnerTabProvider: MouseMoveChangeImageTabBase
    {
        public LInnerCornerInnerTabProvider()
        {
            // All four L corner providers set this tag.
            TAG = "PartConnectionSettingsWithSecondaryTab";
            DisplayName = Localization.GetString("globalCaptionInnerInnerSheating");

            BaseImagePath =
                "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\L\\Inner-Corner-Inner-Sheating\\";
            BaseImageName = "LConnectionTree_Tab2";
            // Gives LConnectionTree_Tab2_2D.png and LConnectionTree_Tab2_3D.png under the
            // Inner-Corner-Inner-Sheating folder.
            SetDefaultImages();
        }
        public bool IsModification { get; set; }

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }
    }
}
