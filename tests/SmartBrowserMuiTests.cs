/*
 * Tests SmartBrowserMui lookups by string code. A known code returns the assembly's string and an
 * unknown code returns the given default. Passing arguments formats the looked-up string, and
 * SetControlsText replaces control texts that are string codes.
 */
using BrinoLix.SmartBrowser.Mui;
using System.Windows.Forms;
using Xunit;

namespace BrinoLix.Revit.FramingExtensions4D.Tests
{
    public class SmartBrowserMuiTests
    {
        private class WallPanel : Panel
        {
        }

        [Fact]
        public void GetStringReadsTheAssemblysStringsOrTheDefault()
        {
            Assert.Equal("BrinoLix", SmartBrowserMui.GetString("ApplicationData_ProductELSANO", "default"));
            Assert.Equal("default", SmartBrowserMui.GetString("missingCode", "default"));
        }

        [Fact]
        public void GetStringFormatsTheCallersStringWithTheArguments()
        {
            // The string for `lblWallCount` is `{0} walls in {1}`, so 3 and "Level 1" fill the two
            // placeholders.
            Assert.Equal("3 walls in Level 1", SmartBrowserMui.GetString("lblWallCount", new object[] { 3, "Level 1" }));
        }

        [Fact]
        public void SetControlsTextReplacesTheTextsThatNameAString()
        {
            var panel = new WallPanel();
            var group = new GroupBox();
            var label = new Label { Text = "lblWallCount" };
            var other = new Label { Text = "plain text" };
            group.Controls.Add(label);
            panel.Controls.Add(group);
            panel.Controls.Add(other);

            // The label is inside a GroupBox inside the panel, so this checks that nested controls
            // are reached. The other label's text is not a code, so it stays unchanged.
            SmartBrowserMui.SetControlsText(panel);

            Assert.Equal("{0} walls in {1}", label.Text);
            Assert.Equal("plain text", other.Text);
        }
    }
}
