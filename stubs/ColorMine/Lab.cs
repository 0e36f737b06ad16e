// Small stand-in replacement for the ColorMine package's members that the app calls, written from its callers.
// Lab: CIE L*a*b* computed from Xyz against the D65 white reference.
using System;

namespace ColorMine.ColorSpaces
{
    /// <summary>
    /// CIE L*a*b* colour (D65 white reference).
    /// </summary>
    public class Lab : ColorSpace
    {
        private const double Epsilon = 216.0 / 24389.0;
        private const double Kappa = 24389.0 / 27.0;

        public double L { get; set; }

        public double A { get; set; }

        public double B { get; set; }

        public override void Initialize(Rgb color)
        {
            Xyz xyz = new Xyz();
            xyz.Initialize(color);

            double fx = Pivot(xyz.X / Xyz.WhiteX);
            double fy = Pivot(xyz.Y / Xyz.WhiteY);
            double fz = Pivot(xyz.Z / Xyz.WhiteZ);

            L = Math.Max(0.0, 116.0 * fy - 16.0);
            A = 500.0 * (fx - fy);
            B = 200.0 * (fy - fz);
        }

        public override Rgb ToRgb()
        {
            double fy = (L + 16.0) / 116.0;
            double fx = A / 500.0 + fy;
            double fz = fy - B / 200.0;

            double fx3 = fx * fx * fx;
            double fz3 = fz * fz * fz;

            double xr = fx3 > Epsilon ? fx3 : (116.0 * fx - 16.0) / Kappa;
            double yr = L > Kappa * Epsilon ? fy * fy * fy : L / Kappa;
            double zr = fz3 > Epsilon ? fz3 : (116.0 * fz - 16.0) / Kappa;

            Xyz xyz = new Xyz { X = xr * Xyz.WhiteX, Y = yr * Xyz.WhiteY, Z = zr * Xyz.WhiteZ };
            return xyz.ToRgb();
        }

        private static double Pivot(double t)
        {
            return t > Epsilon ? Math.Cbrt(t) : (Kappa * t + 16.0) / 116.0;
        }
    }
}
