/*
 * Code-behind for a WPF window that runs a preload step and then builds the content defined in its
 * XAML.
 */
using BrinoLix.Wpf.Preload;
using System.Windows;
using System.Windows.Controls;

namespace BrinoLix.Revit.FramingExtensions4D.Classes.Library.View
{
    /// <summary>
    /// Interaction logic for MultiSelectWindow.xaml
    /// </summary>
    public partial class MultiSelectWindow : Window
    {
        public MultiSelectWindow()
        {
            // Runs before InitializeComponent, so its work is complete by the time the window's
            // markup is loaded.
            Preloader.Load();
            InitializeComponent();
        }
    }
}
