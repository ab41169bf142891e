using System.Windows;
using System.Windows.Controls;

using Autodesk.Revit.DB;

using BrinoLix.Common;
using BrinoLix.BimCore;
using BrinoLix.Utilities.Macro;
using BrinoLix.Wpf.Extensions;
using BrinoLix.Wpf.Preload;
using BrinoLix.Revit.Extentions;
using BrinoLix.Revit.Extentions.Enums;
using BrinoLix.Geometry.Exceptions;
using BrinoLix.Geometry.Analysis;
using BrinoLix.ElementUtils;
using BrinoLix.Revit.FramingExtensions;
using BrinoLix.Revit.FramingDimensioning.Geometry;
using Autodesk.Revit.DB.Structure;
using BrinoLix.CompoundStructureExtensions.Classes;
using BrinoLix.Application.Settings;
using BrinoLix.Application.Resources;
using BrinoLix.Application.Enums;
using BrinoLix.Wpf.Styles.Controls;
using BrinoLix.Revit.ErrorHandling.MessageBoxex;
using BrinoLix.Geometry.Classes;

namespace BrinoLix.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Interaction logic for SplitDimensionsView.xaml
    /// </summary>
    public partial class SplitDimensionsView : UserControl
    {
        /// <summary>
        /// Content and bindings come from the XAML, and its data comes from the DataContext
        /// inherited from the hosting window. There is no code-behind logic.
        /// </summary>
        public SplitDimensionsView()
        {
            InitializeComponent();
        }
    }
}
