using Android.App;
using Android.OS;
using Android.Widget;

namespace CubeX.Activities
{
    /// <summary>
    /// Shows the app's name and version. Opened from the About row of the settings screen; back
    /// returns there.
    /// </summary>
    [Activity(Label = "About")]
    public class About_Activity : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.About);
            ActionBar.Hide();

            FindViewById<TextView>(Resource.Id.VersionAbt).Text = "CubeX " + Settings.Properties.CurrentVersion;
        }
    }
}
