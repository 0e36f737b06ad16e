// Small stand-in replacement for the ColorMine package's members that the app calls, written from its callers.
// CieDe2000Comparison: the CIEDE2000 colour difference (Sharma, Wu, Dalal 2005), kL = kC = kH = 1.
using System;

namespace ColorMine.ColorSpaces.Comparisons
{
    /// <summary>
    /// CIEDE2000 colour difference, computed on CIE Lab.
    /// </summary>
    public class CieDe2000Comparison : IColorSpaceComparison
    {
        private const double Pow25To7 = 6103515625.0; // 25^7

        public double Compare(IColorSpace a, IColorSpace b)
        {
            Lab lab1 = a.To<Lab>();
            Lab lab2 = b.To<Lab>();

            double l1 = lab1.L;
            double a1 = lab1.A;
            double b1 = lab1.B;
            double l2 = lab2.L;
            double a2 = lab2.A;
            double b2 = lab2.B;

            // Adjusted a' from the mean chroma.
            double c1 = Math.Sqrt(a1 * a1 + b1 * b1);
            double c2 = Math.Sqrt(a2 * a2 + b2 * b2);
            double cMean = (c1 + c2) / 2.0;
            double cMean7 = Math.Pow(cMean, 7.0);
            double g = 0.5 * (1.0 - Math.Sqrt(cMean7 / (cMean7 + Pow25To7)));

            double a1p = (1.0 + g) * a1;
            double a2p = (1.0 + g) * a2;
            double c1p = Math.Sqrt(a1p * a1p + b1 * b1);
            double c2p = Math.Sqrt(a2p * a2p + b2 * b2);
            double h1p = HueDegrees(b1, a1p);
            double h2p = HueDegrees(b2, a2p);

            // Differences.
            double dLp = l2 - l1;
            double dCp = c2p - c1p;
            double dhp = 0.0;
            if (c1p * c2p != 0.0)
            {
                dhp = h2p - h1p;
                if (dhp > 180.0)
                {
                    dhp -= 360.0;
                }
                else if (dhp < -180.0)
                {
                    dhp += 360.0;
                }
            }
            double dHp = 2.0 * Math.Sqrt(c1p * c2p) * Math.Sin(ToRadians(dhp / 2.0));

            // Means.
            double lMeanP = (l1 + l2) / 2.0;
            double cMeanP = (c1p + c2p) / 2.0;
            double hMeanP = h1p + h2p;
            if (c1p * c2p != 0.0)
            {
                if (Math.Abs(h1p - h2p) <= 180.0)
                {
                    hMeanP = (h1p + h2p) / 2.0;
                }
                else if (h1p + h2p < 360.0)
                {
                    hMeanP = (h1p + h2p + 360.0) / 2.0;
                }
                else
                {
                    hMeanP = (h1p + h2p - 360.0) / 2.0;
                }
            }

            // Weighting functions.
            double t = 1.0
                - 0.17 * Math.Cos(ToRadians(hMeanP - 30.0))
                + 0.24 * Math.Cos(ToRadians(2.0 * hMeanP))
                + 0.32 * Math.Cos(ToRadians(3.0 * hMeanP + 6.0))
                - 0.20 * Math.Cos(ToRadians(4.0 * hMeanP - 63.0));

            double dTheta = 30.0 * Math.Exp(-Math.Pow((hMeanP - 275.0) / 25.0, 2.0));
            double cMeanP7 = Math.Pow(cMeanP, 7.0);
            double rC = 2.0 * Math.Sqrt(cMeanP7 / (cMeanP7 + Pow25To7));
            double lMinus50Sq = (lMeanP - 50.0) * (lMeanP - 50.0);
            double sL = 1.0 + 0.015 * lMinus50Sq / Math.Sqrt(20.0 + lMinus50Sq);
            double sC = 1.0 + 0.045 * cMeanP;
            double sH = 1.0 + 0.015 * cMeanP * t;
            double rT = -Math.Sin(ToRadians(2.0 * dTheta)) * rC;

            double termL = dLp / sL;
            double termC = dCp / sC;
            double termH = dHp / sH;

            return Math.Sqrt(termL * termL + termC * termC + termH * termH + rT * termC * termH);
        }

        private static double HueDegrees(double b, double aPrime)
        {
            if (b == 0.0 && aPrime == 0.0)
            {
                return 0.0;
            }
            double h = Math.Atan2(b, aPrime) * 180.0 / Math.PI;
            return h < 0.0 ? h + 360.0 : h;
        }

        private static double ToRadians(double degrees)
        {
            return degrees * Math.PI / 180.0;
        }
    }
}
