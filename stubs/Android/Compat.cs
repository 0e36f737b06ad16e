// Plain stand-in for AndroidX / Android.Support compat helpers, Android.Manifest and Android.Resource:
// permissions are always granted on this host.
using Android.App;
using Android.Content;
using Android.Content.PM;

namespace Android
{
    public static class Manifest
    {
        public static class Permission
        {
            public const string Camera = "android.permission.CAMERA";
            public const string Internet = "android.permission.INTERNET";
            public const string Vibrate = "android.permission.VIBRATE";
            public const string WriteExternalStorage = "android.permission.WRITE_EXTERNAL_STORAGE";
        }
    }

    public static class Resource
    {
        public static class Attribute
        {
            public const int StatePressed = 16842919;
            public const int StateEnabled = 16842910;
            public const int StateChecked = 16842912;
            public const int SelectableItemBackground = 16843534;
        }
        public static class Layout
        {
            public const int SimpleListItem1 = 17367043;
            public const int SimpleSpinnerItem = 17367048;
            public const int SimpleSpinnerDropDownItem = 17367049;
        }
        public static class Style { public const int ThemeMaterialDialog = 16974373; }
    }
}

namespace AndroidX.Core.Content
{
    public static class ContextCompat
    {
        public static Permission CheckSelfPermission(Context c, string permission) => Permission.Granted;
        public static Android.Graphics.Drawables.Drawable GetDrawable(Context c, int id) => c.Resources.GetDrawable(id);
        public static Android.Graphics.Color GetColor(Context c, int id) => c.Resources.GetColor(id);
    }
}

namespace AndroidX.Core.App
{
    public static class ActivityCompat
    {
        public static void RequestPermissions(Activity a, string[] permissions, int requestCode) => a.RequestPermissions(permissions, requestCode);
        public static bool ShouldShowRequestPermissionRationale(Activity a, string permission) => false;
    }
}

namespace Android.Support.V4.Content
{
    public static class ContextCompat
    {
        public static Permission CheckSelfPermission(Context c, string permission) => Permission.Granted;
        public static Android.Graphics.Drawables.Drawable GetDrawable(Context c, int id) => c.Resources.GetDrawable(id);
        public static Android.Graphics.Color GetColor(Context c, int id) => c.Resources.GetColor(id);
    }
}

namespace Android.Support.V4.View
{
    public static class ViewCompat
    {
        public static void SetBackgroundTintList(Android.Views.View v, Android.Content.Res.ColorStateList l) => v.BackgroundTintList = l;
    }
}

namespace Android.Support.V4.App
{
    public static class ActivityCompat
    {
        public static void RequestPermissions(Activity a, string[] permissions, int requestCode) => a.RequestPermissions(permissions, requestCode);
    }
}

// Namespaces the app imports without calling anything in them; each holds only a marker.
namespace Java.Security { internal static class NamespaceMarker { } }
namespace Javax.Crypto { internal static class NamespaceMarker { } }
namespace Android.Provider { internal static class NamespaceMarker { } }
namespace Android.Graphics.Pdf { internal static class NamespaceMarker { } }
namespace Android.Media { internal static class NamespaceMarker { } }
