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
        }
    }

    public static class Resource
    {
        public static class Attribute
        {
            public const int StatePressed = 16842919;
        }
    }
}

namespace AndroidX.Core.Content
{
    public static class ContextCompat
    {
        /// <summary>
        /// Every permission reports Granted in this stub, unlike Android, where the result depends
        /// on what the user allowed.
        /// </summary>
        public static Permission CheckSelfPermission(Context c, string permission) => Permission.Granted;
        public static Android.Graphics.Drawables.Drawable GetDrawable(Context c, int id) => c.Resources.GetDrawable(id);
    }
}

namespace AndroidX.Core.App
{
    public static class ActivityCompat
    {
        public static void RequestPermissions(Activity a, string[] permissions, int requestCode) => a.RequestPermissions(permissions, requestCode);
    }
}

namespace Android.Support.V4.View
{
    public static class ViewCompat
    {
        public static void SetBackgroundTintList(Android.Views.View v, Android.Content.Res.ColorStateList l) => v.BackgroundTintList = l;
    }
}

// Namespaces the app imports without calling anything in them; each holds only a marker.
namespace Java.Security { internal static class NamespaceMarker { } }
namespace Javax.Crypto { internal static class NamespaceMarker { } }
namespace Android.Provider { internal static class NamespaceMarker { } }
namespace Android.Graphics.Pdf { internal static class NamespaceMarker { } }
namespace Android.Media { internal static class NamespaceMarker { } }
namespace Android.Views.InputMethods { internal static class NamespaceMarker { } }
