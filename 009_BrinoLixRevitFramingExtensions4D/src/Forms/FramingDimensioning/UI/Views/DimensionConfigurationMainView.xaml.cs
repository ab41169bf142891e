/*
 * Modal window for a DimensionConfigurationMainViewModel that uses the same two close paths as the
 * settings window. A view-model Close keeps its result, while a direct close reports
 * CloseView(false) to the view model, forces DialogResult to false and clears DataContext. In
 * addition, the view model's Load runs on the first Loaded event, after the initializer has run
 * and the DataContext is set.
 */
using BrinoLix.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;
using BrinoLix.Wpf.Preload;
using BrinoLix.Wpf.Styles.Controls;
using System;
using System.Windows;
using System.Windows.Controls;

namespace BrinoLix.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Interaction logic for DimensionConfigurationMainView.xaml
    /// </summary>
    public partial class DimensionConfigurationMainView : Window
    {
        public DimensionConfigurationMainView(DimensionConfigurationMainViewModel viewModel) : 
            this(viewModel, new Common.UI.ViewInitialization.ViewInitiliazers.EmptyViewInitializer())
        {
            
        }

        public DimensionConfigurationMainView(DimensionConfigurationMainViewModel viewModel, Common.UI.ViewInitialization.IViewInitializer viewInitializer)
        {
            Preloader.Load();

            InitializeComponent();

            viewInitializer.InitializeView(this);

            DataContext = viewModel;

            Loaded += Load;

            viewModel.Close += this.CloseView;
            this.Closing += this.ViewClosing;
        }

        private void ViewClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // ViewClosing removes itself and CloseView before calling the view model's
            // CloseView(false), which stops that call from triggering another Close.
            this.Closing -= this.ViewClosing;

            ((DimensionConfigurationMainViewModel)DataContext).Close -= this.CloseView;

            ((DimensionConfigurationMainViewModel)DataContext).CloseView(false);
            DialogResult = false;
            DataContext = null;
        }

        private void CloseView(bool result)
        {
            // With ViewClosing detached, the Close below keeps result instead of forcing it to
            // false.
            this.Closing -= this.ViewClosing;

            ((DimensionConfigurationMainViewModel)DataContext).Close -= this.CloseView;

            DialogResult = result;
            Close();
        }

        private void Load(object sender, EventArgs args)
        {
            // Unsubscribing first makes the view model's Load a one-time call, even if Loaded is
            // raised again.
            this.Loaded -= Load;
            ((DimensionConfigurationMainViewModel)DataContext).Load();
        }
    }
}
