/*
 * Constructing one object from each referenced assembly and discarding it makes the runtime load
 * those assemblies when Load runs rather than at first real use.
 */
using BrinoLix.Wpf.Extensions;
using BrinoLix.Wpf.Styles;
using BrinoLix.Wpf.Controls;
using BrinoLix.Wpf.Common;
using Ac.WpfControls;

using BrinoLix.TreeListViewControl;
using BrinoLix.HelpWindow;
using BrinoLix.Microsoft.Xaml.Behaviors.Media;
using BrinoLix.DataAnalytics;

namespace BrinoLix.Wpf.Preload
{
    /// <summary>
    /// Run code to preload known slow assemblies.
    /// </summary>
    public static class Preloader
    {
        public static void Load()
        {
            // Both namespaces declare a WpfStylesPreload type, so the full names are needed to
            // tell them apart.
            new BrinoLix.Wpf.Extensions.WpfStylesPreload();
            new BrinoLix.Wpf.Styles.WpfStylesPreload();
            new BrinoLix.Wpf.Controls.Preload();
            new BrinoLix.Wpf.Common.Preload();
            new IntegerUpDown();

            new TreeListViewCustom.TextChangedBehavior();
            new ToolTipModlessWindow.HelpItem();
            new PlaySoundAction();

            // Create's result is discarded; the call only reaches the TelemetryEvent type's
            // assembly.
            TelemetryEvent.Create("dummy", "dummy", 1);
        }
    }
}
