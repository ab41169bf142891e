/*
 * Checks the configuration tab view models. Every tab subclass with a public parameterless
 * constructor is built by reflection, and the two nailing tabs that need arguments are added by
 * hand. The tests then check that hover commands swap the 2D and 3D preview images, that the image
 * folder follows the global host type and steel flag, and that the add/remove tab builder fills
 * tag, name and data. The class derives from GlobalStateTests, so the static host, steel, concrete
 * and open-all flags are reset before and after each test.
 */
using BrinoLix.CommonControls.UI.TreeConfiguration.Classes;
using BrinoLix.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
using BrinoLix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;
using BrinoLix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;
using BrinoLix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L;
using System;
using System.Linq;
using System.Reflection;
using Xunit;

namespace BrinoLix.Revit.FramingExtensions4D.Tests
{
    public class ConfigurationTabsTests : GlobalStateTests
    {
        /// <summary>
        /// Pack URI prefix of the tab image resources. The folder test prepends it to both the
        /// input folder and the expected path, so only the folder segment between them is compared.
        /// </summary>
        private const string Images = @"pack://application:,,,/BrinoLix.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\";

        [Fact]
        public void EachTabHasItsTagCaptionAndDefaultImages()
        {
            // GetTypes throws ReflectionTypeLoadException when some types cannot load. The
            // exception's Types array still holds the loaded ones, with null in place of each
            // failed type, which is why the filter below checks for null.
            Type[] types;
            try
            {
                types = typeof(MouseMoveChangeImageTabBase).Assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                types = e.Types;
            }
            // Activator can only build subclasses found with a public parameterless constructor.
            // The interior and exterior nailing tabs take constructor arguments, so they are built
            // explicitly and appended.
            var tabs = types
                .Where(type => type != null && type.IsSubclassOf(typeof(MouseMoveChangeImageTabBase)) && type.GetConstructor(Type.EmptyTypes) != null)
                .Select(type => (MouseMoveChangeImageTabBase)Activator.CreateInstance(type))
                .Concat(new MouseMoveChangeImageTabBase[]
                {
                    new InteriorSheatingNailingTab("globalCaptionInnerSheating", "", "missingCode", "Nailing"),
                    new ExteriorSheatingNailingTab("globalCaptionOuterSheating", "", "missingCode", "Nailing"),
                }).ToList();

            // The count pins the whole set of tabs. Adding or removing a tab class with a
            // parameterless constructor changes it, and this number must change with it.
            Assert.Equal(29, tabs.Count);
            foreach (MouseMoveChangeImageTabBase tab in tabs)
            {
                Assert.False(string.IsNullOrWhiteSpace(tab.TAG));
                // DisplayName must start with a capital letter followed by at least one letter,
                // space, comma or slash. A one-letter name, or one with digits, fails.
                Assert.Matches("^[A-Z][A-Za-z ,/]+$", tab.DisplayName);
                // Default images are base path plus base name plus a suffix. For base name Tab
                // under path P, the inner image is P + Tab_2D.png and the outer image is P +
                // Tab_3D.png.
                Assert.Equal(tab.BaseImagePath + tab.BaseImageName + "_2D.png", tab.TabInnerImage);
                Assert.Equal(tab.BaseImagePath + tab.BaseImageName + "_3D.png", tab.TabOutterImage);
            }
            // The value expected here is the one passed as the interior tab's last constructor
            // argument.
            Assert.Equal("Nailing", tabs.OfType<InteriorSheatingNailingTab>().Single().GroupBoxDisplayName);
        }

        [Fact]
        public void HoveringAGroupShowsItsImagesAndLeavingRestoresTheDefaults()
        {
            var tab = new LInnerCornerInnerTabProvider();
            string path = tab.BaseImagePath + tab.BaseImageName;

            // A caption with DisplayImage A changes only the inner image, to _2D_A.png. The
            // whitespace secondary image counts as not set, so the outer image stays at _3D.png.
            tab.MouseEnterCommand.Execute(new UiGroupCaption { DisplayImage = "A", DisplayImageSecondary = " " });
            Assert.Equal(path + "_2D_A.png", tab.TabInnerImage);
            Assert.Equal(path + "_3D.png", tab.TabOutterImage);

            // A caption with only a secondary image puts the inner image back to _2D.png and sets
            // the outer one to _3D_B.png. Each hover starts from the defaults instead of keeping
            // the previous one.
            tab.MouseEnterCommand.Execute(new UiGroupCaption { DisplayImageSecondary = "B" });
            Assert.Equal(path + "_2D.png", tab.TabInnerImage);
            Assert.Equal(path + "_3D_B.png", tab.TabOutterImage);

            // A parameter that is not a UiGroupCaption leaves the current images as they are.
            tab.MouseEnterCommand.Execute("not a caption");
            Assert.Equal(path + "_3D_B.png", tab.TabOutterImage);

            // MouseLeaveCommand accepts null and restores both default images.
            tab.MouseLeaveCommand.Execute(null);
            Assert.Equal(path + "_2D.png", tab.TabInnerImage);
            Assert.Equal(path + "_3D.png", tab.TabOutterImage);
        }

        /// <summary>
        /// Rows trace the folder rewrite. With a Wall host, Images becomes ImagesM only with steel.
        /// With Floor or Roof, it becomes ImagesFloorWood or ImagesFloorMetal by the steel flag. A
        /// leading segment such as NonSheathingParts is kept, so Images\Tabs\T\ with Roof and steel
        /// gives ImagesFloorMetal\Tabs\T\.
        /// </summary>
        [Theory]
        [InlineData(@"Images\Tabs\T\", GLOBAL_STATE.FrameHostType.Wall, false, @"Images\Tabs\T\")]
        [InlineData(@"Images\Tabs\T\", GLOBAL_STATE.FrameHostType.Wall, true, @"ImagesM\Tabs\T\")]
        [InlineData(@"Images\Tabs\T\", GLOBAL_STATE.FrameHostType.Floor, false, @"ImagesFloorWood\Tabs\T\")]
        [InlineData(@"Images\Tabs\T\", GLOBAL_STATE.FrameHostType.Roof, true, @"ImagesFloorMetal\Tabs\T\")]
        [InlineData(@"NonSheathingParts\Images\Tabs\", GLOBAL_STATE.FrameHostType.Wall, false, @"NonSheathingParts\Images\Tabs\")]
        [InlineData(@"NonSheathingParts\Images\Tabs\", GLOBAL_STATE.FrameHostType.Wall, true, @"NonSheathingParts\ImagesM\Tabs\")]
        [InlineData(@"NonSheathingParts\Images\Tabs\", GLOBAL_STATE.FrameHostType.Floor, false, @"NonSheathingParts\ImagesFloorWood\Tabs\")]
        [InlineData(@"NonSheathingParts\Images\Tabs\", GLOBAL_STATE.FrameHostType.Floor, true, @"NonSheathingParts\ImagesFloorMetal\Tabs\")]
        public void TheImageFolderFollowsHostAndMaterial(string folder, GLOBAL_STATE.FrameHostType host, bool steel, string expected)
        {
            // These are shared statics; the GlobalStateTests base resets them after the test so
            // later tests see a Wall host without steel.
            GLOBAL_STATE.FRAME_HOST_TYPE = host;
            GLOBAL_STATE.STEEL_TOOL = steel;
            var tab = new MouseMoveChangeImageTabBase { BaseImagePath = Images + folder, BaseImageName = "Tab" };

            // Both globals are set before the tab is built and before SetDefaultImages recomputes
            // TabInnerImage from BaseImagePath.
            tab.SetDefaultImages();

            Assert.Equal(Images + expected + "Tab_2D.png", tab.TabInnerImage);
        }

        [Fact]
        public void TheBuilderMakesAnAddRemoveTabWithoutTheOuterImage()
        {
            var data = new object();

            // Fluent chain started by InitNew and ended by Build; values that are not set keep the
            // builder's defaults.
            TreeViewTabProviderWithAddRemove tab = AddRemoveConfigurationTabBuilder.InitNew().SetTagName("Nailing").SetDisplayName("Nailing 2").SetDataContext(data).Build();

            Assert.Equal("Nailing", tab.TAG);
            Assert.Equal("Nailing 2", tab.DisplayName);
            Assert.Same(data, tab.Data);
            Assert.False(tab.TabOutterImageVisible);
            // With no SetTabInnerImage call, the inner image defaults to the CNC siding nailing
            // picture. An explicit null stays null instead of being replaced by that default.
            Assert.EndsWith(@"CNC\SidingNailing_Tab_2D.png", tab.TabInnerImage);
            Assert.Null(AddRemoveConfigurationTabBuilder.InitNew().SetTabInnerImage(null).Build().TabInnerImage);

            // A plain TreeWindowTab takes its TAG from the second constructor argument and starts
            // with no inner image.
            var plain = new TreeWindowTab("Common", "CommonTab");
            Assert.Equal("CommonTab", plain.TAG);
            Assert.Null(plain.TabInnerImage);
        }
    }
}
