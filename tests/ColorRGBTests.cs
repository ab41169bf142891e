/*
 * Tests ColorRGB's conversion from hue, saturation and lightness to bytes, its alpha clamping, its
 * read-back of H, S and L, and its conversions to and from System.Drawing.Color.
 */
using BrinoLix.Utilities.ColorUtilities;
using System.Drawing;
using Xunit;

namespace BrinoLix.Revit.FramingExtensions4D.Tests
{
    public class ColorRGBTests
    {
        /// <summary>
        /// hueSixth / 6 puts each row a quarter into one of the six hue sectors. One channel is 255
        /// and one is 0, while the third is 0.25 × 255 ≈ 63.75 → 64 when rising or 0.75 × 255 ≈
        /// 191.25 → 191 when falling. A hue of 6.0 wraps to red.
        /// </summary>
        [Theory]
        [InlineData(0.25, 255, 64, 0)]
        [InlineData(1.25, 191, 255, 0)]
        [InlineData(2.25, 0, 255, 64)]
        [InlineData(3.25, 0, 191, 255)]
        [InlineData(4.25, 64, 0, 255)]
        [InlineData(5.25, 255, 0, 191)]
        [InlineData(6.0, 255, 0, 0)]
        public void EachHueSectorMixesItsChannels(double hueSixth, int r, int g, int b)
        {
            ColorRGB color = ColorRGB.FromHSL(hueSixth / 6.0, 1.0, 0.5);

            Assert.Equal(new[] { r, g, b, 255 }, new int[] { color.R, color.G, color.B, color.A });
        }

        [Fact]
        public void ZeroLightnessIsBlackAndAlphaIsClamped()
        {
            // Lightness 0 gives black whatever the hue and saturation. Alpha 2.0 clamps to 255,
            // and alpha 0.5 gives 127.5, which rounds to 128.
            ColorRGB color = ColorRGB.FromHSLA(0.3, 1.0, 0.0, 2.0);

            Assert.Equal(new[] { 0, 0, 0, 255 }, new int[] { color.R, color.G, color.B, color.A });
            Assert.Equal(128, ColorRGB.FromHSLA(0.3, 1.0, 0.5, 0.5).A);
        }

        [Fact]
        public void HueSaturationAndLightnessAreReadBack()
        {
            ColorRGB color = ColorRGB.FromHSL(0.5, 0.5, 0.4);

            // Compared to two decimal places, since the byte round-trip loses precision.
            Assert.Equal(0.5, color.H, 2);
            Assert.Equal(0.5, color.S, 2);
            Assert.Equal(0.4, color.L, 2);
        }

        [Fact]
        public void ConvertsToAndFromColor()
        {
            Color color = Color.FromArgb(10, 20, 30, 40);

            // An explicit cast in and an implicit one back, so ARGB 10, 20, 30, 40 survives and G
            // reads 30.
            ColorRGB rgb = (ColorRGB)color;
            Color back = rgb;

            Assert.Equal(color.ToArgb(), back.ToArgb());
            Assert.Equal(30, rgb.G);
        }
    }
}
