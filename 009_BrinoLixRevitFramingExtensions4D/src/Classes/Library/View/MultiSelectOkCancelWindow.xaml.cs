/*
 * Code-behind for a WPF window whose layout and behaviour are defined entirely in its XAML markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace BrinoLix.Revit.FramingExtensions4D.Classes.Library.View
{
    /// <summary>
    /// Interaction logic for MultiSelectOkCancelWindow.xaml
    /// </summary>
    public partial class MultiSelectOkCancelWindow : Window
    {
        public MultiSelectOkCancelWindow()
        {
            // Loads the markup and creates its elements; named elements stay null until this call
            // returns.
            InitializeComponent();
        }
    }
}
