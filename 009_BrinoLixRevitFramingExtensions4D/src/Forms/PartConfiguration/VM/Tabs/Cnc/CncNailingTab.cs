/*
 * Tab provider for CNC sheathing nailing. It uses one localized key for both its tab caption and
 * its group box caption, and takes its images from the CNC tab folder under the base name
 * CNC_Nailing_Tab1.
 */
using Ac.Mui;
using BrinoLix.Revit.FramingExtensions4D.Classes.Utils;

namespace BrinoLix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class CncNailingTab : MouseMoveChangeImageTabBase
    {
        public CncNailingTab()
        {
            TAG = "CncNailingTab";
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionSheathingCncNailing", "");

            GroupBoxDisplayName = FramingLocalizationUtils.GetString("globalCaptionSheathingCncNailing", "");

            BaseImagePath = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "CNC_Nailing_Tab1";
            // Must run after the path and name assignments, because the default 2D and 3D paths
            // are built from them.
            SetDefaultImages();
        }
    }
}
