/*
 * Runs the app's main menu screen: it lays out a two-page sliding menu, sends taps to the solver,
 * settings, manual input, pattern and camera screens, and manages a banner ad and an occasional
 * poster. OnCreate loads and saves Settings, wires each button through AyAxnimListener, calls
 * AdManager, and may fetch a remote three-line text to decide whether to open PosterViewer. The
 * lifecycle overrides pause, resume and destroy the banner only when AdManager created it. The
 * sliding holder's X position is the shared state for the menu page: 0 is the first page and minus
 * the screen width is the second.
 */
using Android;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android;
using Android.Media;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using CubeX.Resources.layout;
using Java.IO;
using Java.Nio;
using System;
using AlertDialog = Android.App.AlertDialog;
using Color = Android.Graphics.Color;
using Console = System.Console;
using Debug = System.Diagnostics.Debug;
using Exception = System.Exception;
using File = Java.IO.File;
using Math = System.Math;
using Paint = Android.Graphics.Paint;
using Point = Android.Graphics.Point;
using Plugin.CurrentActivity;
using Android.Content.Res;
using System.Timers;
using Android.Media;
using System.Threading.Tasks;
using Android.Gms.Ads;
using System.Net;

namespace CubeX {


    [Activity(Label = "CubeX", MainLauncher = false, Icon = "@drawable/icon", Name = "lanvinix.CubeX")]
    public class MainActivity : Activity {

        public static int tW, tH;

        /// <summary>
        /// HolderToAnimate is twice the screen width, so moving its X between 0 and minus the
        /// screen width switches which half is visible.
        /// </summary>
        private LinearLayout SolButton, SetButton, ManIP, CamIP, HolderToAnimate;
        private AdView mAdView;

        /// <summary>
        /// Keeps the banner hidden until an ad actually loads, and hides it again on failure, so no
        /// empty 50dp strip is shown.
        /// </summary>
        private class AdListener : Android.Gms.Ads.AdListener {

            MainActivity that;
            public AdListener(MainActivity C) {
                that = C;
            }

            // Override // 

            public override void OnAdLoaded() {
                that.mAdView.Visibility = ViewStates.Visible;
                base.OnAdLoaded();
            }

            public override void OnAdFailedToLoad(int errorCode) {
                that.mAdView.Visibility = ViewStates.Gone;
                base.OnAdFailedToLoad(errorCode);
            }
        }


        // Run when Start // 

        protected async override void OnCreate(Bundle bundle) {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.Main_File);

            // Preparing MainActivity // 

            RequestedOrientation = ScreenOrientation.Portrait;
            ActionBar.Hide();
            Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);
            Window.SetStatusBarColor(Color.ParseColor("#252525"));
            CrossCurrentActivity.Current.Activity = this;

            // Preferences // 

            Settings.Load();
            // The session count is incremented before saving, and any error from Save is swallowed
            // so startup continues. The count gates both ads and posters, which appear only from
            // the third session on.
            Settings.Stats.SessionCount++;
            try {
                Settings.Save();
            } catch { }

            Typeface font = Typeface.CreateFromAsset(Assets, "fonts/Sansation-Bold.ttf");

            // This must come after SetContentView, because FindViewById searches the inflated
            // layout. With a 1080px-wide screen the holder becomes 2160px wide.
            HolderToAnimate = FindViewById<LinearLayout>(Resource.Id.HolderToAnimate);
            (HolderToAnimate.LayoutParameters).Width = Resources.DisplayMetrics.WidthPixels * 2;

            TextView SA = FindViewById<TextView>(Resource.Id.SA);
            SA.SetTypeface(font, TypefaceStyle.Bold);
            SA.SetTextSize(ComplexUnitType.Sp, 24f);

            TextView SC = FindViewById<TextView>(Resource.Id.SC);
            SC.SetTypeface(font, TypefaceStyle.Bold);
            SC.SetTextSize(ComplexUnitType.Sp, 24f);

            TextView MI = FindViewById<TextView>(Resource.Id.MI);
            MI.SetTypeface(font, TypefaceStyle.Bold);
            MI.SetTextSize(ComplexUnitType.Sp, 24f);

            TextView CI = FindViewById<TextView>(Resource.Id.CI);
            CI.SetTypeface(font, TypefaceStyle.Bold);
            CI.SetTextSize(ComplexUnitType.Sp, 24f);

            TextView PS = FindViewById<TextView>(Resource.Id.PS);
            PS.SetTypeface(font, TypefaceStyle.Bold);
            PS.SetTextSize(ComplexUnitType.Sp, 24f);

            SolButton = FindViewById<LinearLayout>(Resource.Id.FirstMenu);
            // The slide runs only when the holder sits exactly at X 0, so a tap while already on
            // page two or mid-animation does nothing.
            SolButton.SetOnTouchListener(new AyAxnimListener(this, SolButton, new Action(delegate () {
                if(HolderToAnimate.GetX() == 0) {
                    HolderToAnimate.Animate().X(-Resources.DisplayMetrics.WidthPixels).SetDuration(300).Start();
                }
            })));

            SetButton = FindViewById<LinearLayout>(Resource.Id.SetMenu);
            SetButton.SetOnTouchListener(new AyAxnimListener(this, SetButton, new Action(delegate () {
                StartActivity(typeof(Settings_Activity));
            })));

            ManIP = FindViewById<LinearLayout>(Resource.Id.ManIP);
            ManIP.SetOnTouchListener(new AyAxnimListener(this, ManIP, new Action(delegate () {
                StartActivity(typeof(ManualInput));
            })));

            LinearLayout PSP = FindViewById<LinearLayout>(Resource.Id.PSP);
            PSP.SetOnTouchListener(new AyAxnimListener(this, PSP, new Action(delegate () {
                StartActivity(typeof(PatternSolver));
            })));

            CamIP = FindViewById<LinearLayout>(Resource.Id.CamIP);
            CamIP.SetOnTouchListener(new AyAxnimListener(this, CamIP, new Action(delegate () {
                // 0 is the value of PERMISSION_GRANTED, so any other result sends the user through
                // the permission request. The camera screen then opens from
                // OnRequestPermissionsResult instead.
                if(ContextCompat.CheckSelfPermission(this, Manifest.Permission.Camera) != 0) {
                    RequestCameraPermission();
                } else {
                    StartActivity(typeof(Camera_Input));
                }
            })));

            AdManager();

            if(Settings.Properties.FirstRun) {
                Toast.MakeText(this, "Ahoy, Welcome Aboard!", ToastLength.Short).Show();
            } else if(new Random(DateTime.Now.Millisecond).Next(0, 10) < 5 && Settings.Stats.SessionCount > 2 && !Settings.Properties.NoAd && await Task.Run(() => IsOnline())) {
                string[] Otw = new string[3];
                try {
                    await Task.Run(() => Otw = new WebClient().DownloadString("https://drive.google.com/uc?export=download&id=POSTER_CONFIG_FILE_ID").Split(System.Environment.NewLine, StringSplitOptions.None));
                } catch { return; }
                if(Otw[0].Trim() == "yes") {
                    Intent intent = new Intent(this, typeof(PosterViewer));
                    intent.PutExtra("GotoUrl", Otw[1].Trim());
                    intent.PutExtra("PosterUrl", Otw[2].Trim());
                    StartActivity(intent);
                }
            }
        }

        /// <summary>
        /// The check succeeds if the connection opens at all; the body is never read, and any
        /// exception counts as offline. It blocks the calling thread, which is why OnCreate runs it
        /// through Task.Run.
        /// </summary>
        public static bool IsOnline() {
            try {
                using(WebClient client = new WebClient())
                using(client.OpenRead("http://clients3.google.com/generate_204"))
                    return true;
            } catch { return false; }
        }

        private void AdManager() {
            // It uses the same gate as the poster, so on the first two sessions, or with NoAd set,
            // mAdView stays null. That is why every lifecycle method null-checks it.
            if(Settings.Stats.SessionCount > 2 && !Settings.Properties.NoAd) {
                MobileAds.Initialize(ApplicationContext, GetString(Resource.String.api_app_Actual));

                // The banner is 50dp tall, converted to pixels for this display. It starts Gone
                // and only AdListener.OnAdLoaded makes it visible.
                mAdView = new AdView(this) {
                    AdSize = AdSize.Banner,
                    AdUnitId = GetString(Resource.String.api_id_Actual),
                    LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, 50, Resources.DisplayMetrics)),
                    AdListener = new AdListener(this),
                    Visibility = ViewStates.Gone
                };

                FindViewById<LinearLayout>(Resource.Id.AD).AddView(mAdView);
                mAdView.LoadAd(new AdRequest.Builder().Build());
            }
        }

        protected override void OnPause() {
            if(mAdView != null) {
                mAdView.Pause();
            }
            base.OnPause();
        }

        protected override void OnResume() {
            base.OnResume();
            // SolveUI.GotoPage2 asks for the second menu page on return. It is cleared right
            // after, so the request is acted on once only.
            if(SolveUI.GotoPage2 && HolderToAnimate.GetX() == 0) {
                HolderToAnimate.Animate().X(-Resources.DisplayMetrics.WidthPixels).SetDuration(300).Start();
            }
            SolveUI.GotoPage2 = false;

            if(mAdView != null) {
                // If NoAd was switched on while the activity already had a banner, the banner is
                // hidden instead of resumed.
                if(Settings.Properties.NoAd) {
                    mAdView.Visibility = ViewStates.Gone;
                } else {
                    mAdView.Resume();
                }
            }
        }

        protected override void OnDestroy() {
            if(mAdView != null) {
                mAdView.Destroy();
            }
            base.OnDestroy();
        }

        void RequestCameraPermission() {
            // Both branches request with code 123, which OnRequestPermissionsResult checks. The
            // rationale branch only adds an explanatory toast first.
            if(ShouldShowRequestPermissionRationale(Manifest.Permission.Camera)) {
                Toast.MakeText(this, "Permission is required to access Camera", ToastLength.Short).Show();
                ActivityCompat.RequestPermissions(this, new[] { Manifest.Permission.Camera }, 123);
            } else {
                ActivityCompat.RequestPermissions(this, new[] { Manifest.Permission.Camera }, 123);
            }
        }

        // Result of the Requested Permission 
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults) {
            // An empty result array, such as from an interrupted request, is ignored without a
            // toast.
            if(grantResults.Length < 1) {
                return;
            }
            // The camera opens only when the first result is granted and the code is 123. Any
            // other request code shows the denial toast even if granted.
            if(grantResults[0] == Android.Content.PM.Permission.Granted && requestCode == 123) {
                StartActivity(typeof(Camera_Input));
            } else {
                Toast.MakeText(this, "Permission to access Camera was Denied", ToastLength.Short).Show();
            }
        }

        // Process when Back(on screen) pressed //

        public override void OnBackPressed() {
            // On the second page, Back slides to the first page instead of leaving the activity.
            if(HolderToAnimate.GetX() == -Resources.DisplayMetrics.WidthPixels) {
                HolderToAnimate.Animate().X(0).SetDuration(300).Start();
            } else {
                base.OnBackPressed();
            }
        }
    }
}
