/*
 * Code-behind for a WPF user control with no logic of its own beyond loading its XAML markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace BrinoLix.Revit.FramingExtensions4D.Classes.Library.View
{
    /// <summary>
    /// Interaction logic for NewAndDeleteButtonControl.xaml
    /// </summary>
    public partial class NewAndDeleteButtonControl : UserControl
    {
        public NewAndDeleteButtonControl()
        {
            // Creates the elements declared in the markup; named elements stay null until this
            // call returns.
            InitializeComponent();
        }
    }
}
