/*
 * Tab provider for a V corner, outer corner side, outer sheathing. It reuses the
 * LConnectionTree_Tab3 image name, read from the V folder, and has a settable IsModification flag.
 */
using Ac.Mui;

namespace BrinoLix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V
{
    public class VOuterCornerOuterTab: MouseMoveChangeImageTabBase
    {
        public VOuterCornerOuterTab()
        {
            // All four V corner providers set this tag, and so do the L corner providers.
            TAG = "PartConnectionSettingsWithSecondaryTab";
            DisplayName = Localization.GetString("globalCaptionOuterOutterSheating");

            BaseImagePath =
                "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\V\\Outer-Corner-Outer-Sheating\\";
            BaseImageName = "LConnectionTree_Tab3";
            // Looks for LConnectionTree_Tab3_2D.png under V\Outer-Corner-Outer-Sheating.
            SetDefaultImages();
        }
        public bool IsModification { get; set; }
        
    }
}
