// Plain stand-in for Android.Util, Android.Net.Uri and small Java.Lang interfaces.
using System;

namespace Android.Util
{
    public interface IAttributeSet { string GetAttributeValue(string ns, string name); int AttributeCount { get; } }
    public enum ComplexUnitType { Px = 0, Dip = 1, Sp = 2, Pt = 3, In = 4, Mm = 5 }

    public class DisplayMetrics : Java.Lang.Object
    {
        public int WidthPixels { get; set; } = AndroidHost.Device.WidthPixels;
        public int HeightPixels { get; set; } = AndroidHost.Device.HeightPixels;
        public float Density { get; set; } = AndroidHost.Device.Density;
        public float ScaledDensity { get; set; } = AndroidHost.Device.Density;
        public int DensityDpi { get; set; } = (int)(160 * AndroidHost.Device.Density);
        public float Xdpi { get; set; } = 480;
        public float Ydpi { get; set; } = 480;
    }

    public static class TypedValue
    {
        public static float ApplyDimension(ComplexUnitType unit, float value, DisplayMetrics m) => unit switch
        {
            ComplexUnitType.Px => value,
            ComplexUnitType.Dip => value * m.Density,
            ComplexUnitType.Sp => value * m.ScaledDensity,
            ComplexUnitType.Pt => value * m.Xdpi / 72f,
            ComplexUnitType.In => value * m.Xdpi,
            _ => value * m.Xdpi / 25.4f
        };
    }

    public static class Log
    {
        public static int Debug(string tag, string msg) => 0;
        public static int Info(string tag, string msg) => 0;
        public static int Error(string tag, string msg) => 0;
        public static int Warn(string tag, string msg) => 0;
    }
}

namespace Android.Net
{
    public class Uri : Java.Lang.Object
    {
        readonly string value;
        Uri(string s) { value = s; }
        public static Uri Parse(string s) => new Uri(s);
        public static Uri FromParts(string scheme, string ssp, string fragment) => new Uri(scheme + ":" + ssp);
        public string Scheme => value.Contains(':') ? value.Substring(0, value.IndexOf(':')) : null;
        public override string ToString() => value;
    }
}

namespace Java.Lang
{
    public interface ICharSequence { }
}
