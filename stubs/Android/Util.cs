// Plain stand-in for Android.Util, Android.Net.Uri and small Java.Lang interfaces.
using System;

namespace Android.Util
{
    public interface IAttributeSet { }
    public enum ComplexUnitType { Px = 0, Dip = 1, Sp = 2, Pt = 3, In = 4 }

    public class DisplayMetrics : Java.Lang.Object
    {
        public int WidthPixels { get; set; } = AndroidHost.Device.WidthPixels;
        public int HeightPixels { get; set; } = AndroidHost.Device.HeightPixels;
        public float Density { get; set; } = AndroidHost.Device.Density;
        public float ScaledDensity { get; set; } = AndroidHost.Device.Density;
        public float Xdpi { get; set; } = 480;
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
}

namespace Android.Net
{
    public class Uri : Java.Lang.Object
    {
        readonly string value;
        Uri(string s) { value = s; }
        public static Uri Parse(string s) => new Uri(s);
        public override string ToString() => value;
    }
}

namespace Java.Lang
{
    public interface ICharSequence { }
}
