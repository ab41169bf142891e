/*
 * Code-behind for a WPF UserControl that only loads its XAML content through InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace BrinoLix.Revit.FramingExtensions4D.Forms
{
    /// <summary>
    /// Логика взаимодействия для UserControl2.xaml
    /// </summary>
    public partial class UserControl2 : UserControl
    {
        public UserControl2()
        {
            InitializeComponent();
        }
    }
}
