/*
 * Builds and applies the display data for the nodes of a framing settings tree: each
 * TreeNodeInfoVM field carries a node's DisplayName, tree icon (a WPF pack URI in ResourceImage),
 * PreviewResourceImage name and IsVisible flag. Static factories produce one preset per host and
 * configuration. Floor and roof presets start from a fresh default instance, while the log,
 * siding, vertical siding and batten presets are layered: siding starts from log, and vertical
 * siding and batten start from siding, each overwriting selected entries. The host-type
 * constructor fills itself by building a floor or roof preset and copying that preset's node
 * references through SetTo. Afterwards, SetTo on a tab collection pushes captions, icons and
 * visibility onto the live tabs by matching fixed TAG strings, SetTabNames relabels the rule
 * parameter providers inside them, and GetPreviewImage maps a tag and stud type to a preview image
 * name prefixed by the configuration.
 */
using Autodesk.Revit.DB.Structure;
using BrinoLix.Revit.FramingExtensions4D.Classes.DataClasses;
using BrinoLix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using BrinoLix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;
using BrinoLix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel;
using BrinoLix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings;
using BrinoLix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings;
using BrinoLix.Revit.FramingExtensions4D.Classes.Mark;
using BrinoLix.Revit.FramingExtensions4D.Classes.Utils;
using BrinoLix.Revit.FramingExtensions4D.Forms.RP;
using BrinoLix.Wpf.Extensions.ObservableCollections;
using System.Linq;

namespace BrinoLix.Revit.FramingExtensions4D.Forms
{
    public class TreeNodesInfoVM
    {
        #region Properties

        /// <summary>
        /// Starts as FloorFrame and the parameterless constructor leaves it there, so a bare
        /// instance reports a floor host. The log, siding, vertical siding, batten and nailer
        /// presets are built on new TreeNodesInfoVM(FrameHostType.WallFrame) and never reassign Ft,
        /// so they report WallFrame whatever host they were asked for.
        /// </summary>
        private FrameHostType _ft = FrameHostType.FloorFrame;
        public FrameHostType Ft { get => _ft; set => _ft = value; }

        /// <summary>
        /// Has no initializer, so it holds the enum's default value until a factory, or SetTo from
        /// a floor or roof preset, assigns it; the host-type constructor with WallFrame never
        /// assigns it. GetPreviewImage and SetTabNames read it to choose image prefixes and tab
        /// names.
        /// </summary>
        private ConfigurationType ct;
        public ConfigurationType Ct { get => ct; set => ct = value; }

        /// <summary>
        /// Every node object is created per instance by these initializers, which run before any
        /// constructor body, so each factory call mutates its own fresh set and the localized
        /// captions are read again each time. The string arguments are only starting values; the
        /// constructors and factories below overwrite most of them per host and configuration.
        /// </summary>
        private TreeNodeInfoVM _commonSettings = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("globalCaptionCommonSettings", ""),
            "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Common_Settings.png", "CommonSettings", "WallFrame");
        public TreeNodeInfoVM CommonSettings { get => _commonSettings;set => _commonSettings = value; }
        
        /// <summary>
        /// The literal caption given here never shows: the parameterless constructor, which every
        /// constructor runs, always replaces WallFraming.DisplayName with a text built from the
        /// current global host state.
        /// </summary>
        private TreeNodeInfoVM _wallFraming = new TreeNodeInfoVM(
            "Wall Framing",
            "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Common_Settings.png", "WallFraming", "OpeningFrame");
        public TreeNodeInfoVM WallFraming { get => _wallFraming; set => _wallFraming = value; }

        private TreeNodeInfoVM _windowFraming = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("globalCaptionWindowFraming", ""),
            "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Window_Framing.png", "WindowFraming", "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Window_Framing.png");
        public TreeNodeInfoVM WindowFraming { get => _windowFraming; set => _windowFraming = value; }

        private TreeNodeInfoVM _doorFraming = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("globalCaptionDoorFraming", ""),
            "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Door_Framing.png", "DoorFraming", "DoorFraming");
        public TreeNodeInfoVM DoorFraming { get => _doorFraming; set => _doorFraming = value; }

        private TreeNodeInfoVM _openingFraming = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("globalCaptionOpeningFraming", ""),
            "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Opening_Framing.png", "OpeningFraming", "OpeningFrame");
        public TreeNodeInfoVM OpeningFraming { get => _openingFraming; set => _openingFraming = value; }

        private TreeNodeInfoVM _lConnection = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("globalCaptionLConnection", ""),
            "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\L_Connections.png", "LConnection", "OpeningFrame");
        public TreeNodeInfoVM LConnection { get => _lConnection; set => _lConnection = value; }

        private TreeNodeInfoVM _tConnection = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("globalCaptionTConnection", ""),
            "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\T_Connections.png", "TConnection", "OpeningFrame");
        public TreeNodeInfoVM TConnection { get => _tConnection; set => _tConnection = value; }

        /// <summary>
        /// The parameterless constructor reassigns this caption from the key
        /// globalCaptionFConnection, so the globalCaptionFreeEndConnection text read here is
        /// replaced before any caller sees the node.
        /// </summary>
        private TreeNodeInfoVM _fConnection = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("globalCaptionFreeEndConnection", ""),
            "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Free_End_Connection.png", "FConnection", "OpeningFrame");
        public TreeNodeInfoVM FConnection { get => _fConnection; set => _fConnection = value; }

        private TreeNodeInfoVM _vConnection = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("globalCaptionVConnectionTree", ""),
            "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\V_Connections.png", "VConnection", "OpeningFrame");
        public TreeNodeInfoVM VConnection { get => _vConnection; set => _vConnection = value; }

        private TreeNodeInfoVM _ridge = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("globalCaptionRidgeStud", ""),
            "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Ridge.png", "Ridge", "OpeningFrame");
        public TreeNodeInfoVM Ridge { get => _ridge; set => _ridge = value; }

        private TreeNodeInfoVM _nogging = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("globalCaptionNogging1", ""),
            "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png", "Nogging", "Nogging");
        public TreeNodeInfoVM Nogging { get => _nogging; set => _nogging = value; }

        /// <summary>
        /// Nogging2 starts with the same tree icon as Nogging; the host-type constructor later sets
        /// its PreviewResourceImage to Bridging for every host and material.
        /// </summary>
        private TreeNodeInfoVM _nogging2 = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("globalCaptionNogging2", ""),
            "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png", "Nogging", "Bridging");

        public TreeNodeInfoVM Nogging2 { get => _nogging2; set => _nogging2 = value; }

        private TreeNodeInfoVM _verticalNogging = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("globalCaptionVerticalNoggingTree", ""),
            "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\SecondaryNoging.png", "Nogging", "SecondaryNoggingNotAlternating");
        public TreeNodeInfoVM VerticalNogging { get => _verticalNogging; set => _verticalNogging = value; }

        private TreeNodeInfoVM _cutOpenings = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("tabHorizontalServiceHoles", ""),
            "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\CutOpenings.png", "Nogging", "HorizontalServiceHoles");
        public TreeNodeInfoVM CutOpenings { get => _cutOpenings; set => _cutOpenings = value; }

        private TreeNodeInfoVM _horAdditionalElements = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("treeHorizontalAdditionalElements", ""),
            "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\AddHor.png", "Nogging", "AddHorElement");
        public TreeNodeInfoVM HorAdditionalElements { get => _horAdditionalElements; set => _horAdditionalElements = value; }

        private TreeNodeInfoVM _vertHolesElements = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("tabVerticalServiceHoles", ""),
            "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalHoles.png", "Nogging", "AddVerHoles");
        public TreeNodeInfoVM VertHolesElements { get => _vertHolesElements; set => _vertHolesElements = value; }

        /// <summary>
        /// DetailsOnStud starts with the VerticalHoles.png icon; the floor and roof presets move it
        /// to DetailsOnHorizontal.png, the same icon they give DetailsOnHorElements.
        /// </summary>
        private TreeNodeInfoVM _detailsOnStud = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("tabDetailsOnStud", ""),
            "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalHoles.png", "Nogging", "AddDetailsonHorizontal");
        public TreeNodeInfoVM DetailsOnStud { get => _detailsOnStud; set => _detailsOnStud = value; }

        private TreeNodeInfoVM _detailsOnHorElements = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("tabDetailsOnHorizontal", ""),
            "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\DetailsOnHorizontal.png", "Nogging", "AddDetailsonHorizontal");
        public TreeNodeInfoVM DetailsOnHorElements { get => _detailsOnHorElements; set => _detailsOnHorElements = value; }

        private TreeNodeInfoVM _verAdditionalElements = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("globalCaptionAdditionalStud", ""),
            "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\AddVer.png", "Nogging", "AddVerElement");
        public TreeNodeInfoVM VerAdditionalElements { get => _verAdditionalElements; set => _verAdditionalElements = value; }

        private TreeNodeInfoVM _brace = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("globalCaptionBracing", ""),
            "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Bracing.png", "Brace", "Bracing");
        public TreeNodeInfoVM Brace { get => _brace; set => _brace = value; }

        #endregion

        #region Constructor 

        /// <summary>
        /// Builds the tree for a host and material. After this() sets the host-based captions, wall
        /// hosts keep the field defaults, roof hosts take the GetRoofInfo preset and every other
        /// host takes the GetFloorInfo preset; steel then switches the nogging icons to
        /// Bridging.png, and non-wall hosts finally get host-folder nogging icons.
        /// </summary>
        public TreeNodesInfoVM(FrameHostType ft, StructuralMaterialType mt = StructuralMaterialType.Wood) : this()
        {
            Ft = ft;
            if (ft != FrameHostType.WallFrame)
            {
                if (ft == FrameHostType.RoofFrame)
                {
                    // The preset is a separate instance; SetTo copies its Ct, Ft and node
                    // references onto this one, so the nodes made by this object's own field
                    // initializers are dropped and the preset's nodes become this object's nodes.
                    // Ft is overwritten too, so any host other than WallFrame or RoofFrame ends up
                    // reported as FloorFrame.
                    GetRoofInfo().SetTo(this);
                }
                else
                {
                    GetFloorInfo().SetTo(this);
                }
            }

            // Steel swaps both nogging icons for Bridging.png and sets the first nogging preview
            // to Bridging, replacing the Floor or Roof prefixed preview a floor or roof preset
            // set. The icon part is undone just below for non-wall hosts.
            if (mt == StructuralMaterialType.Steel)
            {
                _nogging.ResourceImage = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Bridging.png";
                _nogging.TAG = "Nogging";
                _nogging.PreviewResourceImage = "Bridging";
                _nogging2.ResourceImage = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Bridging.png";
                _nogging2.TAG = "Nogging";
            }
            // Outside the steel branch, so it applies to every material and host and replaces the
            // Floor or Roof prefixed Nogging2 preview that a floor or roof preset produced.
            _nogging2.PreviewResourceImage = "Bridging";

            // Builds the icon folder from the enum name: RoofFrame gives Tree\RoofFrame\Noging.png
            // and Tree\RoofFrame\ContinuousNoging.png. For FloorFrame and RoofFrame these match
            // the paths the presets already set, so the net effect is to undo the steel
            // Bridging.png icons; steel keeps them only on wall hosts.
            if (ft != FrameHostType.WallFrame)
            {
                var fT = ft.ToString();
                _nogging.ResourceImage = $"pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{fT}\\Noging.png";
                _nogging2.ResourceImage = $"pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{fT}\\ContinuousNoging.png";
            }
        }

        /// <summary>
        /// Sets only captions, and they come from global state rather than from any argument, so
        /// the WallFraming caption follows the current global host even inside GetFloorInfo,
        /// GetRoofInfo and the other presets. It runs first in the host-type constructor, so
        /// everything that constructor and the factories assign later wins over it.
        /// </summary>
        public TreeNodesInfoVM() 
        {
            _wallFraming.DisplayName = GLOBAL_STATE.GetFrameHostString() + " "+ FramingLocalizationUtils.GetString("globalCaptionFraming", "");
            if (GLOBAL_STATE.IsRoof())
            {
                // For roofs the combined host-plus-Framing text is replaced by a roof-specific
                // stud and plate caption.
                _wallFraming.DisplayName = FramingLocalizationUtils.GetString("globalCaptionStudTopBottomPlateTreeNodeTextRoof", "");
            }

            // L, T and V reuse the keys of their field initializers; F switches to a different
            // key, so this block decides the free end caption.
            LConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionLConnection", "");
            TConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionTConnection", "");
            VConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVConnectionTree", "");
            FConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionFConnection", "");
        }
        #endregion

        #region Static

        /// <summary>
        /// Returns a new wood floor preset built from a parameterless instance: FloorFrame-folder
        /// icons, floor-specific captions, floor visibility and preview names prefixed with Floor.
        /// The host-type constructor copies it into itself for FloorFrame and any other non-wall,
        /// non-roof host.
        /// </summary>
        public static TreeNodesInfoVM GetFloorInfo()
        {
            TreeNodesInfoVM treeInfo = new TreeNodesInfoVM();
            treeInfo.Ft = FrameHostType.FloorFrame;
            // Wood is fixed here; GetPreviewImage turns wood on any non-wall host into the Floor
            // prefix.
            treeInfo.Ct = ConfigurationType.Wood;

            treeInfo.CommonSettings.ResourceImage = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Common_Settings.png";
            treeInfo.WallFraming.ResourceImage = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Wall_Framing.png";
            treeInfo.WindowFraming.ResourceImage = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Window_Framing.png";
            treeInfo.DoorFraming.ResourceImage = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Door_Framing.png";
            treeInfo.OpeningFraming.ResourceImage = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Opening_Framing.png";
            treeInfo.LConnection.ResourceImage = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\L_Connections.png";
            treeInfo.TConnection.ResourceImage = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\T_Connections.png";
            treeInfo.FConnection.ResourceImage = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Free_End_Connection.png";
            treeInfo.VConnection.ResourceImage = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\V_Connections.png";
            treeInfo.Ridge.ResourceImage = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Ridge.png";
            treeInfo.Nogging.ResourceImage = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Noging.png";
            treeInfo.Nogging2.ResourceImage = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\ContinuousNoging.png";
            treeInfo.VerticalNogging.ResourceImage = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\ContinuousNoging.png";
            treeInfo.Brace.ResourceImage = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Bracing.png";
            treeInfo.HorAdditionalElements.ResourceImage = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\AddHor.png";
            treeInfo.VerAdditionalElements.ResourceImage = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\AddVer.png";
            treeInfo.CutOpenings.ResourceImage = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\CutOpenings.png";
            treeInfo.DetailsOnHorElements.ResourceImage = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\DetailsOnHorizontal.png";
            treeInfo.DetailsOnStud.ResourceImage = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\DetailsOnHorizontal.png";
            treeInfo.VertHolesElements.ResourceImage = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\VerticalHoles.png";

            // Set outright rather than prefixed, so CommonSettings is one of the nodes the Floor
            // prefix block below leaves out.
            treeInfo.CommonSettings.PreviewResourceImage = "FloorWallFrame";

            treeInfo.VerAdditionalElements.DisplayName = FramingLocalizationUtils.GetString("globalCaptionAdditionalStud", "");
            treeInfo.DetailsOnStud.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnStudFloor", "");
            treeInfo.DetailsOnHorElements.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnHorizontalFloor", "");
            treeInfo.CutOpenings.DisplayName = FramingLocalizationUtils.GetString("tabHorizontalServiceHolesFloor", "");
            treeInfo.VertHolesElements.DisplayName = FramingLocalizationUtils.GetString("tabVerticalServiceHolesFloor", "");
            // Only these six nodes get an explicit visibility here; FConnection, Brace, the
            // nogging nodes and the detail and hole nodes keep whatever IsVisible a new
            // TreeNodeInfoVM has.
            treeInfo.WindowFraming.IsVisible = true;
            treeInfo.DoorFraming.IsVisible = false;
            treeInfo.Ridge.IsVisible = true;

            treeInfo.LConnection.IsVisible = false;
            treeInfo.TConnection.IsVisible = false;
            treeInfo.VConnection.IsVisible = false;

            // Uses the floor ridge caption; GetRoofInfo reads the same key.
            treeInfo.Ridge.DisplayName = FramingLocalizationUtils.GetString("globalCaptionRidgeStudFloor", "");

            // Prepends the host word to whatever preview name each node already holds, so this
            // must run exactly once per instance: a preview X becomes FloorX, and a second pass
            // would give FloorFloorX.
            var fT = "Floor";
            treeInfo.WallFraming.PreviewResourceImage = $"{fT}{treeInfo.WallFraming.PreviewResourceImage}";
            treeInfo.WindowFraming.PreviewResourceImage = $"{fT}{treeInfo.WindowFraming.PreviewResourceImage}";
            treeInfo.DoorFraming.PreviewResourceImage = $"{fT}{treeInfo.DoorFraming.PreviewResourceImage}";
            treeInfo.OpeningFraming.PreviewResourceImage = $"{fT}{treeInfo.OpeningFraming.PreviewResourceImage}";
            treeInfo.LConnection.PreviewResourceImage = $"{fT}{treeInfo.LConnection.PreviewResourceImage}";
            treeInfo.TConnection.PreviewResourceImage = $"{fT}{treeInfo.TConnection.PreviewResourceImage}";
            treeInfo.FConnection.PreviewResourceImage = $"{fT}{treeInfo.FConnection.PreviewResourceImage}";
            treeInfo.VConnection.PreviewResourceImage = $"{fT}{treeInfo.VConnection.PreviewResourceImage}";
            treeInfo.Ridge.PreviewResourceImage = $"{fT}{treeInfo.Ridge.PreviewResourceImage}";
            treeInfo.Nogging.PreviewResourceImage = $"{fT}{treeInfo.Nogging.PreviewResourceImage}";
            treeInfo.Nogging2.PreviewResourceImage = $"{fT}{treeInfo.Nogging2.PreviewResourceImage}";
            treeInfo.VerticalNogging.PreviewResourceImage = $"{fT}{treeInfo.VerticalNogging.PreviewResourceImage}";
            // Brace is assigned its own value, so it keeps its unprefixed preview; CommonSettings,
            // the additional element, cut opening, hole and detail nodes are not touched by the
            // prefix at all.
            treeInfo.Brace.PreviewResourceImage = $"{treeInfo.Brace.PreviewResourceImage}";


            return treeInfo;
        }

        /// <summary>
        /// Roof counterpart of GetFloorInfo with RoofFrame icons, a RoofWallFrame common preview
        /// and a Roof prefix; the captions, visibility and ridge text reuse the same Floor
        /// localization keys and values as the floor preset. The host-type constructor copies it in
        /// for RoofFrame.
        /// </summary>
        public static TreeNodesInfoVM GetRoofInfo()
        {
            TreeNodesInfoVM treeInfo = new TreeNodesInfoVM();
            treeInfo.Ft = FrameHostType.RoofFrame;
            treeInfo.Ct = ConfigurationType.Wood;

            treeInfo.CommonSettings.ResourceImage = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Common_Settings.png";
            treeInfo.WallFraming.ResourceImage = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Wall_Framing.png";
            treeInfo.WindowFraming.ResourceImage = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Window_Framing.png";
            treeInfo.DoorFraming.ResourceImage = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Door_Framing.png";
            treeInfo.OpeningFraming.ResourceImage = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Opening_Framing.png";
            treeInfo.LConnection.ResourceImage = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\L_Connections.png";
            treeInfo.TConnection.ResourceImage = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\T_Connections.png";
            treeInfo.FConnection.ResourceImage = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Free_End_Connection.png";
            treeInfo.VConnection.ResourceImage = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\V_Connections.png";
            treeInfo.Ridge.ResourceImage = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Ridge.png";
            treeInfo.Nogging.ResourceImage = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Noging.png";
            treeInfo.Nogging2.ResourceImage = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\ContinuousNoging.png";
            treeInfo.VerticalNogging.ResourceImage = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\ContinuousNoging.png";
            treeInfo.Brace.ResourceImage = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Bracing.png";
            treeInfo.HorAdditionalElements.ResourceImage = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\AddHor.png";
            treeInfo.VerAdditionalElements.ResourceImage = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\AddVer.png";
            treeInfo.CutOpenings.ResourceImage = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\CutOpenings.png";
            treeInfo.DetailsOnHorElements.ResourceImage = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\DetailsOnHorizontal.png";
            treeInfo.DetailsOnStud.ResourceImage = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\DetailsOnHorizontal.png";
            treeInfo.VertHolesElements.ResourceImage = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\VerticalHoles.png";

            treeInfo.CommonSettings.PreviewResourceImage = "RoofWallFrame";

            treeInfo.VerAdditionalElements.DisplayName = FramingLocalizationUtils.GetString("globalCaptionAdditionalStud", "");
            treeInfo.DetailsOnStud.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnStudFloor", "");
            treeInfo.DetailsOnHorElements.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnHorizontalFloor", "");
            treeInfo.CutOpenings.DisplayName = FramingLocalizationUtils.GetString("tabHorizontalServiceHolesFloor", "");
            treeInfo.VertHolesElements.DisplayName = FramingLocalizationUtils.GetString("tabVerticalServiceHolesFloor", "");
            treeInfo.WindowFraming.IsVisible = true;
            treeInfo.DoorFraming.IsVisible = false;
            treeInfo.Ridge.IsVisible = true;

            treeInfo.LConnection.IsVisible = false;
            treeInfo.TConnection.IsVisible = false;
            treeInfo.VConnection.IsVisible = false;

            treeInfo.Ridge.DisplayName = FramingLocalizationUtils.GetString("globalCaptionRidgeStudFloor", "");

            // Same single-pass prefixing as the floor preset: a preview X becomes RoofX.
            var fT = "Roof";
            treeInfo.WallFraming.PreviewResourceImage = $"{fT}{treeInfo.WallFraming.PreviewResourceImage}";
            treeInfo.WindowFraming.PreviewResourceImage = $"{fT}{treeInfo.WindowFraming.PreviewResourceImage}";
            treeInfo.DoorFraming.PreviewResourceImage = $"{fT}{treeInfo.DoorFraming.PreviewResourceImage}";
            treeInfo.OpeningFraming.PreviewResourceImage = $"{fT}{treeInfo.OpeningFraming.PreviewResourceImage}";
            treeInfo.LConnection.PreviewResourceImage = $"{fT}{treeInfo.LConnection.PreviewResourceImage}";
            treeInfo.TConnection.PreviewResourceImage = $"{fT}{treeInfo.TConnection.PreviewResourceImage}";
            treeInfo.FConnection.PreviewResourceImage = $"{fT}{treeInfo.FConnection.PreviewResourceImage}";
            treeInfo.VConnection.PreviewResourceImage = $"{fT}{treeInfo.VConnection.PreviewResourceImage}";
            treeInfo.Ridge.PreviewResourceImage = $"{fT}{treeInfo.Ridge.PreviewResourceImage}";
            treeInfo.Nogging.PreviewResourceImage = $"{fT}{treeInfo.Nogging.PreviewResourceImage}";
            treeInfo.Nogging2.PreviewResourceImage = $"{fT}{treeInfo.Nogging2.PreviewResourceImage}";
            treeInfo.VerticalNogging.PreviewResourceImage = $"{fT}{treeInfo.VerticalNogging.PreviewResourceImage}";
            treeInfo.Brace.PreviewResourceImage = $"{treeInfo.Brace.PreviewResourceImage}";
            return treeInfo;
        }


        /// <summary>
        /// Wood log preset and the base of the siding chain: GetSidingInfo starts from it, and
        /// GetVerticalSidingInfo and GetBattenInfo start from GetSidingInfo. It begins from a
        /// wall-host instance, so it carries the field-default icons and the constructor's Bridging
        /// Nogging2 preview until the Log values below replace them, and its Ft stays WallFrame.
        /// </summary>
        public static TreeNodesInfoVM GetLogInfo(FrameHostType ft)
        {
            TreeNodesInfoVM treeInfo = new TreeNodesInfoVM(FrameHostType.WallFrame);

            // WoodLog makes GetPreviewImage use the Log prefix.
            treeInfo.Ct = ConfigurationType.WoodLog;

            treeInfo.CommonSettings.ResourceImage = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Common_Settings.png";
            treeInfo.CommonSettings.PreviewResourceImage = "LogWallFrame";

            treeInfo.WallFraming.ResourceImage = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Wall_Framing.png";
            treeInfo.WindowFraming.ResourceImage = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Window_Framing.png";
            treeInfo.WindowFraming.PreviewResourceImage = "LogOpeningFrame";
            treeInfo.DoorFraming.ResourceImage = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Door_Framing.png";
            treeInfo.DoorFraming.PreviewResourceImage = "LogOpeningFrame";
            treeInfo.OpeningFraming.ResourceImage = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Opening_Framing.png";
            treeInfo.OpeningFraming.PreviewResourceImage = "LogOpeningFrame";
            treeInfo.LConnection.ResourceImage = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\L_Connections.png";
            treeInfo.TConnection.ResourceImage = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\T_Connections.png";
            treeInfo.FConnection.ResourceImage = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Free_End_Connection.png";
            treeInfo.VConnection.ResourceImage = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\V_Connections.png";
            treeInfo.Ridge.ResourceImage = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Ridge.png";

            // All three nogging nodes share the LogOpeningFrame preview, and the first two start
            // on the same Log icon.
            treeInfo.Nogging.PreviewResourceImage = "LogOpeningFrame";
            treeInfo.Nogging.ResourceImage = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Noging.png";
            treeInfo.Nogging2.PreviewResourceImage = "LogOpeningFrame";
            treeInfo.Nogging2.ResourceImage = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Noging.png";
            treeInfo.VerticalNogging.PreviewResourceImage = "LogOpeningFrame";
            treeInfo.VerticalNogging.ResourceImage = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\SecondaryNoging.png";

            // A fixed English caption, not a localized one; GetSidingInfo replaces it with a
            // localized siding caption.
            treeInfo.Nogging.DisplayName = "Wood Log";

            treeInfo.Brace.ResourceImage = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Bracing.png";

            // Log trees hide bracing, the ridge, cut openings, details on studs, vertical holes
            // and details on horizontal elements, and show all four connection kinds plus both
            // additional element nodes.
            treeInfo.Brace.IsVisible = false;
            treeInfo.Ridge.IsVisible = false;

            treeInfo.LConnection.IsVisible = true;
            treeInfo.TConnection.IsVisible = true;
            treeInfo.VConnection.IsVisible = true;
            treeInfo.FConnection.IsVisible = true;

            treeInfo.CutOpenings.IsVisible = false;
            treeInfo.HorAdditionalElements.IsVisible = true;

            treeInfo.DetailsOnStud.IsVisible = false;

            treeInfo.VerAdditionalElements.IsVisible = true;
            treeInfo.VertHolesElements.IsVisible = false;
            treeInfo.DetailsOnHorElements.IsVisible = false;

            // Replaces the LogOpeningFrame door preview assigned above; this later value is the
            // one the preset returns.
            treeInfo.DoorFraming.PreviewResourceImage = "LogWallFraming_Bottom_Plate_Cut";

            treeInfo.LConnection.PreviewResourceImage = "LogOpeningFrame";
            treeInfo.TConnection.PreviewResourceImage = "LogOpeningFrame";
            treeInfo.FConnection.PreviewResourceImage = "LogOpeningFrame";
            treeInfo.VConnection.PreviewResourceImage = "LogOpeningFrame";

            // Replaces the Log icon given to Nogging2 above, so the finished log preset shows the
            // general Tree\Noging.png for the second nogging node while the first keeps its Log
            // icon.
            treeInfo.Nogging2.ResourceImage = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";

            return treeInfo;
        }


        /// <summary>
        /// Nailer preset from a wall-host instance with Nail-folder icons. Unlike the other presets
        /// it takes the configuration from the caller, and that value is what GetPreviewImage and
        /// SetTabNames later see in Ct; the host stays WallFrame.
        /// </summary>
        public static TreeNodesInfoVM GetNailerInfo(FrameHostType ft, ConfigurationType cf)
        {
            TreeNodesInfoVM treeInfo = new TreeNodesInfoVM(FrameHostType.WallFrame);

            treeInfo.Ct = cf;

            treeInfo.CommonSettings.ResourceImage = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Common_Settings.png";
            treeInfo.CommonSettings.PreviewResourceImage = "NailerWallFrame";

            treeInfo.WallFraming.ResourceImage = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Wall_Framing.png";
            treeInfo.WindowFraming.ResourceImage = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Window_Framing.png";
            treeInfo.DoorFraming.ResourceImage = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Door_Framing.png";
            treeInfo.OpeningFraming.ResourceImage = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Opening_Framing.png";
            treeInfo.LConnection.ResourceImage = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\L_Connections.png";
            treeInfo.TConnection.ResourceImage = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\T_Connections.png";
            treeInfo.FConnection.ResourceImage = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Free_End_Connection.png";
            treeInfo.VConnection.ResourceImage = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\V_Connections.png";
            treeInfo.Ridge.ResourceImage = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Ridge.png";
            treeInfo.Nogging.ResourceImage = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Noging.png";
            treeInfo.Nogging2.ResourceImage = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Noging.png";
            treeInfo.VerticalNogging.ResourceImage = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\SecondaryNoging.png";
            treeInfo.Brace.ResourceImage = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Bracing.png";

            treeInfo.Brace.IsVisible = false;
            // Hidden for the concrete tool unless the whole tree is forced open; see
            // IsConcreteVisible.
            treeInfo.Nogging.IsVisible = IsHorizontalNoggingVisible(treeInfo.Ct);
            treeInfo.Nogging2.IsVisible = true;
            // TConnection is hidden here and shown again before returning; the later assignment
            // decides, so nailer trees show it.
            treeInfo.TConnection.IsVisible = false;
            treeInfo.DetailsOnStud.IsVisible = false;
            treeInfo.CutOpenings.IsVisible = false;
            treeInfo.HorAdditionalElements.IsVisible = true;

            treeInfo.VerAdditionalElements.IsVisible = true;
            treeInfo.VertHolesElements.IsVisible = false;
            treeInfo.DetailsOnHorElements.IsVisible = false;

            treeInfo.TConnection.IsVisible = true;

            return treeInfo;
        }

        /// <summary>
        /// Runs GetSidingInfo, and through it GetLogInfo, then overrides the configuration and a
        /// set of previews and icons. These overrides apply to every host, so on floor and roof
        /// hosts they also replace the flooring images GetSidingInfo gave CommonSettings and
        /// VerticalNogging.
        /// </summary>
        public static TreeNodesInfoVM GetVerticalSidingInfo(FrameHostType ft)
        {
            var treeInfo = GetSidingInfo(ft);

            // Replaces Siding; the visibility GetSidingInfo computed under Siding still holds
            // because the visibility helpers ignore the configuration.
            treeInfo.Ct = ConfigurationType.VerticalSiding;

            treeInfo.CommonSettings.PreviewResourceImage = "VerticalSidingWallFrame";
            treeInfo.OpeningFraming.PreviewResourceImage = "VerticalSidingOpeningFrame";
            treeInfo.FConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
            treeInfo.LConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
            treeInfo.TConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
            treeInfo.DoorFraming.PreviewResourceImage = "VerticalSidingWallFraming_Bottom_Plate_Cut";
            // A general nogging icon and Log previews for the nogging nodes, applied for every
            // host.
            treeInfo.Nogging2.ResourceImage = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
            treeInfo.Nogging.PreviewResourceImage = "LogOpeningFrame";
            treeInfo.Nogging2.PreviewResourceImage = "LogOpeningFrame";
            // Overwritten two lines below; VerticalNoging.png is the icon that remains, and
            // CommonSettings takes the same image.
            treeInfo.VerticalNogging.ResourceImage = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\Noging.png";

            treeInfo.VerticalNogging.ResourceImage = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\VerticalNoging.png";
            treeInfo.CommonSettings.ResourceImage = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\VerticalNoging.png";
            return treeInfo;
        }

        /// <summary>
        /// Siding preset built on the log preset. Floor and roof hosts get a flooring layout
        /// ({fT}_Flooring icons, longitudinal and transverse flooring captions, floor-style
        /// visibility); wall hosts keep the log layout with siding previews. Both paths then pass
        /// through the shared visibility block at the end.
        /// </summary>
        public static TreeNodesInfoVM GetSidingInfo(FrameHostType ft)
        {
            var treeInfo = GetLogInfo(ft);

            // GetPreviewImage maps Siding to the Log prefix, the same as WoodLog.
            treeInfo.Ct = ConfigurationType.Siding;

            treeInfo.CommonSettings.PreviewResourceImage = "SidingWallFrame";

            // Localized siding caption replacing the log preset's fixed Wood Log text.
            treeInfo.Nogging.DisplayName = FramingLocalizationUtils.GetString("enumFrameLayerTypeSiding", "Roofing");
            treeInfo.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVerticalSiding", "");

            if (ft != FrameHostType.WallFrame)
            {
                // Floor for any non-wall host except RoofFrame, so the icon folders are
                // Floor_Flooring or Roof_Flooring.
                var fT = "Floor";
                if (ft == FrameHostType.RoofFrame)
                {
                    fT = "Roof";
                }
                treeInfo.CommonSettings.ResourceImage = $"pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{fT}_Flooring\\Common_Settings.png";
                treeInfo.CommonSettings.PreviewResourceImage = "FlooringWallFrame";

                treeInfo.WallFraming.ResourceImage = $"pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{fT}_Flooring\\Wall_Framing.png";
                treeInfo.WindowFraming.ResourceImage = $"pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{fT}_Flooring\\Window_Framing.png";
                treeInfo.WindowFraming.PreviewResourceImage = "LogOpeningFrame";
                treeInfo.DoorFraming.ResourceImage = $"pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{fT}_Flooring\\Door_Framing.png";
                treeInfo.DoorFraming.PreviewResourceImage = "LogOpeningFrame";
                treeInfo.OpeningFraming.ResourceImage = $"pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{fT}_Flooring\\Opening_Framing.png";
                treeInfo.OpeningFraming.PreviewResourceImage = "LogOpeningFrame";
                treeInfo.LConnection.ResourceImage = $"pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{fT}_Flooring\\L_Connections.png";
                treeInfo.TConnection.ResourceImage = $"pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{fT}_Flooring\\T_Connections.png";
                treeInfo.FConnection.ResourceImage = $"pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{fT}_Flooring\\Free_End_Connection.png";
                treeInfo.VConnection.ResourceImage = $"pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{fT}_Flooring\\V_Connections.png";
                treeInfo.Ridge.ResourceImage = $"pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{fT}_Flooring\\Ridge.png";
                treeInfo.Nogging.PreviewResourceImage = "LogOpeningFrame";
                // Both nogging nodes reuse the flooring Common_Settings.png icon rather than a
                // nogging icon.
                treeInfo.Nogging.ResourceImage =
                    $"pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{fT}_Flooring\\Common_Settings.png";

                treeInfo.Nogging2.PreviewResourceImage = "LogOpeningFrame";
                treeInfo.Nogging2.ResourceImage =
                    $"pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{fT}_Flooring\\Common_Settings.png";

                treeInfo.VerticalNogging.PreviewResourceImage = "LogOpeningFrame";
                treeInfo.VerticalNogging.ResourceImage =
                    $"pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{fT}_Flooring\\FLFlooring.png";

                // Fixed English caption for the second nogging node on floor and roof siding
                // trees.
                treeInfo.Nogging2.DisplayName = "Flooring";

                treeInfo.Brace.ResourceImage = $"pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{fT}_Flooring\\Bracing.png";

                treeInfo.CommonSettings.PreviewResourceImage = "FlooringWallFrame";

                // Floor and roof siding trees show the wall, window and free end nodes, both
                // nogging variants and the vertical nogging, and hide doors and the L, T and V
                // connections.
                treeInfo.WallFraming.IsVisible = true;
                treeInfo.WindowFraming.IsVisible = true;
                treeInfo.DoorFraming.IsVisible = false;

                treeInfo.LConnection.IsVisible = false;
                treeInfo.FConnection.IsVisible = true;

                // Superseded by the same call after the if, which sets Ridge for both branches.
                treeInfo.Ridge.IsVisible = IsRidgeVisible(treeInfo.Ct);
                treeInfo.VConnection.IsVisible = false;
                treeInfo.TConnection.IsVisible = false;
                treeInfo.Nogging2.IsVisible = true;

                treeInfo.Brace.IsVisible = false;

                treeInfo.VerticalNogging.IsVisible = true;
                treeInfo.Nogging.IsVisible = IsHorizontalNoggingVisible(treeInfo.Ct);

                // These captions replace the siding captions set above for the vertical nogging
                // and first nogging nodes on floor and roof hosts.
                treeInfo.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("glocalCaptionLongitudinalFlooring", "");
                treeInfo.Nogging.DisplayName = FramingLocalizationUtils.GetString("glocalCaptionTransverseFlooring", "");

                // These three icons come from the {fT}Frame folders of the plain floor and roof
                // presets, not from the _Flooring folders.
                treeInfo.VerAdditionalElements.ResourceImage = $"pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{fT}Frame\\AddVer.png";
                treeInfo.HorAdditionalElements.ResourceImage = $"pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{fT}Frame\\AddHor.png";
                treeInfo.CutOpenings.ResourceImage = $"pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{fT}Frame\\CutOpenings.png";
            }
            else
            {
                // Wall siding keeps the log icons and visibility and only adjusts previews, the
                // vertical nogging icon and the connection nodes.
                treeInfo.VerticalNogging.PreviewResourceImage = "VerticalSidingOpeningFrame";
                // GetVerticalSidingInfo replaces this, so the wall vertical siding tree ends with
                // VerticalNoging.png.
                treeInfo.VerticalNogging.ResourceImage = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\Noging.png";

                treeInfo.Nogging2.PreviewResourceImage = "NoggingNotAlternating";
                treeInfo.Nogging2.ResourceImage = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";


                treeInfo.VerticalNogging.ResourceImage = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\VerticalNoging.png";

                // Same door preview the log preset ends with; the connection previews also repeat
                // the log values.
                treeInfo.DoorFraming.PreviewResourceImage = "LogWallFraming_Bottom_Plate_Cut";

                treeInfo.LConnection.PreviewResourceImage = "LogOpeningFrame";
                treeInfo.TConnection.PreviewResourceImage = "LogOpeningFrame";
                treeInfo.FConnection.PreviewResourceImage = "LogOpeningFrame";
                treeInfo.VConnection.PreviewResourceImage = "LogOpeningFrame";

                treeInfo.LConnection.IsVisible = true;
                treeInfo.FConnection.IsVisible = true;
                treeInfo.Ridge.IsVisible = IsRidgeVisible(treeInfo.Ct);
                treeInfo.TConnection.IsVisible = true;
            }

            // Applied to both branches after the host-specific settings, so these values win,
            // including over the Brace hide in the floor and roof branch: cut openings and both
            // additional element nodes are shown, Ridge and Brace follow IsConcreteVisible, and
            // the three detail and hole nodes are hidden.
            treeInfo.CutOpenings.IsVisible = true;
            treeInfo.Ridge.IsVisible = IsRidgeVisible(treeInfo.Ct);
            treeInfo.HorAdditionalElements.IsVisible = true;
            treeInfo.VerAdditionalElements.IsVisible = true;
            treeInfo.Brace.IsVisible = IsBraceVisible(treeInfo.Ct);


            treeInfo.DetailsOnStud.IsVisible = false;
            treeInfo.VertHolesElements.IsVisible = false;
            treeInfo.DetailsOnHorElements.IsVisible = false;
            return treeInfo;
        }



        #region Concrete

        /// <summary>
        /// Ignores its configuration argument; Ridge, Brace and horizontal nogging visibility all
        /// reduce to IsConcreteVisible, so passing a different Ct changes nothing.
        /// </summary>
        private static bool IsRidgeVisible(ConfigurationType ct)
        {
            return IsConcreteVisible() ;
        }

        private static bool IsBraceVisible(ConfigurationType ct)
        {
            return IsConcreteVisible() ;
        }

        private static bool IsHorizontalNoggingVisible(ConfigurationType ct)
        {
            return IsConcreteVisible();
        }

        /// <summary>
        /// True when the concrete tool is not active or when OPEN_ALL_TREE is set; false only for
        /// the concrete tool with OPEN_ALL_TREE off.
        /// </summary>
        public static bool IsConcreteVisible()
        {
            return !GLOBAL_STATE.IsConcreteTool() || GLOBAL_SETTINGS.OPEN_ALL_TREE;
        }


        #endregion

        #region Batten

        /// <summary>
        /// Batten preset built on the siding preset, so it inherits the siding visibility and, on
        /// floor and roof hosts, the flooring layout unless overridden here. Batten previews
        /// replace the siding ones for every host, floor and roof hosts then get {fT}_Batten icons,
        /// and wall hosts get horizontal nailer captions and icons.
        /// </summary>
        public static TreeNodesInfoVM GetBattenInfo(FrameHostType ft)
        {
            var treeInfo = GetSidingInfo(ft);

            // Batting selects the Batten prefix in GetPreviewImage.
            treeInfo.Ct = ConfigurationType.Batting;

            treeInfo.CommonSettings.PreviewResourceImage = "SidingWallFrame";
            // Both branches below assign Nogging.DisplayName again, so this caption does not
            // survive into the returned preset.
            treeInfo.Nogging.DisplayName = "Roofing";

            // These previews apply to every host; on floor and roof hosts the L, T and F
            // connection previews are replaced again with BattenFreeEnd.
            treeInfo.WindowFraming.PreviewResourceImage = "BattenOpeningFrame";
            treeInfo.DoorFraming.PreviewResourceImage = "BattenOpeningFrame";
            treeInfo.OpeningFraming.PreviewResourceImage = "BattenOpeningFrame";
            treeInfo.Nogging.PreviewResourceImage = "BattenOpeningFrame";
            treeInfo.Nogging2.PreviewResourceImage = "BattenOpeningFrame";
            treeInfo.VerticalNogging.PreviewResourceImage = "BattenOpeningFrame";
            treeInfo.LConnection.PreviewResourceImage = "BattenOpeningFrame";
            treeInfo.TConnection.PreviewResourceImage = "BattenOpeningFrame";
            treeInfo.FConnection.PreviewResourceImage = "BattenOpeningFrame";
            treeInfo.VConnection.PreviewResourceImage = "BattenOpeningFrame";

            if (ft != FrameHostType.WallFrame)
            {
                var fT = "Floor";
                if (ft == FrameHostType.RoofFrame)
                {
                    fT = "Roof";
                }

                treeInfo.CommonSettings.ResourceImage = $"pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{fT}_Batten\\Common_Settings.png";
                treeInfo.WallFraming.ResourceImage = $"pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{fT}_Batten\\Wall_Framing.png";
                treeInfo.WindowFraming.ResourceImage = $"pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{fT}_Batten\\Window_Framing.png";
                treeInfo.DoorFraming.ResourceImage = $"pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{fT}_Batten\\Door_Framing.png";
                treeInfo.OpeningFraming.ResourceImage = $"pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{fT}_Batten\\Opening_Framing.png";
                treeInfo.LConnection.ResourceImage = $"pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{fT}_Batten\\L_Connections.png";
                treeInfo.TConnection.ResourceImage = $"pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{fT}_Batten\\T_Connections.png";
                treeInfo.FConnection.ResourceImage = $"pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{fT}_Batten\\Free_End_Connection.png";
                treeInfo.VConnection.ResourceImage = $"pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{fT}_Batten\\V_Connections.png";
                treeInfo.Ridge.ResourceImage = $"pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{fT}_Batten\\Ridge.png";
                treeInfo.Nogging.ResourceImage = $"pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{fT}_Batten\\Noging.png";
                treeInfo.Nogging2.ResourceImage = $"pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{fT}_Batten\\Noging.png";
                // Vertical nogging uses the continuous nogging icon from the plain floor or roof
                // preset folder, not a _Batten folder.
                treeInfo.VerticalNogging.ResourceImage = $"pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{fT}Frame\\ContinuousNoging.png";
                treeInfo.Brace.ResourceImage = $"pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{fT}_Batten\\Bracing.png";

                // Floor and roof battens get their own common preview and a fixed English Batten
                // caption for the first nogging node.
                treeInfo.CommonSettings.PreviewResourceImage = "BattenWallFrame";
                treeInfo.Nogging.DisplayName = "Batten";

                treeInfo.LConnection.PreviewResourceImage = "BattenFreeEnd";
                treeInfo.TConnection.PreviewResourceImage = "BattenFreeEnd";
                treeInfo.FConnection.PreviewResourceImage = "BattenFreeEnd";

                // On top of the siding floor visibility, batten hides Nogging2, which the siding
                // floor branch had shown; the other assignments repeat siding values.
                treeInfo.WallFraming.IsVisible = true;

                treeInfo.LConnection.IsVisible = false;
                treeInfo.FConnection.IsVisible = true;

                treeInfo.Ridge.IsVisible = IsRidgeVisible(treeInfo.Ct);
                treeInfo.TConnection.IsVisible = false;
                treeInfo.Nogging2.IsVisible = false;

                treeInfo.VerticalNogging.IsVisible = true;
            }
            else
            {
                // Wall battens reuse the log secondary nogging icon and present both nogging nodes
                // as horizontal nailers.
                treeInfo.VerticalNogging.ResourceImage = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\SecondaryNoging.png";
                treeInfo.Nogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionHorizontalNailer", "");
                treeInfo.Nogging2.DisplayName = FramingLocalizationUtils.GetString("globalCaptionHorizontalNailer2", "");

                // Overwritten on the next line; the HorizontalNailer icon is the one that remains,
                // and CommonSettings shows the same image.
                treeInfo.Nogging.ResourceImage = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
                treeInfo.Nogging.ResourceImage = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\HorizontalNailer\\Noging.png";
                treeInfo.CommonSettings.ResourceImage = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\HorizontalNailer\\Noging.png";

                treeInfo.Nogging2.ResourceImage = "pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";

                treeInfo.CommonSettings.PreviewResourceImage = "HorizontalNailerWallFrame";

                treeInfo.LConnection.IsVisible = true;
                treeInfo.FConnection.IsVisible = true;
                treeInfo.Ridge.IsVisible = IsRidgeVisible(treeInfo.Ct);
            }

            // Runs for both hosts and replaces the siding captions, including the longitudinal
            // flooring caption on floor and roof.
            treeInfo.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVerticalNoggingTree", "");


            return treeInfo;
        }

        #endregion

        #endregion

        #region Set to TreeTabs

        /// <summary>
        /// Copies the configuration, host and every node reference onto the target; a null target
        /// is ignored. The nodes are shared afterwards, not cloned, so a later change to a node
        /// through either instance shows in both. The host-type constructor calls it with itself as
        /// the target.
        /// </summary>
        public void SetTo(TreeNodesInfoVM TreeInfo)
        {
            if (TreeInfo != null)
            {
                TreeInfo.Ct = this.Ct;
                TreeInfo.Ft = this.Ft;
                TreeInfo.CommonSettings = this.CommonSettings;
                TreeInfo.WallFraming = this.WallFraming;
                TreeInfo.WindowFraming = this.WindowFraming;
                TreeInfo.DoorFraming = this.DoorFraming;
                TreeInfo.OpeningFraming = this.OpeningFraming;
                TreeInfo.LConnection = this.LConnection;
                TreeInfo.TConnection = this.TConnection;
                TreeInfo.FConnection = this.FConnection;
                TreeInfo.VConnection = this.VConnection;

                TreeInfo.Ridge = this.Ridge;

                TreeInfo.Nogging = this.Nogging;
                TreeInfo.Nogging2 = this.Nogging2;
                TreeInfo.VerticalNogging = this.VerticalNogging;


                TreeInfo.Brace = this.Brace;

                TreeInfo.CutOpenings = this.CutOpenings;
                TreeInfo.HorAdditionalElements = this.HorAdditionalElements;
                TreeInfo.VerAdditionalElements = this.VerAdditionalElements;
                TreeInfo.VertHolesElements = this.VertHolesElements;
                TreeInfo.DetailsOnHorElements = this.DetailsOnHorElements;
                TreeInfo.DetailsOnStud = this.DetailsOnStud;
            }
        }

        /// <summary>
        /// Pushes each node's caption, icon and, unless the whole tree is forced open, visibility
        /// onto the live tab whose TAG matches a fixed string. Each lookup has its own try, so a
        /// failure on one tag does not skip the rest; a null collection makes every FirstOrDefault
        /// throw, so nothing changes.
        /// </summary>
        internal void SetTo(ObservableCollectionEx<NameIRuleParameterProviderExtended> TreeTabs)
        {
            try
            {
                try
                {
                    // Only the first tab with a given TAG is updated; duplicates keep their old
                    // values, and a missing tag passes null, which the per-node overload ignores.
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "CommonSettings"), CommonSettings);
                }
                catch
                {
                }

                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "WallFraming"), WallFraming);
                }
                catch
                {
                }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "WindowFraming"), WindowFraming);
                }
                catch
                {
                }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DoorFraming"), DoorFraming);
                }
                catch
                {
                }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "OpeningFraming"), OpeningFraming);
                }
                catch
                {
                }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "LConnection"), LConnection);
                }
                catch
                {
                }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "TConnection"), TConnection);
                }
                catch
                {
                }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "FConnection"), FConnection);
                }
                catch
                {
                }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VConnection"), VConnection);
                }
                catch
                {
                }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Ridge"), Ridge);
                }
                catch
                {
                }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Nogging"), Nogging);
                }
                catch
                {
                }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Nogging2"), Nogging2);
                }
                catch
                {
                }

                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerticalNogging"), VerticalNogging);
                }
                catch
                {
                }

                // The Bridging tags receive the same node data as Nogging and Nogging2, so a tree
                // using either tag set shows the nogging captions and icons.
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Bridging"), Nogging);
                }
                catch
                {
                }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Bridging2"), Nogging2);
                }
                catch
                {
                }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "CutOpenings"), CutOpenings);
                }
                catch
                {
                }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Brace"), Brace);
                }
                catch
                {
                }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "HorAdditionalElements"), HorAdditionalElements);
                }
                catch
                {
                }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerAdditionalElements"), VerAdditionalElements);
                }
                catch
                {
                }
                // The tab tag is VerHoleElements while the property is VertHolesElements; the
                // lookup uses the tag string.
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerHoleElements"), VertHolesElements);
                }
                catch
                {
                }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DetailsOnHorElements"), DetailsOnHorElements);
                }
                catch
                {
                }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DetailsOnStud"), DetailsOnStud);
                }
                catch
                {
                }
            }
            catch
            {
            }


        }

        /// <summary>
        /// Copies DisplayName and ResourceImage into the tab's Name and ImageResourceName. A null
        /// tab is skipped; a null node throws on the first read and is swallowed, leaving the tab
        /// unchanged.
        /// </summary>
        private void SetTo(NameIRuleParameterProviderExtended realNode, TreeNodeInfoVM nodeInfo)
        {
            try
            {
                if (realNode != null)
                {
                    realNode.Name = nodeInfo.DisplayName;
                    realNode.ImageResourceName = nodeInfo.ResourceImage;
                    // With OPEN_ALL_TREE set the tab's current visibility is kept; otherwise it
                    // takes the node's IsVisible.
                    if (!GLOBAL_SETTINGS.OPEN_ALL_TREE)
                    {
                        realNode.IsVisible = nodeInfo.IsVisible;
                    }
                }
            }
            catch 
            {
            }

        }

        #endregion

        /// <summary>
        /// Maps a tab tag and stud type to a preview image name by joining a configuration prefix
        /// with a fixed suffix. Window and opening tags share window names, doors have their own,
        /// and every other tag gets wall plate, stud or nogging names. Example: Ct Batting, tag
        /// DoorFraming and SillStud give BattenWindowFraming_Sill.
        /// </summary>
        public string GetPreviewImage(string tag, StudType studType)
        {
            var p = "";
            // Prefix by configuration: VerticalSiding, Log for both WoodLog and Siding, Batten,
            // Floor for wood on any non-wall host (so roofs also get Floor), and empty for wood
            // walls and every other configuration.
            switch (Ct)
            {
                case ConfigurationType.VerticalSiding:
                    p = "VerticalSiding";
                    break;
                case ConfigurationType.WoodLog:
                case ConfigurationType.Siding:
                    p = "Log";
                    break;
                case ConfigurationType.Batting:
                    p = "Batten";
                    break;
                case ConfigurationType.Wood:
                    if (Ft != FrameHostType.WallFrame)
                    {
                        p = "Floor";
                    }
                    break;
                default:
                    break;
            }
            try
            {
                switch (tag)
                {
                    case "OpeningFraming":
                    case "WindowFraming":
                        switch (studType)
                        {
                            case StudType.KingStud:
                                return $"{p}WindowFraming_King_Studs";
                            case StudType.TrimmerStud:
                                return $"{p}WindowFraming_Trimmer_Studs";
                            case StudType.SillStud:
                                return $"{p}WindowFraming_Sill";
                            case StudType.TopTrimmerStud:
                                return $"{p}WindowFraming_Top_Trimmer_Studs";
                            case StudType.BottomCripleStud:
                                return $"{p}WindowFraming_Bottom_Cripple_Studs";
                            case StudType.TopCrippleStud:
                                return $"{p}WindowFraming_Top_Cripple_Studs";
                            case StudType.BottomTrimmerStud:
                                return $"{p}WindowFraming_Bottom_Trimmer_Studs";
                            case StudType.HeaderStud:
                            case StudType.TopSupportHeaderStud:
                                return $"{p}WindowFraming_Header";
                            default:
                                break;
                        }
                        // Stud types without a window name, such as TopStud, fall back to the
                        // window node's preset preview, for OpeningFraming tags as well.
                        return WindowFraming.PreviewResourceImage;

                    case "DoorFraming":
                        switch (studType)
                        {
                            case StudType.KingStud:
                                return $"{p}DoorFraming_King_Studs";
                            // Door sills reuse the window sill image name.
                            case StudType.SillStud:
                                return $"{p}WindowFraming_Sill";
                            case StudType.TrimmerStud:
                                return $"{p}DoorFraming_Trimmer_Studs";
                            case StudType.TopTrimmerStud:
                                return $"{p}DoorFraming_Top_Trimmer_Studs";
                            case StudType.TopCrippleStud:
                                return $"{p}DoorFraming_Top_Cripple_Studs";
                            case StudType.HeaderStud:
                            case StudType.TopSupportHeaderStud:
                                return $"{p}DoorFraming_Header";
                            default:
                                break;
                        }
                        return DoorFraming.PreviewResourceImage;
                    // Any other tag, including null, lands here and is resolved by stud type
                    // alone, except for bottom plates and noggings, which also read the tag.
                    default:
                        switch (studType)
                        {
                            case StudType.TopStud:
                                return $"{p}WallFraming_Top_Plate";
                            case StudType.BottomStud:
                                // Bottom plates pick a variant from the tag itself:
                                // Bottom_Plate_Cut, Bottom_Plate__Not_Cut with its double
                                // underscore, or the plain bottom plate name for anything else.
                                switch (tag)
                                {
                                    case "Bottom_Plate_Cut":
                                        return $"{p}WallFraming_Bottom_Plate_Cut";
                                    case "Bottom_Plate__Not_Cut":
                                        return $"{p}WallFraming_Bottom_Plate__Not_Cut";
                                    default:
                                        return $"{p}WallFraming_Bottom_Plate";
                                }
                            case StudType.VerticalStud:
                                return $"{p}WallFraming_Vertical_Stud";
                            // Nogging previews are the prefix plus the tag: a Log prefix with tag
                            // Nogging gives LogNogging.
                            case StudType.NoggingStud:
                                return $"{p}{tag}";
                            // Free ends and every unlisted stud type get the prefixed OpeningFrame
                            // name, e.g. Batten gives BattenOpeningFrame.
                            case StudType.WallEndFEnd:
                            default:
                                return $"{p}OpeningFrame";
                        }
                }
            }
            catch
            {
                
            }
            // Every branch above returns, so this line is reached only when the try block throws.
            return OpeningFraming.PreviewResourceImage;
        }

        /// <summary>
        /// Relabels the rule parameter providers inside each tab, and the nested providers of
        /// double-tab opening providers, using GetTabName for the current configuration and the
        /// given material. Nogging providers get an index suffix appended. Failures are swallowed
        /// per tab and per nested block, so names already set stay in place and later tabs still
        /// run.
        /// </summary>
        public void SetTabNames(ObservableCollectionEx<NameIRuleParameterProviderExtended> treeTabs, StructuralMaterialType mt)
        {
            try
            {
                // A null collection leaves every name unchanged; null entries are skipped by the
                // RuleParamProvider check.
                if (treeTabs != null)
                {
                    foreach (var item in treeTabs)
                    {
                        try
                        {
                            if (item?.RuleParamProvider != null)
                            {
                                // Tabs for details, vertical holes, additional details and
                                // horizontal additional elements keep their provider names
                                // untouched.
                                if (item.TAG != "DetailsOnHorElements" && item.TAG != "VerHoleElements" && item.TAG != "DetailsOnStud" &&
                                    item.TAG != "AdditionalDetails" && item.TAG != "HorAdditionalElements")
                                {

                                    foreach (var item2 in item.RuleParamProvider)
                                    {
                                        // Providers tagged CustomDisplayName are skipped entirely,
                                        // including any nested providers they hold.
                                        if (item2.TAG != "CustomDisplayName")
                                        {
                                            // These three tags keep their own names but, unlike
                                            // CustomDisplayName, still have their nested providers
                                            // relabelled below when they are double-tab providers.
                                            if (item2.TAG != "CustomHeaderSill" &&
                                                item2.TAG != "JoinedOpeningBottomTrimmer" &&
                                                item2.TAG != "JoinedTrimmerCustomType")
                                            {
                                                // The instance Ct is passed, so the same provider
                                                // tag can get different names under different
                                                // configurations; the provider's GroupName is the
                                                // fallback.
                                                var tabName = GetTabName(Ct, item2.TAG, item2.GroupName, item2.StudsType, mt);
                                                // Nogging providers get a suffix after the base
                                                // name: NoggingInfoVM uses
                                                // GetRomanNumberFromIndexSkipFirst on its Index,
                                                // NoggingBlockVm its GetIndexString; all other
                                                // providers take the base name as is.
                                                if (item2 is NoggingInfoVM nvm)
                                                {
                                                    item2.DisplayName = tabName + NoggingInfoVM.GetRomanNumberFromIndexSkipFirst(nvm.Index);
                                                }
                                                else if (item2 is NoggingBlockVm nbvm)
                                                {
                                                    item2.DisplayName = tabName + nbvm.GetIndexString();
                                                }
                                                else
                                                {
                                                    item2.DisplayName = tabName;
                                                }
                                            }

                                            // Walks the rule parameters whose ValueObject is a
                                            // provider collection; parameters holding anything
                                            // else are skipped. The nested pass excludes only
                                            // CustomHeaderSill and CustomDisplayName, so nested
                                            // joined trimmer providers are relabelled too.
                                            if (item2 is DoubleTabOpeningRuleParameterProviderBase dt2)
                                            {
                                                try
                                                {
                                                    foreach (var itemGrp in dt2.RuleParameters)
                                                    {
                                                        if (itemGrp.ValueObject is ObservableCollectionEx<IRuleParameterExtendedProvider> providers)
                                                        {
                                                            foreach (var element in providers)
                                                            {
                                                                if (element != null && element.TAG != "CustomHeaderSill" && element.TAG != "CustomDisplayName")
                                                                {
                                                                    var tabName = GetTabName(Ct, element.TAG, element.GroupName, element.StudsType, mt);
                                                                    if (element is NoggingInfoVM nvm)
                                                                    {
                                                                        element.DisplayName = tabName + NoggingInfoVM.GetRomanNumberFromIndexSkipFirst(nvm.Index);
                                                                    }
                                                                    else if (element is NoggingBlockVm nbvm)
                                                                    {
                                                                        element.DisplayName = tabName + nbvm.GetIndexString();
                                                                    }
                                                                    else
                                                                    {
                                                                        element.DisplayName = tabName;
                                                                    }

                                                                }
                                                            }
                                                        }


                                                    }
                                                }
                                                catch
                                                {

                                                }


                                            }
                                        }
                                    }
                                }
                            }
                        }
                        catch
                        {

                        }
                    }
                }
            }
            catch
            {

            }


        }

        /// <summary>
        /// Asks StudTypeUtilities for a name when the stud type is set and returns it if it has any
        /// non-blank text. An INVALID stud type, a blank result or an exception all yield
        /// defaultValue, which SetTabNames passes as the provider's GroupName.
        /// </summary>
        private string GetTabName(ConfigurationType ct, string tabTag, string defaultValue, StudType st, StructuralMaterialType mt)
        {
            try
            {
                if (st != StudType.INVALID)
                {
                    var n = StudTypeUtilities.GetEnumName(st, ct, mt, tabTag);
                    if (!string.IsNullOrWhiteSpace(n))
                    {
                        return n;
                    }
                }
            }
            catch
            {

            }

            return defaultValue;
        }
    }
}
