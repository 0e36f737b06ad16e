/*
 * Main menu screen. OnCreate styles the tile labels, gives each tile a ButtonAnimator touch
 * listener that opens a feature screen, and posts sizing work that runs after layout, when tiles
 * have real widths and heights. Once sized, each section fades in. A launch carrying the PreSet
 * extra is passed on to ManualInput instead. AdManager adds a banner only from the third session
 * unless NoAd is set, and checks a set NoAd flag against the store's purchases; OnPause, OnResume
 * and OnDestroy drive the banner's lifecycle, and the camera permission flow is tied together by
 * request code 123.
 */
using System;
using System.Linq;
using System.Net;
using System.Text;
using Android;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Gms.Ads;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using Plugin.InAppBilling;
using Xamarin.Essentials;

namespace CubeX.Activities
{
    /// <summary>
    /// Name fixes the Java class name Android registers for this activity instead of a generated
    /// one.
    /// </summary>
    [Activity(Label = "CubeX", Icon = "@drawable/icon", Name="lanvinix.CubeX")]
    public class MainActivity : Activity
    {
        public static int tW, tH;
        /// <summary>
        /// Static, so it outlives this activity instance; AdManager sets it only when ads are
        /// shown, otherwise it keeps its previous value (false by default).
        /// </summary>
        public static bool Greedy;

        //Main Menu Buttons
        LinearLayout SettingsButton;
        LinearLayout ManualInputButton;
        LinearLayout CameraInputButton;
        LinearLayout Aysha;
        LinearLayout SolvePatternButton;
        LinearLayout VirtualCubeButton;
        LinearLayout CubeTimerButton;

        /// <summary>
        /// Stays null unless AdManager creates a banner, which is why every lifecycle override
        /// checks it first.
        /// </summary>
        AdView mAdView;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // Xamarin.Essentials needs this call with the activity before its APIs are used.
            Xamarin.Essentials.Platform.Init(this, bundle);
            // Set our view from the "layout1" layout resource
            SetContentView(Resource.Layout.layout1);

            RequestedOrientation = ScreenOrientation.Portrait;

            // The DrawsSystemBarBackgrounds flag is required for SetStatusBarColor to take effect.
            ActionBar.Hide();
            Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);
            Window.SetStatusBarColor(Color.ParseColor("#252525"));

            // Loaded once from assets and shared by every label below.
            Typeface tf = Typeface.CreateFromAsset(Assets, "fonts/Sansation-Bold.ttf");

            Aysha = FindViewById<LinearLayout>(Resource.Id.ayshawalden);
            TextView Texts = FindViewById<TextView>(Resource.Id.PracTitle);
            Texts.SetTypeface(tf, TypefaceStyle.Bold);
            // Only this title gets a fixed size; the tile labels are resized later by
            // SetAutoTextSize.
            Texts.SetTextSize(ComplexUnitType.Sp, 14);
            Texts = FindViewById<TextView>(Resource.Id.ManualInputText);
            Texts.SetTypeface(tf, TypefaceStyle.Bold);
            Texts = FindViewById<TextView>(Resource.Id.CameraInputText);
            Texts.SetTypeface(tf, TypefaceStyle.Bold);
            Texts = FindViewById<TextView>(Resource.Id.SolvePatternText);
            Texts.SetTypeface(tf, TypefaceStyle.Bold);
            Texts = FindViewById<TextView>(Resource.Id.VirtualCubeText);
            Texts.SetTypeface(tf, TypefaceStyle.Bold);
            Texts = FindViewById<TextView>(Resource.Id.CubeTimerText);
            Texts.SetTypeface(tf, TypefaceStyle.Bold);
            Texts = FindViewById<TextView>(Resource.Id.SettingsText);
            Texts.SetTypeface(tf, TypefaceStyle.Bold);

            //Main Buttons Init
            ManualInputButton = FindViewById<LinearLayout>(Resource.Id.ManualInput);
            // Each tile gets its own ButtonAnimator with the action to run; only the target
            // activity differs between tiles.
            ManualInputButton.SetOnTouchListener(new ButtonAnimator(this, () =>
            {
                StartActivity(typeof(ManualInput));
            }, ButtonAnimator.AnimaionStyles.MinUpDown));
            CameraInputButton = FindViewById<LinearLayout>(Resource.Id.CameraInput);
            CameraInputButton.SetOnTouchListener(new ButtonAnimator(this, () =>
             {
                 // Without the permission the request is made instead, and CameraInput is then
                 // opened from OnRequestPermissionsResult if the user grants it.
                 if (ContextCompat.CheckSelfPermission(this, Manifest.Permission.Camera) != Permission.Granted)
                 {
                     RequestCameraPermission();
                 }
                 else
                 {
                     StartActivity(typeof(CameraInput));
                 }
             }, ButtonAnimator.AnimaionStyles.MinUpDown));
            SolvePatternButton = FindViewById<LinearLayout>(Resource.Id.SolvePattern);
            SolvePatternButton.SetOnTouchListener(new ButtonAnimator(this, () =>
            {
                StartActivity(typeof(PatternSolver));
            }, ButtonAnimator.AnimaionStyles.MinUpDown));
            VirtualCubeButton = FindViewById<LinearLayout>(Resource.Id.VirtualCube);
            VirtualCubeButton.SetOnTouchListener(new ButtonAnimator(this, () =>
            {
                StartActivity(typeof(VCube));
            }, ButtonAnimator.AnimaionStyles.MinUpDown));
            CubeTimerButton = FindViewById<LinearLayout>(Resource.Id.CubeTimer);
            CubeTimerButton.SetOnTouchListener(new ButtonAnimator(this, () =>
            {
                StartActivity(typeof(CubeTimer));
            }, ButtonAnimator.AnimaionStyles.MinUpDown));
            SettingsButton = FindViewById<LinearLayout>(Resource.Id.Settings);
            SettingsButton.SetOnTouchListener(new ButtonAnimator(this, () =>
            {
                StartActivity(typeof(SettingsActivity));
            }, ButtonAnimator.AnimaionStyles.MinUpDown));

            //Animate Buttons
            FindViewById<LinearLayout>(Resource.Id.MainSectionWrap).Post(() =>
            {
                int IconSize = Math.Min(ManualInputButton.Width,ManualInputButton.Height)/3;
                ImageView manual = FindViewById<ImageView>(Resource.Id.ManualInputIcon);
                ImageView camera = FindViewById<ImageView>(Resource.Id.CameraInputIcon);
                manual.LayoutParameters = new LinearLayout.LayoutParams(IconSize,IconSize);
                camera.LayoutParameters = new LinearLayout.LayoutParams(IconSize, IconSize);
                Texts = FindViewById<TextView>(Resource.Id.ManualInputText);
                // Must run inside the posted block because SetAutoTextSize reads the measured
                // width of the view.
                SetAutoTextSize(Texts, 18);
                Texts = FindViewById<TextView>(Resource.Id.CameraInputText);
                SetAutoTextSize(Texts, 18);
                AnimateAlpha(FindViewById<LinearLayout>(Resource.Id.ManualCameraWrapper));
            });

            FindViewById<LinearLayout>(Resource.Id.Pruper).Post(()=>
            {
                // Same sizing as above, applied to the second row.
                int IconSize = Math.Min(SolvePatternButton.Width, SolvePatternButton.Height) / 3;
                ImageView solve = FindViewById<ImageView>(Resource.Id.SolvePatternIcon);
                ImageView virt = FindViewById<ImageView>(Resource.Id.VirtualCubeIcon);
                solve.LayoutParameters = new LinearLayout.LayoutParams(IconSize, IconSize);
                virt.LayoutParameters = new LinearLayout.LayoutParams(IconSize, IconSize);
                Texts = FindViewById<TextView>(Resource.Id.SolvePatternText);
                SetAutoTextSize(Texts, 18);
                Texts = FindViewById<TextView>(Resource.Id.VirtualCubeText);
                SetAutoTextSize(Texts, 18);
                AnimateAlpha(FindViewById<LinearLayout>(Resource.Id.Pruper));
            });

            FindViewById<LinearLayout>(Resource.Id.Tiktek).Post(() =>
            {
                // Icon size here is taken from the SolvePattern tile's measured size.
                int IconSize = Math.Min(SolvePatternButton.Width, SolvePatternButton.Height) / 3;
                ImageView cube = FindViewById<ImageView>(Resource.Id.CubeTimerIcon);
                ImageView setts = FindViewById<ImageView>(Resource.Id.SettingsIcon);
                cube.LayoutParameters = new LinearLayout.LayoutParams(IconSize, IconSize);
                setts.LayoutParameters = new LinearLayout.LayoutParams(IconSize, IconSize);
                Texts = FindViewById<TextView>(Resource.Id.CubeTimerText);
                SetAutoTextSize(Texts, 18);
                Texts = FindViewById<TextView>(Resource.Id.SettingsText);
                SetAutoTextSize(Texts, 18);
                AnimateAlpha(FindViewById<LinearLayout>(Resource.Id.Tiktek));
            });

            Aysha.Post(() =>
            {
                // A PreSet launch forwards the PreSetState char array to ManualInput and finishes
                // this activity, so the menu is not left beneath it; otherwise the bottom section
                // fades in.
                if (Intent.GetBooleanExtra("PreSet", false))
                {
                    StartActivity(new Intent(this, typeof(ManualInput)).PutExtra("PreSet", true).PutExtra("PreSetState",Intent.GetCharArrayExtra("PreSetState")));
                    Finish();
                }
                else
                {
                    AnimateAlpha(Aysha);
                }
            });

            // Async void: runs until its first await and then returns, so OnCreate carries on
            // without waiting for the billing check.
            AdManager();

            if (Settings.Properties.FirstRun)
            {
                Toast.MakeText(this, Resources.GetString(Resource.String.hint), ToastLength.Short).Show();
            }
        }

        /// <summary>
        /// Fades the view to fully opaque over 250 ms.
        /// </summary>
        void AnimateAlpha(LinearLayout Item)
        {
            Item.Animate().Alpha(1).SetDuration(250).Start();
        }
        /// <summary>
        /// Starts at maxSize dip and measures the whole text as one line with a copy of the view's
        /// Paint, so trial sizes never touch the view itself. It then shrinks 1 px at a time while
        /// length divided by MaxLines exceeds width minus 20 px. Example: width 200, MaxLines 2,
        /// length 450 gives 225 &gt; 180, so it shrinks until the measured length is at most 360.
        /// </summary>
        void SetAutoTextSize(TextView textView, int maxSize)
        {
            textView.SetTextSize(ComplexUnitType.Dip, maxSize);

            var paint = new Paint(textView.Paint);
            float textLength = paint.MeasureText(textView.Text);
            float maxWidth = textView.Width; // Include padding in width 

            int MaxLines = textView.MaxLines;
            // A width of 0 (not laid out yet) skips the loop and leaves the size at maxSize dip.
            while (maxWidth > 0 && textLength / MaxLines > maxWidth - 20)
            {
                var textSize = paint.TextSize;
                paint.TextSize = textSize - 1;
                textLength = paint.MeasureText(textView.Text);
                // Compares the size from before the decrement, so the loop stops one step after
                // falling below 7 sp.
                if (textSize < TypedValue.ApplyDimension(ComplexUnitType.Sp, 7, Resources.DisplayMetrics))
                    break;
            }

            // Paint.TextSize is in pixels, hence the Px unit.
            textView.SetTextSize(ComplexUnitType.Px, paint.TextSize);
        }

        /// <summary>
        /// Returns true only if a read stream to the status endpoint opens; any exception, whether
        /// DNS, timeout or HTTP error, yields false. The call blocks the calling thread.
        /// </summary>
        public static bool IsOnline()
        {
            try
            {
                using (var client = new WebClient())
                using (client.OpenRead("http://clients3.google.com/generate_204"))
                    return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Holds the activity so it can toggle its banner: the banner starts Gone, appears once an
        /// ad loads, and is hidden again on failure.
        /// </summary>
        class AdListener : Android.Gms.Ads.AdListener
        {
            readonly MainActivity that;
            public AdListener(MainActivity C)
            {
                that = C;
            }
            public override void OnAdLoaded()
            {
                that.mAdView.Visibility = ViewStates.Visible;
                base.OnAdLoaded();
            }
            public override void OnAdFailedToLoad(int errorCode)
            {
                that.mAdView.Visibility = ViewStates.Gone;
                base.OnAdFailedToLoad(errorCode);
            }
        }

        async void AdManager()
        {
            // Ads start from the third session (count above 2) and only while NoAd is false.
            if (Settings.Stats.SessionCount > 2 && !Settings.Properties.NoAd)
            {
                Greedy = LanvinixUtilities.ShouldIBeGreedy();
                MobileAds.Initialize(ApplicationContext, GetString(Resource.String.admob_app_id));
                mAdView = new AdView(this)
                {
                    AdSize = AdSize.Banner,
                    AdUnitId = GetString(Resource.String.admob_app_unit_id),
                    LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, 50, Resources.DisplayMetrics)),
                    AdListener = new AdListener(this),
                    Visibility = ViewStates.Gone
                };
                // The banner is appended as the last child of the Aysha layout.
                Aysha.AddView(mAdView);

                var adRequest = new AdRequest.Builder().Build();
                mAdView.LoadAd(adRequest);
            }

            try
            {
                // A set NoAd flag is confirmed with the store: an empty purchase list clears the
                // flag, saves (save errors are ignored) and closes this activity. A null list
                // makes the comparison false, so the flag stays as it is.
                if (Settings.Properties.NoAd)
                {
                    await CrossInAppBilling.Current.ConnectAsync();
                    var purchases = await CrossInAppBilling.Current.GetPurchasesAsync(ItemType.InAppPurchase);
                    if (purchases?.Count() == 0)
                    {
                        Toast.MakeText(this, Resources.GetString(Resource.String.notpurchased), ToastLength.Long).Show();
                        Settings.Properties.NoAd = false;
                        try { Settings.Save(); } catch { }
                        Finish();
                    }
                }
            }
            catch (Exception ex)
            {
                Toast.MakeText(this, ex.Message, ToastLength.Long).Show();
            }

        }
        
        protected override void OnPause()
        {
            // Pauses the banner before the base call.
            if(mAdView!=null)
                mAdView.Pause();
            base.OnPause();
            
        }
        protected override void OnResume()
        {
            base.OnResume();
            if (mAdView != null)
            {
                // If NoAd was set while this activity was in the background, the existing banner
                // is hidden instead of resumed.
                if (Settings.Properties.NoAd) mAdView.Visibility = ViewStates.Gone;
                else mAdView.Resume();
            }
        }
        protected override void OnDestroy()
        {
            // Releases the banner's resources before the activity goes away.
            if (mAdView != null)
                mAdView.Destroy();
            base.OnDestroy();
        }

        void RequestCameraPermission()
        {
            // The rationale toast shows only when Android asks for one, but the request is made
            // either way.
            if (ShouldShowRequestPermissionRationale(Manifest.Permission.Camera))
            {
                Toast.MakeText(this, Resources.GetString(Resource.String.camerarequestpermission), ToastLength.Short).Show();
            }
            // Request code 123 is what OnRequestPermissionsResult matches.
            ActivityCompat.RequestPermissions(this, new String[] { Manifest.Permission.Camera }, 123);
        }
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            // An empty result means the request was interrupted, so nothing is done.
            if (grantResults.Length == 0)
            {
                return;
            }
            // Only one permission is requested, so only the first result is checked; a grant with
            // any other request code falls through to the denied toast.
            if (grantResults[0] == Permission.Granted && requestCode == 123)
            {
                StartActivity(typeof(CameraInput));
            }
            else
            {
                Toast.MakeText(this, Resources.GetString(Resource.String.camerapermissiondenied), ToastLength.Short).Show();
            }
        }
    }
}
