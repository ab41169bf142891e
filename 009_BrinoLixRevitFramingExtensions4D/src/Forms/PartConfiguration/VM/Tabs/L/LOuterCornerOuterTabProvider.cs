/*
 * Tab provider for an L corner, outer corner side, outer sheathing. It uses the
 * LConnectionTree_Tab3 images from its own L subfolder and has a settable IsModification flag.
 */
using Ac.Mui;

namespace BrinoLix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L
{
    public class LOuterCornerOuterTabProvider: MouseMoveChangeImageTabBase
    {
        public LOuterCornerOuterTabProvider()
        {
            // All four L corner providers set this tag.
            TAG = "PartConnectionSettingsWithSecondaryTab";
            DisplayName = Localization.GetString("globalCaptionOuterOutterSheating");

            BaseImagePath =
                "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\L\\Outer-Corner-Outer-Sheating\\";
            BaseImageName = "LConnectionTree_Tab3";
            // Gives LConnectionTree_Tab3_2D.png and LConnectionTree_Tab3_3D.png under the
            // Outer-Corner-Outer-Sheating folder.
            SetDefaultImages();
        }
        public bool IsModification { get; set; }

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }
    }
}
