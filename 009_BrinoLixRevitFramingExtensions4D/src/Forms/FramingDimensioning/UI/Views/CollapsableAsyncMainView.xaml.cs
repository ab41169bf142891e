/*
 * Hosts an AsyncMainViewModel in a window whose width switches between a 59-unit strip and the
 * width recorded at start-up. The first qualifying SizeChanged records that start width and fixes
 * it, with SizeToContent set to height only. The collapse button, wired in OnApplyTemplate, then
 * flips Width between the two values, swaps the button's icon template, and clears or restores the
 * title. SetStartAsCollapsed can be called early: its flag makes the size handler apply the
 * collapse again once the start width is known. When the source is initialized, the native handle
 * gets a corner preference through dwmapi and HideMinimizeAndMaximizeButtons is called.
 */
using BrinoLix.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;
using BrinoLix.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;
using BrinoLix.Wpf.Preload;
using BrinoLix.Wpf.Styles.Controls;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Runtime.InteropServices;

namespace BrinoLix.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Interaction logic for CollapsableAsyncMainView.xaml
    /// </summary>
    public partial class CollapsableAsyncMainView : Window
    {
        /// <summary>
        /// Width of the collapsed strip. btnCollapseClick compares against it exactly, while
        /// IsCollapsed allows a difference of less than one unit.
        /// </summary>
        private double _widthCollapsed = 59;
        /// <summary>
        /// Stays zero until the first SizeChanged whose previous width is non-zero, so zero means
        /// the start width has not been recorded yet.
        /// </summary>
        private double _widthOnStart;
        private bool _startCollapsed;
        /// <summary>
        /// Keeps the title so that expanding can restore it after collapsing has blanked it.
        /// </summary>
        private string _title = string.Empty;

        /// <summary>
        /// A null title is shown as an empty one.
        /// </summary>
        public CollapsableAsyncMainView(AsyncMainViewModel viewModel, string title = null)
        {
            this._title = title ?? string.Empty;

            Preloader.Load();
            InitializeComponent();
            this.Title = this._title;

            DataContext = viewModel;
            SizeChanged += OnWindowSizeChanged;
            SourceInitialized += OnSourceInitialized;
        }

        private void OnSourceInitialized(object sender, EventArgs e)
        {
            // The native handle only exists once the source is initialized, which is why this runs
            // from SourceInitialized and not from the constructor.
            var hwnd = new WindowInteropHelper(this).Handle;
            SetWindowSharpCorners(hwnd);
        }

        private void SetWindowSharpCorners(IntPtr hwnd)
        {
            var preference = DwmWindowCornerPreference.DWMWCP_DONOTROUND;
            // The preference is passed by reference together with sizeof(int), which matches the
            // enum's int underlying type.
            DwmSetWindowAttribute(hwnd, 33, ref preference, sizeof(int));
        }

        [DllImport("dwmapi.dll")]
        static extern int DwmSetWindowAttribute(IntPtr hwnd, int attr, ref DwmWindowCornerPreference data, int dataSize);

        private enum DwmWindowCornerPreference : int
        {
            DWMWCP_DEFAULT = 0,
            DWMWCP_DONOTROUND = 1,
            DWMWCP_ROUND = 2,
            DWMWCP_ROUNDSMALL = 3,
        }

        /// <summary>
        /// Closes the Window that templates the clicked element, so the sender must sit directly in
        /// a Window's template.
        /// </summary>
        private void OnCloseClick(object sender, RoutedEventArgs e)
        {
            ((Window)((FrameworkElement)sender).TemplatedParent).Close();
        }

        protected void OnWindowSizeChanged(object sender, SizeChangedEventArgs e)
        {
            double newWidth = e.NewSize.Width;
            double oldWidth = e.PreviousSize.Width;

            // Skips the first layout pass that starts from zero width, and runs only once because
            // _widthOnStart is non-zero afterwards. For example, a change from 0 to 400 is
            // ignored, and a later change from 400 to 420 records 420 and fixes Width at 420.
            if (_widthOnStart == 0 && oldWidth != 0)
            {
                this._widthOnStart = newWidth;

                // With height-only sizing, the content still drives the height, but the explicit
                // Width set next stays fixed, which lets the collapse toggle change it.
                this.SizeToContent = SizeToContent.Height;
                this.Width = newWidth;

                if (this._startCollapsed)
                {
                    this.SetStartAsCollapsed();
                    // SetStartAsCollapsed sets the flag again, so clearing it here turns the early
                    // request into a one-time action.
                    this._startCollapsed = false;
                }
            }
        }

        public override void OnApplyTemplate()
        {
            // Template parts only exist after the template is applied, so the click handler is
            // attached here. A template without btnCollapse leaves the window with no toggle.
            var btnCollapse = GetTemplateChild("btnCollapse");

            if (btnCollapse != null)
            {
                ((Button)btnCollapse).Click += btnCollapseClick;
            }

            base.OnApplyTemplate();
        }

        public void SetStartAsCollapsed()
        {
            this._startCollapsed = true;
            var btnCollapse = GetTemplateChild("btnCollapse");

            this.Width = _widthCollapsed;

            // Uses the Icon_ArrowsRight template, the same one the toggle shows in the collapsed
            // state.
            if (btnCollapse != null)
            {
                (((Button)btnCollapse).Content as XamlImage).SetResourceReference(Button.TemplateProperty, "Icon_ArrowsRight");
            }
        }

        /// <summary>
        /// Treats sub-unit differences as collapsed; for example, a Width of 59.4 counts as
        /// collapsed.
        /// </summary>
        public bool IsCollapsed() => Math.Abs(this.Width - this._widthCollapsed) < 1;

        private void btnCollapseClick(object sender, RoutedEventArgs e)
        {
            // Only a width exactly equal to the collapsed width expands; any other width
            // collapses.
            if (this.Width == _widthCollapsed)
            {
                this.Width = _widthOnStart;
                (((Button)sender).Content as XamlImage).SetResourceReference(Button.TemplateProperty, "Icon_ArrowsLeft");

                this.Title = this._title;
            }
            else
            {
                this.Width = _widthCollapsed;
                (((Button)sender).Content as XamlImage).SetResourceReference(Button.TemplateProperty, "Icon_ArrowsRight");

                // In the collapsed state the title is empty, and expanding puts _title back.
                this.Title = "";
            }
        }

        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);
            // base.OnSourceInitialized raises the SourceInitialized event, so
            // OnSourceInitialized(object, EventArgs) also runs from this call.
            this.HideMinimizeAndMaximizeButtons();
        }
    }
}
