// Small stand-in replacement for the ColorMine package's members that the app calls, written from its callers.
// Rgb: sRGB with channels in 0-255.
namespace ColorMine.ColorSpaces
{
    /// <summary>
    /// sRGB colour, each channel 0-255.
    /// </summary>
    public class Rgb : ColorSpace
    {
        public double R { get; set; }

        public double G { get; set; }

        public double B { get; set; }

        public override void Initialize(Rgb color)
        {
            R = color.R;
            G = color.G;
            B = color.B;
        }

        public override Rgb ToRgb()
        {
            return new Rgb { R = R, G = G, B = B };
        }
    }
}
