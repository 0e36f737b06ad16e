/*
 * Launcher screen that shows the splash theme and starts MainActivity each time it resumes;
 * NoHistory keeps it off the back stack, so going back does not show it again.
 */
namespace CubeX.Resources.layout
{
    using Android.App;
    using Android.Content;
    using Android.OS;
    using System.Threading.Tasks;

    [Activity(MainLauncher = true, NoHistory = true, Theme = "@style/MyTheme.Splash")]
    public class SplashActivity : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        protected override void OnResume()
        {
            base.OnResume();

            // The start request is made from a background task rather than on the UI thread.
            Task startupWork = new Task(() =>
            {
                StartActivity(new Intent(Application.Context, typeof(MainActivity)));
            });
            startupWork.Start();
        }
    }
}
