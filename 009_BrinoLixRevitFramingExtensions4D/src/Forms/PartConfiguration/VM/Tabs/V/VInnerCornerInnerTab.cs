/*
 * Tab provider for a V corner, inner corner side, inner sheathing. It reuses the
 * LConnectionTree_Tab2 image name, read from the V folder, and has a settable IsModification flag.
 */
using Ac.Mui;

namespace BrinoLix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V
{
    public class VInnerCornerInnerTab: MouseMoveChangeImageTabBase
    {
        public VInnerCornerInnerTab()
        {
            // All four V corner providers set this tag, and so do the L corner providers.
            TAG = "PartConnectionSettingsWithSecondaryTab";
            DisplayName = Localization.GetString("globalCaptionInnerInnerSheating");

            BaseImagePath =
                "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\V\\Inner-Corner-Inner-Sheating\\";
            BaseImageName = "LConnectionTree_Tab2";
            // Looks for LConnectionTree_Tab2_2D.png under V\Inner-Corner-Inner-Sheating.
            SetDefaultImages();
        }
        public bool IsModification { get; set; }
    }
}
