/*
 * Code-behind for the cut-measure settings user control. Its constructor only loads the XAML
 * content, and the class adds no fields, events or logic of its own.
 */
using System.Windows;
using System.Windows.Controls;

using Autodesk.Revit.DB;

using BrinoLix.Common;
using BrinoLix.Wpf.Extensions;
using BrinoLix.Wpf.Preload;
using BrinoLix.Revit.Extentions;
using BrinoLix.ElementUtils;
using Autodesk.Revit.DB.Structure;
using BrinoLix.Wpf.Styles.Controls;

namespace BrinoLix.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Interaction logic for CutMeasureSettingsView.xaml
    /// </summary>
    public partial class CutMeasureSettingsView : UserControl
    {
        public CutMeasureSettingsView()
        {
            InitializeComponent();
        }
    }
}
