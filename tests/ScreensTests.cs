/*
 * Checks that each dimensioning view model raises its Close event with the value passed to
 * CloseView, and that the WPF preloader's Load returns without an exception.
 */
using BrinoLix.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;
using BrinoLix.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;
using BrinoLix.Wpf.Preload;
using System.Collections.Generic;
using Xunit;

namespace BrinoLix.Revit.FramingExtensions4D.Tests
{
    public class ScreensTests
    {
        /// <summary>
        /// Each yielded array is one argument set for the theory, so every view model listed here
        /// runs the close test.
        /// </summary>
        public static IEnumerable<object[]> ViewModels()
        {
            yield return new object[] { new ConfigurationSelectionMainViewModel() };
            yield return new object[] { new ConfigurationSettingsMainViewModel() };
            yield return new object[] { new DimensionConfigurationMainViewModel() };
        }

        [Theory]
        [MemberData(nameof(ViewModels))]
        public void CloseViewAsksTheDialogToCloseWithTheResult(ViewModelBaseForDetails viewModel)
        {
            var results = new List<bool>();
            // Results are collected in call order, so the two calls must raise two events: true,
            // then false.
            viewModel.Close += results.Add;

            viewModel.CloseView(true);
            viewModel.CloseView(false);

            Assert.Equal(new[] { true, false }, results);
        }

        [Fact]
        public void PreloaderLoadsUnderMono()
        {
            // There is no assertion; the test passes as long as Load does not throw.
            Preloader.Load();
        }
    }
}
