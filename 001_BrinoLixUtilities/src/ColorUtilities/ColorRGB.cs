/*
 * Holds an RGBA color as four byte channels that convert implicitly to System.Drawing.Color and
 * explicitly from it. A color can also be built from hue, saturation and lightness given as
 * fractions from 0 to 1. The H, S and L properties read those values back through
 * System.Drawing.Color, with hue scaled so it matches the range FromHSL expects.
 */
using System;

namespace BrinoLix.Utilities.ColorUtilities
{
    public class ColorRGB
    {
        public byte R;
        public byte G;
        public byte B;
        public byte A;

        /// <summary>
        /// The default is opaque white.
        /// </summary>
        public ColorRGB()
        {
            R = 255;
            G = 255;
            B = 255;
            A = 255;
        }

        public ColorRGB(System.Drawing.Color value)
        {
            this.R = value.R;
            this.G = value.G;
            this.B = value.B;
            this.A = value.A;
        }

        public static implicit operator System.Drawing.Color(ColorRGB rgb)
        {
            System.Drawing.Color c = System.Drawing.Color.FromArgb(rgb.A, rgb.R, rgb.G, rgb.B);
            return c;
        }

        // Conversions
        public static explicit operator ColorRGB(System.Drawing.Color c)
        {
            return new ColorRGB(c);
        }

        public static ColorRGB FromHSL(double H, double S, double L)
        {
            return FromHSLA(H, S, L, 1.0);
        }

        /// <summary>
        /// maxValue and minValue are the largest and smallest channel, and the hue's sector picks
        /// which channel is max, min, rising or falling. Example: H 0, S 1, L 0.5 gives maxValue 1,
        /// minValue 0 and sector 0, so R 1, G 0, B 0, which is opaque red 255, 0, 0.
        /// </summary>
        public static ColorRGB FromHSLA(double H, double S, double L, double A)
        {
            // Only alpha above 1 is clamped; any channel or alpha that ends up outside 0 to 1
            // makes Convert.ToByte throw OverflowException.
            if (A > 1.0)
            {
                A = 1.0;
            }

            double R = L;
            double G = L;
            double B = L;

            double maxValue;

            if (L <= 0.5)
            {
                maxValue = L * (1.0 + S);
            }
            else
            {
                maxValue = L + S - (L * S);
            }

            // For L of 0 maxValue is 0, so black skips the hue step; with S 0 the min and max both
            // equal L and the result is gray.
            if (maxValue > 0.0)
            {
                var minValue = L + L - maxValue;
                // H of 1.0 is the same hue as 0, so it wraps to sector 0.
                var hueSixth = (H % 1.0) * 6.0;
                var sector = (int)hueSixth;
                // maxValue times ratio equals maxValue minus minValue, so delta runs from 0 to
                // that span across one sector. With H 0.5 the sector is 3 and fraction 0, giving R
                // min, G max and B max: cyan for S 1, L 0.5.
                var ratio = (maxValue - minValue) / maxValue;
                var fraction = (hueSixth - sector);
                var delta = (maxValue * ratio) * fraction;
                var rising = minValue + delta;
                var falling = maxValue - delta;
                if (sector == 0)
                {
                    R = maxValue;
                    G = rising;
                    B = minValue;
                }
                else if (sector == 1)
                {
                    R = falling;
                    G = maxValue;
                    B = minValue;
                }
                else if (sector == 2)
                {
                    R = minValue;
                    G = maxValue;
                    B = rising;
                }
                else if (sector == 3)
                {
                    R = minValue;
                    G = falling;
                    B = maxValue;
                }
                else if (sector == 4)
                {
                    R = rising;
                    G = minValue;
                    B = maxValue;
                }
                else if (sector == 5)
                {
                    R = maxValue;
                    G = minValue;
                    B = falling;
                }
            }

            // Convert.ToByte rounds to the nearest integer with ties to even, so L 0.5 with S 0
            // gives 127.5, stored as 128.
            return new ColorRGB
            {
                R = Convert.ToByte(R * 255.0),
                G = Convert.ToByte(G * 255.0),
                B = Convert.ToByte(B * 255.0),
                A = Convert.ToByte(A * 255.0),
            };
        }




        /// <summary>
        /// GetHue returns degrees from 0 to 360, so dividing by 360 gives the same 0 to 1 fraction
        /// that FromHSL takes.
        /// </summary>
        public float H 
        {
            get
            {
                return ((System.Drawing.Color)this).GetHue() / 360f;
            }
        }

        /// <summary>
        /// System.Drawing's saturation and brightness are HSL values from 0 to 1, so S and L can be
        /// passed back to FromHSL unchanged.
        /// </summary>
        public float S
        {
            get
            {
                return ((System.Drawing.Color)this).GetSaturation();
            }
        }

        public float L
        {
            get
            {
                return ((System.Drawing.Color)this).GetBrightness();
            }
        }
    }
}
