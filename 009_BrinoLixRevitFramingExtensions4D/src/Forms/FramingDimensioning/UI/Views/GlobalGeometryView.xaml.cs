/*
 * Code-behind for the global geometry user control. It declares no members beyond a constructor
 * that builds the XAML-defined content.
 */
using BrinoLix.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;
using BrinoLix.Wpf.Preload;
using BrinoLix.Wpf.Styles.Controls;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;

namespace BrinoLix.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Interaction logic for GlobalGeometryView.xaml
    /// </summary>
    public partial class GlobalGeometryView : UserControl
    {
        public GlobalGeometryView()
        {
            InitializeComponent();
        }
    }
}
