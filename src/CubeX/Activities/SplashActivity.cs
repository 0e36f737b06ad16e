/*
 * Launcher splash screen that, each time it resumes, does its work on a background task. Unless
 * the launching intent carries a "FromShortcutBack" extra, it loads the settings, increments the
 * session count and saves them. It then opens a screen picked by the intent's "shortcut" extra, or
 * MainActivity when there is no such extra. The camera shortcut first asks for camera permission
 * if it is not held, and OnRequestPermissionsResult then opens CameraInput or shows an error and
 * closes the splash; request code 123 links the request to that handler.
 */
using Android;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using System.Threading.Tasks;

namespace CubeX.Activities
{
    /// <summary>
    /// NoHistory drops the splash from the back stack once another screen opens, and the metadata
    /// attaches the shortcut definitions from the xml resource.
    /// </summary>
    [Activity(Theme = "@style/MyTheme.Splash", Name = "lanvinix.cubex.SplashActivity", MainLauncher = true, NoHistory = true)]
    [MetaData("android.app.shortcuts", Resource = "@xml/shortcuts")]
    public class SplashActivity : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        private void RequestCameraPermission()
        {
            // The toast appears only when the system reports that a rationale should be shown; the
            // permission request is made either way.
            if (ShouldShowRequestPermissionRationale(Manifest.Permission.Camera))
                Android.Widget.Toast.MakeText(this, Resources.GetString(Resource.String.requrie_camera_permission), Android.Widget.ToastLength.Short).Show();
            ActivityCompat.RequestPermissions(this, new[] { Manifest.Permission.Camera }, 123);
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            // An empty result array means no decision was delivered, so the splash is left open
            // without starting anything.
            if (grantResults.Length == 0)
                return;
            // A denial or any other request code goes to the else branch, which shows the error
            // toast and finishes the splash.
            if (grantResults[0] == Permission.Granted && requestCode == 123)
            {
                MainActivity.tW = MainActivity.tH = 0;
                StartActivity(typeof(CameraInput));
            }
            else
            {
                Android.Widget.Toast.MakeText(this, Resources.GetString(Resource.String.error), Android.Widget.ToastLength.Short).Show();
                Finish();
            }
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Because this runs in OnResume, the settings update and routing repeat on every
            // resume, and the activity is started from a background thread.
            Task.Factory.StartNew(() =>
            {
                if (Intent == null || Intent?.Extras == null || Intent?.Extras?.ContainsKey("FromShortcutBack") == false)
                {
                    Settings.Load();
                    Settings.Stats.SessionCount++;
                    try
                    {
                        // Save failures are swallowed so the routing below still runs.
                        Settings.Save();
                    }
                    catch { }
                }

                if (Intent?.Extras?.ContainsKey("shortcut") == true)
                {
                    // Greedy is set for every shortcut launch, including unrecognised shortcut
                    // values.
                    MainActivity.Greedy = true;
                    Intent intent = null;
                    switch (Intent.Extras.GetString("shortcut"))
                    {
                        case "man_shortcut":
                            intent = new Intent(Android.App.Application.Context, typeof(ManualInput));
                            intent.PutExtra("FromShortcut", true);
                            StartActivity(intent);
                            break;
                        case "camera_input":
                            // Without camera permission no screen is started here; the request is
                            // posted to the UI thread, and its result handler opens CameraInput.
                            if (ContextCompat.CheckSelfPermission(this, Android.Manifest.Permission.Camera) != Permission.Granted)
                                RunOnUiThread(() => RequestCameraPermission());
                            else
                            {
                                intent = new Intent(Android.App.Application.Context, typeof(CameraInput));
                                intent.PutExtra("FromShortcut", true);
                                StartActivity(intent);
                            }
                            break;
                        case "vcube_shortcut":
                            intent = new Intent(Android.App.Application.Context, typeof(VCube));
                            intent.PutExtra("FromShortcut", true);
                            StartActivity(intent);
                            break;
                        case "timer_shortcut":
                            intent = new Intent(Android.App.Application.Context, typeof(CubeTimer));
                            intent.PutExtra("FromShortcut", true);
                            StartActivity(intent);
                            break;
                        // Unrecognised shortcut values fall back to the main screen.
                        default:
                            StartActivity(new Intent(Android.App.Application.Context, typeof(MainActivity)));
                            break;
                    }
                }
                else
                    StartActivity(new Intent(Android.App.Application.Context, typeof(MainActivity)));
            });
        }
    }
}
