/*
 * Checks TreeNodesInfoVM, which builds the part configuration tree nodes (names, icons, preview
 * image keys and visibility) from frame host type, material and configuration type, and copies
 * them onto tab providers matched by tag. The GlobalStateTests base declared here resets the
 * static host type, steel and concrete flags and the open-all-tree setting. xUnit creates and
 * disposes one instance per test, and the base runs the reset both on construction and in Dispose,
 * so each test starts from a Wall host with every flag off.
 */
using Autodesk.Revit.DB.Structure;
using BrinoLix.Revit.FramingExtensions4D.Classes.DataClasses;
using BrinoLix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;
using BrinoLix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings;
using BrinoLix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings;
using BrinoLix.Revit.FramingExtensions4D.Forms;
using BrinoLix.Revit.FramingExtensions4D.Forms.RP;
using BrinoLix.Wpf.Extensions.ObservableCollections;
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace BrinoLix.Revit.FramingExtensions4D.Tests
{
    /// <summary>
    /// Resets the running tool's state around each test.
    /// </summary>
    public class GlobalStateTests : IDisposable
    {
        /// <summary>
        /// Pack URI prefix of the tree node icons; derived tests build expected ResourceImage
        /// values from it.
        /// </summary>
        protected const string Tree = @"pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\";

        /// <summary>
        /// Calling Dispose here resets the globals before the test too, so values left by a test
        /// class without this base cannot leak in.
        /// </summary>
        public GlobalStateTests()
        {
            Dispose();
        }

        public void Dispose()
        {
            GLOBAL_STATE.FRAME_HOST_TYPE = GLOBAL_STATE.FrameHostType.Wall;
            GLOBAL_STATE.STEEL_TOOL = false;
            GLOBAL_STATE.CONCRETE_TOOL = false;
            GLOBAL_SETTINGS.OPEN_ALL_TREE = false;
        }
    }

    public class PartConfigurationTreeTests : GlobalStateTests
    {
        /// <summary>
        /// Rows show how nodes vary. Steel walls get the Bridging icon and preview. Floor and roof
        /// hosts take icons from their own subfolders, with their own preview keys. A steel floor
        /// keeps the floor icon but previews Bridging. The L connection is visible only for walls.
        /// </summary>
        [Theory]
        [InlineData(FrameHostType.WallFrame, StructuralMaterialType.Wood, "Wall Framing", "Noging.png", "Nogging", true)]
        [InlineData(FrameHostType.WallFrame, StructuralMaterialType.Steel, "Wall Framing", "Bridging.png", "Bridging", true)]
        [InlineData(FrameHostType.FloorFrame, StructuralMaterialType.Wood, "Floor Framing", @"FloorFrame\Noging.png", "FloorNogging", false)]
        [InlineData(FrameHostType.FloorFrame, StructuralMaterialType.Steel, "Floor Framing", @"FloorFrame\Noging.png", "Bridging", false)]
        [InlineData(FrameHostType.RoofFrame, StructuralMaterialType.Wood, "Roof Framing", @"RoofFrame\Noging.png", "RoofNogging", false)]
        public void TheTreeFollowsTheHostAndTheMaterial(FrameHostType host, StructuralMaterialType material, string framing, string noggingIcon, string noggingPreview, bool connectionsVisible)
        {
            // The global host type is set to match the constructor argument. The enum cast
            // converts by underlying number, so both enums must number their hosts alike.
            GLOBAL_STATE.FRAME_HOST_TYPE = (GLOBAL_STATE.FrameHostType)host;

            var tree = new TreeNodesInfoVM(host, material);

            Assert.Equal(host, tree.Ft);
            Assert.Equal(framing, tree.WallFraming.DisplayName);
            Assert.Equal(Tree + noggingIcon, tree.Nogging.ResourceImage);
            Assert.Equal(noggingPreview, tree.Nogging.PreviewResourceImage);
            // Nogging2 previews Bridging in every row, whatever the host and material.
            Assert.Equal("Bridging", tree.Nogging2.PreviewResourceImage);
            Assert.Equal(connectionsVisible, tree.LConnection.IsVisible);
            Assert.Equal("Common Settings", tree.CommonSettings.DisplayName);
        }

        [Fact]
        public void LogSidingBattenAndNailerTreesBuildOnEachOther()
        {
            // The log tree switches the configuration to WoodLog, relabels the nogging node, hides
            // the brace and uses Log-prefixed preview keys.
            TreeNodesInfoVM log = TreeNodesInfoVM.GetLogInfo(FrameHostType.WallFrame);
            Assert.Equal(ConfigurationType.WoodLog, log.Ct);
            Assert.Equal("Wood Log", log.Nogging.DisplayName);
            Assert.False(log.Brace.IsVisible);
            Assert.Equal("LogWallFraming_Bottom_Plate_Cut", log.DoorFraming.PreviewResourceImage);

            // Siding trees relabel the nogging node by host: Siding for walls and Transverse
            // Flooring for roofs. Roof icons come from the Roof_Flooring and RoofFrame folders.
            TreeNodesInfoVM wallSiding = TreeNodesInfoVM.GetSidingInfo(FrameHostType.WallFrame);
            Assert.Equal("Siding", wallSiding.Nogging.DisplayName);
            Assert.True(wallSiding.CutOpenings.IsVisible);
            TreeNodesInfoVM roofSiding = TreeNodesInfoVM.GetSidingInfo(FrameHostType.RoofFrame);
            Assert.Equal("Transverse Flooring", roofSiding.Nogging.DisplayName);
            Assert.Equal(Tree + @"Roof_Flooring\FLFlooring.png", roofSiding.VerticalNogging.ResourceImage);
            Assert.Equal(Tree + @"RoofFrame\AddVer.png", roofSiding.VerAdditionalElements.ResourceImage);

            TreeNodesInfoVM verticalSiding = TreeNodesInfoVM.GetVerticalSidingInfo(FrameHostType.WallFrame);
            Assert.Equal(ConfigurationType.VerticalSiding, verticalSiding.Ct);
            Assert.Equal(Tree + @"VerticalSiding\VerticalNoging.png", verticalSiding.CommonSettings.ResourceImage);

            // Batten trees also differ by host. A floor batten hides the second nogging and
            // previews a free-end L connection. A wall batten names its nodes Horizontal Nailer
            // and Vertical Nogging.
            TreeNodesInfoVM floorBatten = TreeNodesInfoVM.GetBattenInfo(FrameHostType.FloorFrame);
            Assert.Equal("Batten", floorBatten.Nogging.DisplayName);
            Assert.False(floorBatten.Nogging2.IsVisible);
            Assert.Equal("BattenFreeEnd", floorBatten.LConnection.PreviewResourceImage);
            TreeNodesInfoVM wallBatten = TreeNodesInfoVM.GetBattenInfo(FrameHostType.WallFrame);
            Assert.Equal("Horizontal Nailer", wallBatten.Nogging.DisplayName);
            Assert.Equal("Vertical Nogging", wallBatten.VerticalNogging.DisplayName);

            // The nailer tree keeps the configuration type it is given and takes icons from the
            // Nail folder.
            TreeNodesInfoVM nailer = TreeNodesInfoVM.GetNailerInfo(FrameHostType.FloorFrame, ConfigurationType.Siding);
            Assert.Equal(ConfigurationType.Siding, nailer.Ct);
            Assert.True(nailer.TConnection.IsVisible);
            Assert.Equal(Tree + @"Nail\Bracing.png", nailer.Brace.ResourceImage);
        }

        /// <summary>
        /// Under the concrete tool these nodes are hidden unless OPEN_ALL_TREE is set; without the
        /// concrete tool they are visible.
        /// </summary>
        [Theory]
        [InlineData(false, false, true)]
        [InlineData(true, false, false)]
        [InlineData(true, true, true)]
        public void TheConcreteToolHidesNodesUnlessTheWholeTreeIsOpen(bool concrete, bool openAll, bool visible)
        {
            GLOBAL_STATE.CONCRETE_TOOL = concrete;
            GLOBAL_SETTINGS.OPEN_ALL_TREE = openAll;

            // IsConcreteVisible and the visibility of nodes in the nailer and siding trees must
            // agree for each combination.
            Assert.Equal(visible, TreeNodesInfoVM.IsConcreteVisible());
            Assert.Equal(visible, TreeNodesInfoVM.GetNailerInfo(FrameHostType.WallFrame, ConfigurationType.Wood).Nogging.IsVisible);
            Assert.Equal(visible, TreeNodesInfoVM.GetSidingInfo(FrameHostType.WallFrame).Brace.IsVisible);
        }

        /// <summary>
        /// Builds a tab provider with only a TAG and visibility, since SetTo finds its tab by TAG.
        /// </summary>
        private static NameIRuleParameterProviderExtended Tab(string tag, bool visible = true)
        {
            return new NameIRuleParameterProviderExtended { TAG = tag, IsVisible = visible };
        }

        [Fact]
        public void SetToCopiesEachNodeOntoTheTabWithItsTag()
        {
            var tree = new TreeNodesInfoVM(FrameHostType.WallFrame, StructuralMaterialType.Steel);
            // Hidden to check that SetTo carries a node's visibility onto its tab.
            tree.VertHolesElements.IsVisible = false;
            var tabs = new ObservableCollectionEx<NameIRuleParameterProviderExtended>
            {
                Tab("CommonSettings"), Tab("Bridging"), Tab("Bridging2"), Tab("VerHoleElements"), Tab("Other"),
            };

            // Each tab whose TAG matches a node gets that node's name, image and visibility. A tag
            // with no node, as Other here, keeps a null name.
            tree.SetTo(tabs);

            Assert.Equal("Common Settings", tabs[0].Name);
            Assert.Equal(tree.CommonSettings.ResourceImage, tabs[0].ImageResourceName);
            // On a steel wall, the Bridging tab gets the bridging icon but is named Nogging.
            Assert.Equal(Tree + "Bridging.png", tabs[1].ImageResourceName);
            Assert.Equal("Nogging", tabs[1].Name);
            Assert.Equal("Continuous Nogging", tabs[2].Name);
            Assert.Equal("Vertical Service Holes", tabs[3].Name);
            Assert.False(tabs[3].IsVisible);
            Assert.Null(tabs[4].Name);

            // With the whole tree open, SetTo leaves the tab of a hidden node visible instead of
            // copying false onto it.
            GLOBAL_SETTINGS.OPEN_ALL_TREE = true;
            tabs[3].IsVisible = true;
            tree.SetTo(tabs);
            Assert.True(tabs[3].IsVisible);
        }

        /// <summary>
        /// Rows trace how a key is composed: a configuration or host prefix (Floor, Batten, Log,
        /// VerticalSiding) before the tag, plus a stud suffix such as _King_Studs or _Sill. A floor
        /// DoorFraming sill maps to FloorWindowFraming_Sill. An unmapped tag falls back to
        /// LogWallFraming_Bottom_Plate for wood log and to OpeningFrame for wood. A wood
        /// DoorFraming crippled stud gives the bare tag, and a vertical stud under WindowFraming
        /// gives a full icon path.
        /// </summary>
        [Theory]
        [InlineData(ConfigurationType.Wood, FrameHostType.WallFrame, "WindowFraming", StudType.KingStud, "WindowFraming_King_Studs")]
        [InlineData(ConfigurationType.Wood, FrameHostType.FloorFrame, "DoorFraming", StudType.SillStud, "FloorWindowFraming_Sill")]
        [InlineData(ConfigurationType.Batting, FrameHostType.WallFrame, "OpeningFraming", StudType.TopSupportHeaderStud, "BattenWindowFraming_Header")]
        [InlineData(ConfigurationType.Siding, FrameHostType.WallFrame, "Nogging", StudType.NoggingStud, "LogNogging")]
        [InlineData(ConfigurationType.VerticalSiding, FrameHostType.WallFrame, "Bottom_Plate_Cut", StudType.BottomStud, "VerticalSidingWallFraming_Bottom_Plate_Cut")]
        [InlineData(ConfigurationType.WoodLog, FrameHostType.WallFrame, "Other", StudType.BottomStud, "LogWallFraming_Bottom_Plate")]
        [InlineData(ConfigurationType.Wood, FrameHostType.WallFrame, "Other", StudType.WallEndFEnd, "OpeningFrame")]
        [InlineData(ConfigurationType.Wood, FrameHostType.WallFrame, "DoorFraming", StudType.BottomCripleStud, "DoorFraming")]
        [InlineData(ConfigurationType.Wood, FrameHostType.WallFrame, "WindowFraming", StudType.VerticalStud, Tree + "Window_Framing.png")]
        public void PreviewImageKeysFollowTypeHostTagAndStud(ConfigurationType type, FrameHostType host, string tag, StudType stud, string key)
        {
            // Only Ct and Ft are set; together with the tag and stud type they decide the key.
            var tree = new TreeNodesInfoVM { Ct = type, Ft = host };

            Assert.Equal(key, tree.GetPreviewImage(tag, stud));
        }

        [Fact]
        public void SetTabNamesRenamesTheEntriesOfEachTab()
        {
            // A zero-based Index is written as a Roman numeral of Index + 1 after the stud type
            // name: Index 1 gives Nogging Stud II, and Index 2 gives Header Stud III.
            var nogging = new NoggingInfoVM { StudsType = StudType.NoggingStud, Index = 1 };
            // A block uses its group name and Index + 1 in digits, so Block with Index 0 becomes
            // Block 1.
            var block = new NoggingBlockVm { GroupName = "Block", StudsType = StudType.INVALID, Index = 0 };
            // The CustomDisplayName tag keeps the name that was set by hand.
            var custom = new NoggingInfoVM { TAG = "CustomDisplayName", DisplayName = "Mine", StudsType = StudType.KingStud };
            var nested = new NoggingInfoVM { StudsType = StudType.HeaderStud, Index = 2 };
            // The CustomHeaderSill tab keeps its own name, but providers nested in its rule
            // parameter collections are still renamed.
            var header = new DoubleTabOpeningRuleParameterProviderBase { TAG = "CustomHeaderSill", DisplayName = "Header", StudsType = StudType.HeaderStud };
            header.RuleParameters.Add(new RuleParameterExtended { ValueObject = new ObservableCollectionEx<IRuleParameterExtendedProvider> { nested } });
            var skipped = new NoggingInfoVM { DisplayName = "Kept", StudsType = StudType.KingStud };
            var tabs = new ObservableCollectionEx<NameIRuleParameterProviderExtended>
            {
                new NameIRuleParameterProviderExtended { TAG = "Nogging", RuleParamProvider = new List<IRuleParameterExtendedProvider> { nogging, block, custom, header } },
                new NameIRuleParameterProviderExtended { TAG = "DetailsOnStud", RuleParamProvider = new List<IRuleParameterExtendedProvider> { skipped } },
                null,
            };

            new TreeNodesInfoVM().SetTabNames(tabs, StructuralMaterialType.Wood);

            Assert.Equal("Nogging Stud II", nogging.DisplayName);
            Assert.Equal("Block 1", block.DisplayName);
            Assert.Equal("Mine", custom.DisplayName);
            Assert.Equal("Header", header.DisplayName);
            Assert.Equal("Header Stud III", nested.DisplayName);
            Assert.Equal("Kept", skipped.DisplayName);
        }
    }
}
