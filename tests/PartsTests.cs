/*
 * Checks assorted shared parts: the theme resource registry, a comparer that treats a line and its
 * reverse as one line, the text form of radiator symbol info, and the placement data held by
 * SelectedElementsInfo.
 */
using Autodesk.Revit.DB;
using BrinoLix.Geometry;
using BrinoLix.Revit.Extentions.Calculate.Heating;
using BrinoLix.Revit.Extentions.Forms;
using BrinoLix.Wpf.Styles;
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace BrinoLix.Revit.FramingExtensions4D.Tests
{
    public class PartsTests
    {
        [Fact]
        public void ThemeResourcesHoldTheCommonSetAndOnePerThemeType()
        {
            var resources = new AvailableThemeResources();

            Assert.IsType<CommonTheme>(resources.CommonResources);
            // There is one theme entry per ThemeType value, so a new enum member needs a matching
            // theme.
            Assert.Equal(Enum.GetValues(typeof(ThemeType)).Length, resources.ThemesResources.Count);
            Assert.IsType<LightTheme>(resources.ThemesResources[ThemeType.Light]);
            Assert.IsType<DarkTheme>(resources.ThemesResources[ThemeType.Dark]);
        }

        [Fact]
        public void LinesWithTheSameEndPointsInEitherDirectionAreOneLine()
        {
            Line line = Line.CreateBound(new XYZ(0, 0, 0), new XYZ(1, 2, 0));
            Line reversed = Line.CreateBound(new XYZ(1, 2, 0), new XYZ(0, 0, 0));
            Line other = Line.CreateBound(new XYZ(0, 0, 0), new XYZ(1, 2, 1));
            var comparer = new LineComparer();

            // Equality ignores direction but compares both end points, so a z difference at one
            // end makes the lines differ.
            Assert.True(comparer.Equals(line, reversed));
            Assert.False(comparer.Equals(line, other));
            // The comparer's hash must agree with Equals, otherwise the set would keep both a line
            // and its reverse. Here three lines give two entries.
            Assert.Equal(2, new HashSet<Line>(new[] { line, reversed, other }, comparer).Count);
            // Distinct keeps the first of equal items, so the reversed line is dropped and the
            // result is line, then other.
            Assert.Equal(new[] { line, other }, new[] { line, reversed, other }.Distinct(comparer));
        }

        [Fact]
        public void RadiatorSymbolInfoNamesItsSymbolPowerAndLength()
        {
            var info = new RadiatorSymbolInfo(new FamilySymbol(new ElementId(7)), 1500, 2);

            // The text lists the symbol's element id, power and length as key=value pairs
            // separated by semicolons.
            Assert.Equal("symbolId=7;Power=1500;Length=2", info.ToString());
        }

        [Fact]
        public void SelectedElementsInfoKeepsThePlacementItIsGiven()
        {
            var host = new Element(new ElementId(1));
            var point = new XYZ(1, 2, 3);

            var placed = new SelectedElementsInfo(new ElementId(2), point, host);
            // The short constructor leaves FacingOrientation null and Rotation at zero. The long
            // one takes facing orientation, rotation and hand orientation, in that order.
            var oriented = new SelectedElementsInfo(new ElementId(3), point, host, new XYZ(0, 1, 0), 0.5, new XYZ(1, 0, 0));

            Assert.Same(host, placed.Host);
            Assert.Null(placed.FacingOrientation);
            Assert.Equal(0.0, placed.Rotation);
            Assert.Equal(1.0, oriented.FacingOrientation.Y);
            Assert.Equal(0.5, oriented.Rotation);
            Assert.Equal(1.0, oriented.HandOrientation.X);
        }
    }
}
