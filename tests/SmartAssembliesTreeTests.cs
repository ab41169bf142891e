/*
 * Tests that the smart assemblies tree window view model builds its nodes and tabs from a settings
 * view model, and that it changes tab images whenever those settings change. The constructor
 * builds the window from the `_settings` field, so the tests reach the window only by changing
 * settings. xUnit creates a new class instance for each test, so each test starts from default
 * settings. `Image` finds a tab by its TAG and returns just the file name of that tab's image.
 */
using BrinoLix.CommonControls.UI.TreeConfiguration.Classes;
using BrinoLix.Revit.FramingDimensioning.BusinessLogic.Model.Enumerations;
using BrinoLix.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure;
using BrinoLix.Revit.FramingExtensions4D.Forms;
using BrinoLix.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;
using BrinoLix.Revit.FramingExtensions4D.Forms.SmartAssemblies.Priority;
using System.Linq;
using Xunit;

namespace BrinoLix.Revit.FramingExtensions4D.Tests
{
    public class SmartAssembliesTreeTests
    {
        private readonly SmartAssembliesSettingsVM _settings = new SmartAssembliesSettingsVM();
        /// <summary>
        /// Built from `_settings` in the constructor, so changes a test makes to `_settings` show
        /// up in this window's tabs.
        /// </summary>
        private readonly SmartAssembliesTreeWindowVM _window;

        public SmartAssembliesTreeTests()
        {
            _window = new SmartAssembliesTreeWindowVM(_settings);
        }

        private string Image(string tag)
        {
            // SelectMany flattens the tabs of every node. First throws, and so fails the test, if
            // no tab has the requested TAG.
            TreeViewTabProviderBase tab = _window.TreeNodes.SelectMany(node => node.TabsProvider).Cast<TreeViewTabProviderBase>().First(t => t.TAG == tag);
            // The DimensioningPriority tab is checked on its outer image and every other tab on
            // its inner image. Splitting on backslashes keeps only the file name, so a path ending
            // in `\DimensioningRules.png` yields `DimensioningRules.png`.
            return tag == "DimensioningPriority" ? tab.TabOutterImage.Split('\\').Last() : tab.TabInnerImage.Split('\\').Last();
        }

        [Fact]
        public void TheTreeHasFourNodesWithTheirTabsAndDefaultImages()
        {
            // Two nodes share the DimPriority TAG, which is why `Image` matches on tab TAGs
            // instead of node TAGs.
            Assert.Equal(new[] { "MainElementGeometry", "SmartDimensions", "DimPriority", "DimPriority" }, _window.TreeNodes.Select(node => node.TAG));
            // Tab counts per node, in the same order as the TAGs above.
            Assert.Equal(new[] { 6, 1, 1, 1 }, _window.TreeNodes.Select(node => node.TabsProvider.Count));
            Assert.Equal("Smart Dimensions", ((TreeViewTabProviderBase)_window.TreeNodes[1].TabsProvider[0]).DisplayName);

            Assert.Equal("CommonDimensioningFSB.png", Image("CommonDimensioningInView"));
            Assert.Equal("DimensioningRules.png", Image("DimensioningRules"));
            Assert.Equal("OpeningsDC.png", Image("Openings"));
            Assert.Equal("DimensionPrioritySide.png", Image("DimensioningPriority"));
            Assert.Equal("NotePositioning.png", Image("NotesPositioning"));
        }

        [Fact]
        public void EachSettingsChangeRefreshesTheTabImages()
        {
            // Setting the tooltip rule switches the rules tab to its `TL` image.
            _settings.PositioningRule = DimensionPositioningRules.tooltip;
            Assert.Equal("DimensioningRulesTL.png", Image("DimensioningRules"));

            _settings.PositioningRule = DimensionPositioningRules.on_surface;
            _settings.JoinNonStandartCuts = true;
            Assert.Equal("NonStandartCutsNSJ.png", Image("NonStandartCuts"));

            // Each join flag changes the StandartCuts image on its own: `NSJ` after the first
            // flag, then `NSJALL` once the combined join is also set.
            _settings.JoinStandartCuts = true;
            Assert.Equal("StandartCutsNSJ.png", Image("StandartCuts"));
            _settings.JoinStandartAndNonStandartCuts = true;
            Assert.Equal("StandartCutsNSJALL.png", Image("StandartCuts"));

            _settings.JoinOpeningsInOneLine = true;
            // Both opening settings are set before the single assert that follows.
            _settings.CutIsOpeningIfBiggerThen = 5;
            Assert.Equal("OpeningsNSJDO.png", Image("Openings"));

            _settings.MainElementSplitOnEquality.SplitDimensionsOnEquality = true;
            Assert.Equal("JointDimensionsJ.png", Image("MESlitOnEquality"));

            _settings.DimesnionPrioritys.Priority.First(p => p.Item == DimensionableItemType.heel_heel).IsSelected = true;
            Assert.Equal("DimensionPrioritySideHH.png", Image("DimensioningPriority"));

            NotePositioningSettings notes = _settings.DimesnionPrioritys.NotePositioningSettings;
            notes.NoteUnderlineTop = true;
            notes.JoinDimensionCorners = true;
            Assert.Equal("NotePositioningC.png", Image("NotesPositioning"));
            // Underlines plus the left and top flags extend the image name from `C` to `TLC`.
            notes.PutNoteUnderlines = true;
            notes.NoteUnderlineLeft = true;
            Assert.Equal("NotePositioningTLC.png", Image("NotesPositioning"));

            // Clearing this selection changes the image name from `CommonDimensioningFSB.png` to
            // `CommonDimensioningFB.png`.
            _settings.MainElementPriorities.Priorities.First(p => p.Item == MainElementFace.Side).IsSelected = false;
            Assert.Equal("CommonDimensioningFB.png", Image("CommonDimensioningInView"));
        }
    }
}
