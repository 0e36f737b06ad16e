// Plain stand-in for Android.Util, Android.Net.Uri and small Java.Lang interfaces.
using System;

namespace Android.Util
{
    public interface IAttributeSet { }
    public enum ComplexUnitType { Px = 0, Dip = 1, Sp = 2 }

    public class DisplayMetrics : Java.Lang.Object
    {
        public int WidthPixels { get; set; } = AndroidHost.Device.WidthPixels;
        public int HeightPixels { get; set; } = AndroidHost.Device.HeightPixels;
        public float Density { get; set; } = AndroidHost.Device.Density;
        public float ScaledDensity { get; set; } = AndroidHost.Device.Density;
    }

    public static class TypedValue
    {
        public static float ApplyDimension(ComplexUnitType unit, float value, DisplayMetrics m) => unit switch
        {
            ComplexUnitType.Dip => value * m.Density,
            ComplexUnitType.Sp => value * m.ScaledDensity,
            _ => value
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
