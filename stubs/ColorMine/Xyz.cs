// Small stand-in replacement for the ColorMine package's members that the app calls, written from its callers.
// Xyz: CIE XYZ (0-100 scale) from sRGB with companding, D65 white reference.
using System;

namespace ColorMine.ColorSpaces
{
    /// <summary>
    /// CIE 1931 XYZ colour, scaled so that the D65 white has Y = 100.
    /// </summary>
    public class Xyz : ColorSpace
    {
        /// <summary>D65 reference white (2 degree observer).</summary>
        public static readonly double WhiteX = 95.047;
        public static readonly double WhiteY = 100.000;
        public static readonly double WhiteZ = 108.883;

        public double X { get; set; }

        public double Y { get; set; }

        public double Z { get; set; }

        public override void Initialize(Rgb color)
        {
            double r = ToLinear(color.R / 255.0) * 100.0;
            double g = ToLinear(color.G / 255.0) * 100.0;
            double b = ToLinear(color.B / 255.0) * 100.0;

            X = r * 0.4124564 + g * 0.3575761 + b * 0.1804375;
            Y = r * 0.2126729 + g * 0.7151522 + b * 0.0721750;
            Z = r * 0.0193339 + g * 0.1191920 + b * 0.9503041;
        }

        public override Rgb ToRgb()
        {
            double x = X / 100.0;
            double y = Y / 100.0;
            double z = Z / 100.0;

            double r = x * 3.2404542 + y * -1.5371385 + z * -0.4985314;
            double g = x * -0.9692660 + y * 1.8760108 + z * 0.0415560;
            double b = x * 0.0556434 + y * -0.2040259 + z * 1.0572252;

            return new Rgb
            {
                R = Clamp(FromLinear(r)) * 255.0,
                G = Clamp(FromLinear(g)) * 255.0,
                B = Clamp(FromLinear(b)) * 255.0
            };
        }

        private static double ToLinear(double c)
        {
            return c <= 0.04045 ? c / 12.92 : Math.Pow((c + 0.055) / 1.055, 2.4);
        }

        private static double FromLinear(double c)
        {
            return c <= 0.0031308 ? c * 12.92 : 1.055 * Math.Pow(c, 1.0 / 2.4) - 0.055;
        }

        private static double Clamp(double c)
        {
            return c < 0.0 ? 0.0 : (c > 1.0 ? 1.0 : c);
        }
    }
}
