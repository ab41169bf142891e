/*
 * Code-behind for a user control that only loads its XAML content in the constructor and adds no
 * logic of its own.
 */
using BrinoLix.Wpf.Preload;
using System.Windows;
using System.Windows.Controls;

namespace BrinoLix.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Interaction logic for DimensionConfigurationView.xaml
    /// </summary>
    public partial class DimensionConfigurationView : UserControl
    {
        public DimensionConfigurationView()
        {
            InitializeComponent();
        }
    }
}
