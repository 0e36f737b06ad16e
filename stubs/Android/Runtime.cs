// Plain stand-in for Android.Runtime (Xamarin.Android's binding attributes and helpers).
using System;

namespace Android.Runtime
{
    public enum JniHandleOwnership { }

    [AttributeUsage(AttributeTargets.All)]
    public class GeneratedEnumAttribute : Attribute { }

    public static class ResourceIdManager
    {
        public static void UpdateIdValues() { }
    }
}
