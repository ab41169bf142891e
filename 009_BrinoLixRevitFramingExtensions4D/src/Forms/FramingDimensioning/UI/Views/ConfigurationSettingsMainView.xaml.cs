/*
 * Modal settings window around a ConfigurationSettingsMainViewModel. It ends either through the
 * view model's Close event or through the window being closed directly. Each path first detaches
 * the other path's handler, so the two never run for the same close. A view-model close keeps its
 * result, while a direct close calls CloseView(false) on the view model, forces DialogResult to
 * false and detaches the DataContext.
 */
using Autodesk.Revit.DB;
using BrinoLix.Common.UI.ViewInitialization.ViewInitiliazers;
using BrinoLix.Common.UI.ViewInitialization;
using BrinoLix.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;
using BrinoLix.Wpf.Preload;
using BrinoLix.Wpf.Styles.Controls;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using Autodesk.Revit.UI;

namespace BrinoLix.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Interaction logic for ConfigurationSettingsMainView.xaml
    /// </summary>
    public partial class ConfigurationSettingsMainView : Window
    {
        public ConfigurationSettingsMainView(ConfigurationSettingsMainViewModel viewModel) : this(viewModel, new Common.UI.ViewInitialization.ViewInitiliazers.EmptyViewInitializer())
        {
           
        }

        public ConfigurationSettingsMainView(ConfigurationSettingsMainViewModel viewModel, IViewInitializer viewInitializer)
        {
            InitializeComponent();

            viewInitializer.InitializeView(this);

            DataContext = viewModel;
            
            viewModel.Close += this.CloseView;
            this.Closing += this.ViewClosing;
        }

        private void ViewClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Both handlers are removed before the view model's CloseView(false) is called, which
            // keeps that call from re-entering CloseView and closing again.
            this.Closing -= this.ViewClosing;

            ((ConfigurationSettingsMainViewModel)DataContext).Close -= this.CloseView;

            ((ConfigurationSettingsMainViewModel)DataContext).CloseView(false);
            DialogResult = false;
            DataContext = null;
        }

        private void CloseView(bool result)
        {
            // ViewClosing is detached first so that the Close below does not overwrite result with
            // false.
            this.Closing -= this.ViewClosing;

            ((ConfigurationSettingsMainViewModel)DataContext).Close -= this.CloseView;

            DialogResult = result;
            Close();
        }
    }
}
