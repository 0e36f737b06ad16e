using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Webkit;
using Android.Widget;

namespace CubeX.Activities
{
    /// <summary>
    /// The virtual cube: the same cuber page as SolveUI's, free to turn by hand, shown at the
    /// user's zoom (VCubeZoom, the camera's field of view) and turn speed (VCubeSpeedDuration).
    /// Opened from the main menu's Virtual Cube tile, or from a shortcut through SplashActivity
    /// with FromShortcut set.
    /// </summary>
    [Activity(Label = "Virtual Cube")]
    public class VCube : Activity
    {
        /// <summary>Bounds and step of VCubeZoom; a smaller field of view shows the cube larger.</summary>
        private const int MinZoom = 20, MaxZoom = 60, ZoomStep = 2;
        /// <summary>The speed slider holds the turn duration minus this, so progress 0 is 50 ms.</summary>
        private const int MinSpeed = 50;

        private WebView CubeView;
        private LinearLayout ZoomHolder;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.VCube);
            ActionBar.Hide();

            CubeView = FindViewById<WebView>(Resource.Id.CubeView);
            CubeView.Settings.JavaScriptEnabled = true;
            CubeView.SetBackgroundColor(Color.Transparent);
            CubeView.SetWebViewClient(new VCubeLoader());
            // The page is loaded from the copy in app storage that SolveUI also uses.
            SolveUI.MakeCuber(this);
            CubeView.LoadUrl("file:///" + FilesDir.Path + Java.IO.File.Separator + "cuber" + Java.IO.File.Separator + "index.html");

            ZoomHolder = FindViewById<LinearLayout>(Resource.Id.ZoomHolder);
            FindViewById<TextView>(Resource.Id.plus).Click += (s, e) => ChangeZoom(-ZoomStep);
            FindViewById<TextView>(Resource.Id.minus).Click += (s, e) => ChangeZoom(ZoomStep);
            FindViewById<TextView>(Resource.Id.ReturnZoomButton).Click += (s, e) => ZoomHolder.Visibility = ViewStates.Gone;

            FindViewById<ImageView>(Resource.Id.BackButton).SetOnTouchListener(new ButtonAnimator(this, () => OnBackPressed(), ButtonAnimator.AnimaionStyles.Spotify));
            FindViewById<ImageView>(Resource.Id.vcube_popupmenu).SetOnTouchListener(new ButtonAnimator(this, ShowMenu, ButtonAnimator.AnimaionStyles.Spotify));
        }

        public override void OnBackPressed()
        {
            // A screen opened from a shortcut has no app stack below it, so back restarts at
            // SplashActivity (which then skips counting a session) instead of leaving the app.
            if (Intent.GetBooleanExtra("FromShortcut", false))
            {
                StartActivity(new Intent(Application.Context, typeof(SplashActivity)).PutExtra("FromShortcutBack", true));
                Finish();
                return;
            }
            base.OnBackPressed();
        }

        /// <summary>
        /// The vcubepop menu: turn speed opens the speed dialog, zoom shows the zoom bar, help
        /// opens the virtual cube section of Help.
        /// </summary>
        private void ShowMenu()
        {
            PopupMenu pop = new PopupMenu(this, FindViewById(Resource.Id.vcube_popupmenu));
            pop.MenuInflater.Inflate(Resource.Menu.vcubepop, pop.Menu);
            pop.MenuItemClick += (s, e) =>
            {
                switch (e.Item.ItemId)
                {
                    case Resource.Id.SetSpeed:
                        ShowSpeedSelector();
                        break;
                    case Resource.Id.Zoom:
                        ZoomHolder.Visibility = ViewStates.Visible;
                        break;
                    case Resource.Id.vcube_help:
                        StartActivity(new Intent(this, typeof(Help)).PutExtra("Line", "vcube"));
                        break;
                }
            };
            pop.Show();
        }

        /// <summary>
        /// Changes the saved zoom by the given amount, within MinZoom and MaxZoom, and applies it.
        /// </summary>
        private void ChangeZoom(int by)
        {
            Settings.UserPeferences.VCubeZoom = Math.Clamp(Settings.UserPeferences.VCubeZoom + by, MinZoom, MaxZoom);
            try { Settings.Save(); } catch { }
            CubeView.EvaluateJavascript("camera.fov = " + Settings.UserPeferences.VCubeZoom + ";", null);
        }

        /// <summary>
        /// Slider for the turn duration, 50 to 1000 ms in steps of 50. The value is saved and given
        /// to the cube when the dialog closes.
        /// </summary>
        private void ShowSpeedSelector()
        {
            View view = LayoutInflater.Inflate(Resource.Layout.VCubeSpeedSelector, null);
            AlertDialog dialog = new AlertDialog.Builder(this).SetView(view).Create();
            TextView msLabel = view.FindViewById<TextView>(Resource.Id.SpeedInMsLabel);
            SeekBar speedSeek = view.FindViewById<SeekBar>(Resource.Id.speedSeek);
            speedSeek.Progress = Settings.UserPeferences.VCubeSpeedDuration - MinSpeed;
            msLabel.Text = (speedSeek.Progress + MinSpeed) + " ms";
            speedSeek.ProgressChanged += (s, e) =>
            {
                // Setting Progress here fires the handler again with FromUser false, which returns.
                if (!e.FromUser)
                    return;
                speedSeek.Progress = speedSeek.Progress / 50 * 50;
                msLabel.Text = (speedSeek.Progress + MinSpeed) + " ms";
            };
            view.FindViewById<TextView>(Resource.Id.DismissButton).Click += (s, e) =>
            {
                if (!IsFinishing)
                    dialog.Dismiss();
            };
            dialog.DismissEvent += (s, e) =>
            {
                Settings.UserPeferences.VCubeSpeedDuration = speedSeek.Progress + MinSpeed;
                try { Settings.Save(); } catch { }
                CubeView.EvaluateJavascript("cube.setDuration(" + Settings.UserPeferences.VCubeSpeedDuration + ");", null);
            };
            if (!IsFinishing)
                dialog.Show();
        }

        /// <summary>
        /// Gives the page the user's zoom and turn speed once it has loaded.
        /// </summary>
        private class VCubeLoader : WebViewClient
        {
            public override void OnPageFinished(WebView view, string url)
            {
                base.OnPageFinished(view, url);
                view.EvaluateJavascript("camera.fov = " + Settings.UserPeferences.VCubeZoom + ";", null);
                view.EvaluateJavascript("cube.setDuration(" + Settings.UserPeferences.VCubeSpeedDuration + ");", null);
            }
        }
    }
}
