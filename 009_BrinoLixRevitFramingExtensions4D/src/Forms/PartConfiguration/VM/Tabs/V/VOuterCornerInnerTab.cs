/*
 * Tab provider for a V corner, outer corner side, inner sheathing. It reuses the
 * LConnectionTree_Tab1 image name, read from the V folder, and has a settable IsModification flag.
 */
using Ac.Mui;

namespace BrinoLix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V
{
    public class VOuterCornerInnerTab: MouseMoveChangeImageTabBase
    {
        public VOuterCornerInnerTab()
        {
            // All four V corner providers set this tag, and so do the L corner providers.
            TAG = "PartConnectionSettingsWithSecondaryTab";
            DisplayName = Localization.GetString("globalCaptionOuterInnerSheating");

            BaseImagePath =
                "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\V\\Outer-Corner-Inner-Sheating\\";
            BaseImageName = "LConnectionTree_Tab1";
            // Looks for LConnectionTree_Tab1_2D.png under V\Outer-Corner-Inner-Sheating.
            SetDefaultImages();
        }
        public bool IsModification { get; set; }

        
    }
}
