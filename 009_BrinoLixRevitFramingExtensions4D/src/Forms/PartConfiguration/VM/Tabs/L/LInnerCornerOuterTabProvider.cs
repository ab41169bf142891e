/*
 * Tab provider for an L corner, inner corner side, outer sheathing. It uses the
 * LConnectionTree_Tab4 images from its own L subfolder and has a settable IsModification flag.
 */
using Ac.Mui;

namespace BrinoLix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L
{
    public class LInnerCornerOuterTabProvider: MouseMoveChangeImageTabBase
    {
        public LInnerCornerOuterTabProvider()
        {
            // All four L corner providers set this tag.
            TAG = "PartConnectionSettingsWithSecondaryTab";
            DisplayName = Localization.GetString("globalCaptionInnerOuterSheating");

            BaseImagePath =
                "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\L\\Inner-Corner-Outer-Sheating\\";
            BaseImageName = "LConnectionTree_Tab4";
            // Gives LConnectionTree_Tab4_2D.png and LConnectionTree_Tab4_3D.png under the
            // Inner-Corner-Outer-Sheating folder.
            SetDefaultImages();
        }
        public bool IsModification { get; set; }

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }
    }
}
