/*
 * Code-behind for a control that loads its XAML and then makes the OrderedMeasureDetails element
 * both a drag source and a drop target through GongSolutions DragDrop attached properties.
 */
using BrinoLix.Wpf.Preload;
using BrinoLix.Wpf.Styles.Controls;
using GongSolutions.Wpf.DragDrop;
using System.Windows;
using System.Windows.Controls;

namespace BrinoLix.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Interaction logic for MeasureRuleCommonSettingsView.xaml
    /// </summary>
    public partial class MeasureRuleCommonSettingsView : UserControl
    {
        public MeasureRuleCommonSettingsView()
        {
            InitializeComponent();

            // These calls must follow InitializeComponent, which assigns the named
            // OrderedMeasureDetails field.
            GongSolutions.Wpf.DragDrop.DragDrop.SetIsDragSource(this.OrderedMeasureDetails, true);
            GongSolutions.Wpf.DragDrop.DragDrop.SetIsDropTarget(this.OrderedMeasureDetails, true);
        }
    }
}
