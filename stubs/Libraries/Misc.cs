// Plain stand-ins for small outside libraries the app calls: Plugin.CurrentActivity, Xamarin.Essentials
// (Platform.Init and OnRequestPermissionsResult, which the NuGet build lacks for this host),
// Refractored.Fab (FloatingActionButton, ObservableScrollView) and Felipecsl's GifImageView.
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Util;

namespace Plugin.CurrentActivity
{
    // The app imports this namespace without calling anything in it; it holds only a marker.
    internal static class NamespaceMarker { }
}

namespace Xamarin.Essentials
{
    public static class Platform
    {
        public static void Init(Activity activity, Bundle bundle) { }
        public static void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults) { }
    }
}

namespace Refractored.Fab
{
    public class ObservableScrollView : Android.Widget.ScrollView
    {
        public ObservableScrollView(Context c) : base(c) { }
        public ObservableScrollView(Context c, IAttributeSet a) : base(c, a) { }
    }

    public class FloatingActionButton : Android.Widget.ImageButton
    {
        public FloatingActionButton(Context c) : base(c) { }
        public FloatingActionButton(Context c, IAttributeSet a) : base(c, a) { }
        public void AttachToScrollView(ObservableScrollView v) { }
        public bool HasShadow { get; set; }
    }
}

namespace Felipecsl.GifImageViewLibrary
{
    public class GifImageView : Android.Widget.ImageView
    {
        public GifImageView(Context c) : base(c) { }
        public GifImageView(Context c, IAttributeSet a) : base(c, a) { }
        public byte[] Bytes { get; private set; }
        public bool IsAnimating { get; private set; }
        public void SetBytes(byte[] b) => Bytes = b;
        public void StartAnimation() => IsAnimating = true;
    }
}
