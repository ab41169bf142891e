/*
 * Tab provider for a V corner, inner corner side, outer sheathing. It reuses the
 * LConnectionTree_Tab4 image name, read from the V folder, and has a settable IsModification flag.
 */
using Ac.Mui;

namespace BrinoLix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V
{
    public class VInnerCornerOuterTab: MouseMoveChangeImageTabBase
    {
        public VInnerCornerOuterTab()
        {
            // All four V corner providers set this tag, and so do the L corner providers.
            TAG = "PartConnectionSettingsWithSecondaryTab";
            DisplayName = Localization.GetString("globalCaptionInnerOuterSheating");

            BaseImagePath =
                "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\V\\Inner-Corner-Outer-Sheating\\";
            BaseImageName = "LConnectionTree_Tab4";
            // Looks for LConnectionTree_Tab4_2D.png under V\Inner-Corner-Outer-Sheating.
            SetDefaultImages();
        }
        public bool IsModification { get; set; }

        
    }
}
