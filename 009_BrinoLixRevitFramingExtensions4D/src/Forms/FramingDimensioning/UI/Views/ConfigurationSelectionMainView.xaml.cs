/*
 * Modal window for a ViewModelBaseForDetails that closes when its view model raises Close, with
 * the raised result becoming DialogResult. The view's Close subscription is removed either in
 * CloseView or when the window starts closing some other way, so the view model is left holding no
 * handler of this view.
 */
using BrinoLix.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;
using BrinoLix.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;
using BrinoLix.Wpf.Preload;
using BrinoLix.Wpf.Styles.Controls;
using System.Windows;
using System.Windows.Controls;

namespace BrinoLix.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Interaction logic for ConfigurationSelectionMainView.xaml
    /// </summary>
    public partial class ConfigurationSelectionMainView : Window
    {
        /// <summary>
        /// Falls back to EmptyViewInitializer when no initializer is supplied.
        /// </summary>
        public ConfigurationSelectionMainView(ViewModelBaseForDetails viewModel) : this(viewModel, new Common.UI.ViewInitialization.ViewInitiliazers.EmptyViewInitializer())
        {

        }

        public ConfigurationSelectionMainView(ViewModelBaseForDetails viewModel, Common.UI.ViewInitialization.IViewInitializer viewInitializer)
        {
            Preloader.Load();
            InitializeComponent();
            viewInitializer.InitializeView(this);

            DataContext = viewModel;

            viewModel.Close += this.CloseView;
            this.Closing += this.ViewClosing;
        }

        /// <summary>
        /// Both handlers cast DataContext to ConfigurationSelectionMainViewModel, so the view model
        /// passed in must be of that type.
        /// </summary>
        private void ViewClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ((ConfigurationSelectionMainViewModel)DataContext).Close -= this.CloseView;
        }

        private void CloseView(bool result)
        {
            ((ConfigurationSelectionMainViewModel)DataContext).Close -= this.CloseView;

            // DialogResult can only be set on a window shown with ShowDialog, and setting it there
            // closes the window.
            this.DialogResult = result;
            this.Close();
        }
    }
}
