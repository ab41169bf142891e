/*
 * Builds a tree-view tab by passing its add and remove callbacks and their checks to
 * MouseMoveChangeImageTabBase, then setting its tag and inner image path.
 */
using BrinoLix.CommonControls.UI.TreeConfiguration.Classes;
using BrinoLix.Revit.FramingExtensions4D.Classes.Utils;
using BrinoLix.Wpf.Extensions.EventsHandlers.WeakAction;
using System.Runtime.InteropServices;

namespace BrinoLix.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
    public class PointEndFacesTab : MouseMoveChangeImageTabBase
    {
        public PointEndFacesTab(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction,
                WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction,
                WeakFunc<bool> canAddTab,
                WeakFunc<bool> canRemoveTab) : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
        {
            TAG = "PointEndFacesTab";
            // The image file name goes through LocalizedFileNameProvider before being joined onto
            // the assembly's pack URI resource folder.
            TabInnerImage = $@"pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\Forms\SmartDetails\Resources\Images\Tabs\{LocalizedFileNameProvider.GetLocalizedFileName("PointEndFacesTree_Tab1_2D_X.png")}";
        }
        /// <summary>
        /// Declares the gdi32 DeleteObject function, which releases a GDI object handle.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern bool DeleteObject(System.IntPtr hObject);
    }
}
