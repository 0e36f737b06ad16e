/*
 * Runs a two-pad touch timer for cube solves and a random scramble dialog. A LanvinixCubeTimer
 * watches the two pad views and raises events. This activity turns those events into progress,
 * guide text and layout changes, runs a Stopwatch, and refreshes the digit views from it through a
 * 10 ms System.Timers.Timer. Each finished solve, and any run that reaches 100 minutes (stored as
 * a DNF), is appended to the serialised times archive in Settings on a background task. The result
 * buttons then edit that last entry, while a session average is kept only in memory. The scramble
 * dialog applies 20 random moves to a 54-character sticker array through Rotate and paints the
 * net.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Timers;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Text.Method;
using Android.Text.Style;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;
using Android.Gms.Ads;
using static System.String;
using Task = System.Threading.Tasks.Task;

namespace CubeX.Activities
{
    /// <summary>
    /// Declaring Orientation in ConfigurationChanges means a rotation does not recreate the
    /// activity, so the running stopwatch, the counters and the in-memory session totals survive
    /// it. The screen is also pinned to sensor landscape.
    /// </summary>
    [Activity(
        ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation,
        Label = "Cube Timer",
        ScreenOrientation = Android.Content.PM.ScreenOrientation.SensorLandscape)]
    public class CubeTimer : Activity
    {
        /// <summary>
        /// Created in OnCreate with both pads. Its events drive the solve cycle, and its
        /// CurrentTimerState and CurrentGuideState properties are read by the progress loop and the
        /// guide handler while they run.
        /// </summary>
        LanvinixCubeTimer TimerMonitor;
        /// <summary>
        /// Started in TimerMonitor_Started and stopped either in TimerMonitor_Stopped or when the
        /// tick handler reaches the 100-minute limit. Its Elapsed handler does not run on the UI
        /// thread.
        /// </summary>
        Timer timer;
        /// <summary>
        /// The single source of solve time. It is restarted at each start, so the solve is measured
        /// from that moment however irregularly the tick fires, and it is stopped before a result
        /// is formatted.
        /// </summary>
        readonly System.Diagnostics.Stopwatch SolveClock = new System.Diagnostics.Stopwatch();
        Typeface tf;
        ProgressBar Progress;
        ImageView LeftPad;
        ImageView RightPad;
        TextView Mins;
        TextView Secs;
        TextView Millis;
        TextView GuideText;
        TextView Ao5;
        TextView Ao12;
        TextView Avg;
        LinearLayout LeftPadHolder;
        LinearLayout RightPadHolder;
        LinearLayout BottomBar;
        LinearLayout TimeHolder;
        LinearLayout ButtonHolder;
        LinearLayout AvgHolder;

        /// <summary>
        /// Stays null unless AdManager decides to request an ad. OnBackPressed checks for null
        /// before touching it.
        /// </summary>
        private protected InterstitialAd mInterstitialAd;

        /// <summary>
        /// Running sum of the session's accepted times in milliseconds, held only in memory for
        /// this activity instance. Only UpdateSessionStat adds to it, and it is divided by
        /// SessionSolveCount to give the mean shown in Avg.
        /// </summary>
        double SessionTotalMillis;

        /// <summary>
        /// True while the three-finger warning dialog is on screen, so repeated warnings reset the
        /// pads without stacking dialogs. Cleared from the dialog's DismissEvent.
        /// </summary>
        bool WarningShowing;
        /// <summary>
        /// Set by each result button before it calls ReturnToMainView, and cleared again at the end
        /// of ReturnToMainView.
        /// </summary>
        bool Protection;

        /// <summary>
        /// X positions of the two pad holders, captured once after the first layout pass.
        /// ReturnToMainView animates the holders back to these after TimerMonitor_Stopped has slid
        /// them off screen.
        /// </summary>
        float LeftPadPosition;
        float RightPadPosition;

        /// <summary>
        /// Milliseconds within the current second, rounded down to a multiple of 10 (0 to 990) by
        /// SyncCountersToClock, so the first two digits give hundredths. All three counters are
        /// written on the tick thread and read on the UI thread when a result is formatted or
        /// summed.
        /// </summary>
        int millis;
        int secs;
        int mins;
        /// <summary>
        /// Counts solves accepted into the session average. UpdateSessionStat compares it against
        /// exactly 5 and exactly 12 to decide when to fill Ao5 and Ao12.
        /// </summary>
        int SessionSolveCount;

        /// <summary>
        /// Shows a loaded interstitial instead of leaving. When none was created, or the one
        /// requested has not finished loading, it leaves at once through CheckShortcutAndGoBack.
        /// The AdListener was handed the same FromShortcut flag when it was built.
        /// </summary>
        public override void OnBackPressed() {
            if (mInterstitialAd == null) { CheckShortcutAndGoBack(); return; }
            if (mInterstitialAd.IsLoaded) { mInterstitialAd.Show(); }
            else { CheckShortcutAndGoBack(); }
        }

        void CheckShortcutAndGoBack() {
            // When the screen was opened with FromShortcut set, back starts SplashActivity with
            // FromShortcutBack and finishes this activity, replacing the default back step.
            // Without that extra, base.OnBackPressed runs as usual.
            if (Intent.GetBooleanExtra("FromShortcut", false)) { StartActivity(new Intent(Application.Context, typeof(SplashActivity)).PutExtra("FromShortcutBack", true));  Finish(); return; }
            base.OnBackPressed();
        }

        void AdManager() {
            // No ad is requested while SessionCount is 2 or less (for example on sessions 0, 1 and
            // 2), or when NoAd is set. In those cases mInterstitialAd stays null.
            if (Settings.Stats.SessionCount <= 2 || Settings.Properties.NoAd) { return; }
            // Past those checks, an ad is requested only when MainActivity.Greedy is set or
            // LanvinixUtilities.Lucky returns true for this call.
            if (MainActivity.Greedy || LanvinixUtilities.Lucky())
            {
                // The ads SDK is initialised with the app id from string resources before the
                // interstitial is created with its own unit id.
                MobileAds.Initialize(ApplicationContext, GetString(Resource.String.admobAppId));

                mInterstitialAd = new InterstitialAd(this)
                {
                    AdUnitId = GetString(Resource.String.AdTimerAccessUnitID),
                    AdListener = new AdListener(this, Intent.GetBooleanExtra("FromShortcut", false))
                };

                // Loading is asynchronous. IsLoaded stays false until the load completes, which is
                // why OnBackPressed checks it and falls back to leaving directly.
                mInterstitialAd.LoadAd(new AdRequest.Builder().Build());
            }
        }

        public override void OnWindowFocusChanged(bool hasFocus) {
            base.OnWindowFocusChanged(hasFocus);
            // On API 19 and later, whenever the window regains focus, this puts back the same
            // system UI flag value that OnCreate applies. The flags are restored after a dialog or
            // another window has held focus.
            if ((int)Build.VERSION.SdkInt >= 19 && hasFocus) { Window.DecorView.SystemUiVisibility = (StatusBarVisibility)5894; }
        }

        protected override void OnCreate(Bundle savedInstanceState) {
            base.OnCreate(savedInstanceState);

            // The layout must be set before any FindViewById below, or every lookup would return
            // null.
            SetContentView(Resource.Layout.TimerMain);

            ActionBar.Hide();
            Window.DecorView.SystemUiVisibility = (StatusBarVisibility)5894;
            Window.SetStatusBarColor(Color.ParseColor("#101010"));
            // KeepScreenOn keeps the display awake while this window is visible, so a long solve
            // or inspection does not let it sleep.
            Window.AddFlags(WindowManagerFlags.KeepScreenOn);

            // Both gate flags start cleared for each new activity instance.
            Protection = false;
            WarningShowing = false;

            // tf is kept as a field because the dialogs built later reuse it. t2 styles the bar
            // and average labels, and t3 the large time digits and their captions.
            tf = Typeface.CreateFromAsset(Assets, "fonts/Sansation-Regular.ttf");
            Typeface t2 = Typeface.CreateFromAsset(Assets, "fonts/Sansation-Bold.ttf");
            Typeface t3 = Typeface.CreateFromAsset(Assets, "fonts/Digi.ttf");

            // All fields that later handlers touch are looked up here, so every event handler
            // relies on OnCreate having run first.
            Progress = FindViewById<ProgressBar>(Resource.Id.timeProgress);
            Avg = FindViewById<TextView>(Resource.Id.Timer_AvgOfSession);
            Ao5 = FindViewById<TextView>(Resource.Id.Timer_AvgOfSessionAo5);
            Ao12 = FindViewById<TextView>(Resource.Id.Timer_AvgOfSessionAo12);
            LeftPad = FindViewById<ImageView>(Resource.Id.touchHolderLeft);
            RightPad = FindViewById<ImageView>(Resource.Id.touchHolderRight);
            GuideText = FindViewById<TextView>(Resource.Id.guideText);
            GuideText = FindViewById<TextView>(Resource.Id.guideText);
            AvgHolder = FindViewById<LinearLayout>(Resource.Id.AvgContainer);
            BottomBar = FindViewById<LinearLayout>(Resource.Id.LLBar);
            TimeHolder = FindViewById<LinearLayout>(Resource.Id.timeContainer);
            ButtonHolder = FindViewById<LinearLayout>(Resource.Id.buttonHolder);
            LeftPadHolder = FindViewById<LinearLayout>(Resource.Id.touchHolderLeftHider);
            RightPadHolder = FindViewById<LinearLayout>(Resource.Id.touchHolderRightHider);
            LinearLayout Back = FindViewById<LinearLayout>(Resource.Id.Timer_Back);
            LinearLayout Scramble = FindViewById<LinearLayout>(Resource.Id.Timer_NewScramble);
            LinearLayout Stats = FindViewById<LinearLayout>(Resource.Id.Timer_Stats);
            LinearLayout Help = FindViewById<LinearLayout>(Resource.Id.Timer_Help);

            // Back goes through OnBackPressed, so the ad and shortcut handling also apply to the
            // on-screen button, not only to the system back key.
            Back.SetOnTouchListener(new ButtonAnimator(this, () => {
                OnBackPressed();
            }, ButtonAnimator.AnimaionStyles.Spotify));

            Scramble.SetOnTouchListener(new ButtonAnimator(this, () => {
                ShowScrambleGenerator();
            }, ButtonAnimator.AnimaionStyles.Spotify));

            // Stats opens TimerStats, which reads the same stored archive this screen appends to.
            Stats.SetOnTouchListener(new ButtonAnimator(this, () => {
                StartActivity(typeof(TimerStats));
            }, ButtonAnimator.AnimaionStyles.Spotify));

            Help.SetOnTouchListener(new ButtonAnimator(this, () => {
                // Help opens with Line set to "timer". The three-finger warning opens the same
                // activity with "timer-finger".
                StartActivity(new Intent(this, typeof(Help)).PutExtra("Line", "timer"));
            }, ButtonAnimator.AnimaionStyles.Spotify));

            // Fonts
            TextView backText = FindViewById<TextView>(Resource.Id.Timer_BackTxt);
            backText.SetTextSize(ComplexUnitType.Sp, 14);
            backText.SetTypeface(t2, TypefaceStyle.Bold);

            WrapWidthTextView scrambleText = FindViewById<WrapWidthTextView>(Resource.Id.Timer_newScrambleTxt);
            scrambleText.SetTextSize(ComplexUnitType.Sp, 12);
            scrambleText.SetTypeface(t2, TypefaceStyle.Bold);

            TextView statsText = FindViewById<TextView>(Resource.Id.Timer_shareStatTxt);
            statsText.SetTextSize(ComplexUnitType.Sp, 14);
            statsText.SetTypeface(t2, TypefaceStyle.Bold);

            TextView helpText = FindViewById<TextView>(Resource.Id.Timer_HelpTxt);
            helpText.SetTextSize(ComplexUnitType.Sp, 14);
            helpText.SetTypeface(t2, TypefaceStyle.Bold);

            TextView avgTxt = FindViewById<TextView>(Resource.Id.Timer_AvgTxt);
            avgTxt.SetTextSize(ComplexUnitType.Sp, 12);
            avgTxt.SetTypeface(t2, TypefaceStyle.Bold);

            TextView ao5Txt = FindViewById<TextView>(Resource.Id.Timer_Ao5Txt);
            ao5Txt.SetTextSize(ComplexUnitType.Sp, 12);
            ao5Txt.SetTypeface(t2, TypefaceStyle.Bold);

            TextView ao12Txt = FindViewById<TextView>(Resource.Id.Timer_Ao12Txt);
            ao12Txt.SetTextSize(ComplexUnitType.Sp, 12);
            ao12Txt.SetTypeface(t2, TypefaceStyle.Bold);

            // The three value views share the 12 sp bold style of their captions.
            // UpdateSessionStat later replaces their text with formatted spans.
            Ao5.SetTextSize(ComplexUnitType.Sp, 12);
            Ao5.SetTypeface(t2, TypefaceStyle.Bold);
            Ao12.SetTextSize(ComplexUnitType.Sp, 12);
            Ao12.SetTypeface(t2, TypefaceStyle.Bold);
            Avg.SetTextSize(ComplexUnitType.Sp, 12);
            Avg.SetTypeface(t2, TypefaceStyle.Bold);
            GuideText.SetTextSize(ComplexUnitType.Sp, 12);
            GuideText.SetTypeface(t2, TypefaceStyle.Bold);

            // UI

            ButtonHolder.Visibility = ViewStates.Gone;
            // Idle grey tint for both pads. TimerMonitor_Initiated sets the same value again, and
            // the three-finger warning sets a darker one.
            LeftPad.SetColorFilter(Color.ParseColor("#c9c9c9"), PorterDuff.Mode.SrcAtop);
            RightPad.SetColorFilter(Color.ParseColor("#c9c9c9"), PorterDuff.Mode.SrcAtop);

            // These four buttons live in ButtonHolder, which is hidden above and shown only by
            // TimerMonitor_Stopped. Each of them therefore acts on the solve that handler has just
            // appended to the archive.
            ImageView ReturnToView = FindViewById<ImageView>(Resource.Id.rtnToMainView);
            ImageView CorrectSolve = FindViewById<ImageView>(Resource.Id.correctLastTime);
            ImageView PenalizeSolve = FindViewById<ImageView>(Resource.Id.penalizeSolve);
            ImageView RemoveSolve = FindViewById<ImageView>(Resource.Id.removeSolveBtn);

            // Accepts the solve as it is, because the archive already holds it from
            // TimerMonitor_Stopped. It restores the idle layout and adds the displayed time to the
            // session average.
            ReturnToView.SetOnTouchListener(new ButtonAnimator(this, () => {
                if (Protection) { return; }
                Protection = true;
                ReturnToMainView();
                // ReturnToMainView resets only the digit text, not the mins, secs and millis
                // fields. UpdateSessionStat, called after it, therefore still sums the solve's
                // time.
                UpdateSessionStat();
            }, ButtonAnimator.AnimaionStyles.Spotify));

            // Marks the last stored solve as a DNF. It expects the archive to hold at least one
            // solve, because it indexes Count - 1 of the DNFs list. It does not call
            // UpdateSessionStat, so the session average leaves this solve out.
            CorrectSolve.SetOnTouchListener(new ButtonAnimator(this, async () => {
                if (Protection) { return; }
                Protection = true;

                ReturnToMainView();

                TimesAndStatsArchive archive = null;

                // Deserialising, updating and re-serialising the archive run on a background task.
                // The code after the await (the save and the toast) then continues in the calling
                // context.
                await Task.Run(() => {
                    archive = TimesAndStatsArchive.GetTimesAndStats(Settings.Stats.SerialisedTimesAndStats);

                    // Only the DNF flag changes here; the statistics are recomputed without the solve.
                    archive.DNFs[archive.DNFs.Count - 1] = true;
                    archive.UpdateStatistics();

                    Settings.Stats.SerialisedTimesAndStats = archive.GetSerialisedString();
                });

                // Any failure of Settings.Save is swallowed. The serialised string has already
                // been replaced in Settings.Stats in memory either way.
                try { Settings.Save(); } catch { }

                Toast.MakeText(this, Resources.GetString(Resource.String.timerCorrectedLastTime), ToastLength.Short).Show();
            }, ButtonAnimator.AnimaionStyles.Spotify));

            // Adds a two-second penalty to the last stored solve, then counts the solve in the
            // session with the same penalty applied.
            PenalizeSolve.SetOnTouchListener(new ButtonAnimator(this, async () => {
                if (Protection) { return; }
                Protection = true;

                ReturnToMainView();

                TimesAndStatsArchive archive = null;

                await Task.Run(() => {
                    archive = TimesAndStatsArchive.GetTimesAndStats(Settings.Stats.SerialisedTimesAndStats);

                    // The penalty edits three parallel lists at the same last index: the flag, the
                    // time plus 2000 ms, and the time string rebuilt from the new value. For
                    // example, a stored 12340 ms becomes 14340 ms.
                    archive.Penalities[archive.Penalities.Count - 1] = true;
                    archive.TimeInMillis[archive.TimeInMillis.Count - 1] += 2000d;
                    archive.TimeStrings[archive.TimeStrings.Count - 1] = TimesAndStatsArchive.MillisToString(archive.TimeInMillis[archive.TimeInMillis.Count - 1]);

                    archive.UpdateStatistics();

                    Settings.Stats.SerialisedTimesAndStats = archive.GetSerialisedString();
                    try { Settings.Save(); } catch { }
                });

                // Passes plusTwo, so the session sum gets the displayed time plus 2000 ms. That
                // matches the stored, penalised value.
                UpdateSessionStat(true);

                Toast.MakeText(this, Resources.GetString(Resource.String.timerPenalizedLastTime), ToastLength.Short).Show();
            }, ButtonAnimator.AnimaionStyles.Spotify));

            // Deletes the last stored solve entirely and refreshes the stored statistics. The
            // session average is left unchanged.
            RemoveSolve.SetOnTouchListener(new ButtonAnimator(this, async () => {
                if (Protection) { return; }
                Protection = true;

                ReturnToMainView();

                TimesAndStatsArchive archive = null;

                await Task.Run(() => {
                    archive = TimesAndStatsArchive.GetTimesAndStats(Settings.Stats.SerialisedTimesAndStats);

                    // The archive keeps five parallel lists indexed by solve. All five lose their
                    // last entry together and TotalSolves drops by one, so the remaining indices
                    // still line up. It expects at least one stored solve.
                    archive.TimeStrings.RemoveAt(archive.TimeStrings.Count - 1);
                    archive.TimeInMillis.RemoveAt(archive.TimeInMillis.Count - 1);
                    archive.Penalities.RemoveAt(archive.Penalities.Count - 1);
                    archive.Dates.RemoveAt(archive.Dates.Count - 1);
                    archive.DNFs.RemoveAt(archive.DNFs.Count - 1);
                    archive.TotalSolves--;

                    archive.UpdateStatistics();

                    Settings.Stats.SerialisedTimesAndStats = archive.GetSerialisedString();
                    try { Settings.Save(); } catch { }
                });

                Toast.MakeText(this, Resources.GetString(Resource.String.timerStatsUpdated), ToastLength.Short).Show();
            }, ButtonAnimator.AnimaionStyles.Spotify));

            // Captions and the three digit views use the t3 font. The digits are much larger (53
            // sp) because they show the running time.
            TextView MinsCaption = FindViewById<TextView>(Resource.Id.minsCaption);
            MinsCaption.SetTextSize(ComplexUnitType.Sp, 30);
            MinsCaption.SetTypeface(t3, TypefaceStyle.Bold);

            TextView SecsCaption = FindViewById<TextView>(Resource.Id.secsCaption);
            SecsCaption.SetTextSize(ComplexUnitType.Sp, 30);
            SecsCaption.SetTypeface(t3, TypefaceStyle.Bold);

            Mins = FindViewById<TextView>(Resource.Id.minsText);
            Mins.SetTextSize(ComplexUnitType.Sp, 53);
            Mins.SetTypeface(t3, TypefaceStyle.Bold);

            Secs = FindViewById<TextView>(Resource.Id.secsText);
            Secs.SetTextSize(ComplexUnitType.Sp, 53);
            Secs.SetTypeface(t3, TypefaceStyle.Bold);

            Millis = FindViewById<TextView>(Resource.Id.milsText);
            Millis.SetTextSize(ComplexUnitType.Sp, 53);
            Millis.SetTypeface(t3, TypefaceStyle.Bold);

            // Each handler below reacts to one monitor event. InitiationStarted counts up until
            // the state changes, Initiated zeroes the counters, Started begins timing, Stopped
            // stores the result, and the last two update the guide text and handle the
            // three-finger warning.
            TimerMonitor = new LanvinixCubeTimer(this, LeftPad, RightPad, 1000);
            TimerMonitor.InitiationStarted += TimerMonitor_InitiationStarted;
            TimerMonitor.InitiationCancelled += TimerMonitor_InitiationCancelled;
            TimerMonitor.Initiated += TimerMonitor_Initiated;
            TimerMonitor.Started += TimerMonitor_Started;
            TimerMonitor.Stopped += TimerMonitor_Stopped;
            TimerMonitor.GuideStateChanged += TimerMonitor_GuideStateChanged;
            TimerMonitor.ThreeFingerWarningOccured += TimerMonitor_ThreeFingerWarningOccured;

            // Each tick, about every 10 ms, refreshes the counters from the solve clock.
            timer = new Timer() { Interval = 10, AutoReset = true };
            // Each tick calls SyncCountersToClock and either refreshes the digits or enforces the
            // 100-minute limit.
            timer.Elapsed += Timer_Elapsed;

            // Posted work runs after the first layout pass, when Width and Height hold measured
            // values instead of 0.
            FindViewById<LinearLayout>(Resource.Id.timeContainer).Post(() => {

                // Freezes the digit views at their first measured size, so later text changes do
                // not resize them.
                Mins.LayoutParameters = new LinearLayout.LayoutParams(Mins.Width, Mins.Height);
                Secs.LayoutParameters = new LinearLayout.LayoutParams(Secs.Width, Secs.Height);
                Millis.LayoutParameters = new LinearLayout.LayoutParams(Millis.Width, Millis.Height);

                // Both pads get the same square side, which is the larger of the left pad's
                // measured height and width.
                int minSide = (LeftPad.Height > LeftPad.Width) ? LeftPad.Height : LeftPad.Width;
                LeftPad.LayoutParameters = new LinearLayout.LayoutParams(minSide, minSide);
                RightPad.LayoutParameters = new LinearLayout.LayoutParams(minSide, minSide);

                // Saved once here. ReturnToMainView later moves the holders back to exactly these
                // X values.
                LeftPadPosition = LeftPadHolder.GetX();
                RightPadPosition = RightPadHolder.GetX();

                LinearLayout tC = FindViewById<LinearLayout>(Resource.Id.timeContainer);
                // The time container is also pinned to its measured size before
                // TimerMonitor_Stopped starts scaling it.
                tC.LayoutParameters = new LinearLayout.LayoutParams(tC.Width, tC.Height);
            });

            // Runs last, once every view and handler exists, so OnBackPressed can never see a
            // half-built screen.
            AdManager();
        }

        /// <summary>
        /// Builds and shows a new scramble dialog, then produces the first scramble 200 ms later.
        /// All of its views and the cube array live in locals captured by the two nested functions,
        /// so each call works on a fresh dialog and a fresh solved cube.
        /// </summary>
        async void ShowScrambleGenerator() {

            View ScramblerView = LayoutInflater.Inflate(Resource.Layout.NewScrambleDailog, null);

            AlertDialog.Builder alert = new AlertDialog.Builder(this);
            alert.SetView(ScramblerView);
            alert.SetCancelable(false);
            AlertDialog ScramblerBuild = alert.Create();

            try {
                // Only on API levels above 23 the dialog's window receives the same flag value as
                // the activity. Any exception from that access is ignored.
                if ((int)Build.VERSION.SdkInt > 23) { ScramblerBuild.Window.DecorView.SystemUiVisibility = (StatusBarVisibility)5894; }
            } catch { }
            
            View CubeStateHolder = ScramblerView.FindViewById(Resource.Id.Cube);

            View InnerCubeHolder = ScramblerView.FindViewById(Resource.Id.inner);

            // Sizing waits for the dialog's layout, because before it the measured heights and
            // widths are still 0.
            CubeStateHolder.Post(() => {
                View child = ScramblerView.FindViewById(Resource.Id._2);

                // Starts from the measured height of cell _2 and shrinks one pixel at a time until
                // a grid 12 cells wide and 9 tall, plus 2 px, fits the holder. Example: cell 40 in
                // a holder 400 wide and 300 tall gives 9*40+2 = 362 > 300, so it steps down to 33,
                // where 299 ≤ 300 and 398 ≤ 400.
                int minSide = child.Height;

                while (((minSide * 9) + 2) > CubeStateHolder.Height || ((minSide * 12) + 2) > CubeStateHolder.Width) {
                    minSide--;
                }

                // The views with ids _10 to _13 are set 3*minSide wide. _11 is 9*minSide tall and
                // the others 3*minSide. RequestLayout on child then asks for a new layout pass so
                // the sizes apply.
                ViewGroup.LayoutParams neck = ScramblerView.FindViewById(Resource.Id._10).LayoutParameters;
                ViewGroup.LayoutParams body = ScramblerView.FindViewById(Resource.Id._11).LayoutParameters;
                ViewGroup.LayoutParams legl = ScramblerView.FindViewById(Resource.Id._12).LayoutParameters;
                ViewGroup.LayoutParams legr = ScramblerView.FindViewById(Resource.Id._13).LayoutParameters;

                neck.Height = minSide * 3;
                body.Height = minSide * 9;
                legl.Height = minSide * 3;
                legr.Height = minSide * 3;

                neck.Width = minSide * 3;
                body.Width = minSide * 3;
                legl.Width = minSide * 3;
                legr.Width = minSide * 3;

                child.RequestLayout();

            });

            TextView AlgorithmLabel = ScramblerView.FindViewById<TextView>(Resource.Id.algoLabel);
            LinearLayout newButton = ScramblerView.FindViewById<LinearLayout>(Resource.Id.sGen_New);
            ProgressBar progressBar = ScramblerView.FindViewById<ProgressBar>(Resource.Id.newProgress);

            AlgorithmLabel.SetTextSize(ComplexUnitType.Sp, 15);
            AlgorithmLabel.SetTypeface(tf, TypefaceStyle.Bold);
            // A scrolling movement method lets a scramble longer than the label scroll inside it.
            AlgorithmLabel.MovementMethod = new ScrollingMovementMethod();

            TextView copyLabel = ScramblerView.FindViewById<TextView>(Resource.Id.bx_title);
            TextView generateLabel = ScramblerView.FindViewById<TextView>(Resource.Id.sGen_newTxt);
            TextView closeLabel = ScramblerView.FindViewById<TextView>(Resource.Id.sGen_closeTxt);

            copyLabel.SetTextSize(ComplexUnitType.Sp, 18);
            copyLabel.SetTypeface(tf, TypefaceStyle.Bold);

            generateLabel.SetTextSize(ComplexUnitType.Sp, 12);
            generateLabel.SetTypeface(tf, TypefaceStyle.Bold);

            closeLabel.SetTextSize(ComplexUnitType.Sp, 12);
            closeLabel.SetTypeface(tf, TypefaceStyle.Bold);

            ImageView _1 = ScramblerView.FindViewById<ImageView>(Resource.Id._1);
            ImageView _2 = ScramblerView.FindViewById<ImageView>(Resource.Id._2);
            ImageView _3 = ScramblerView.FindViewById<ImageView>(Resource.Id._3);
            ImageView _4 = ScramblerView.FindViewById<ImageView>(Resource.Id._4);
            ImageView _5 = ScramblerView.FindViewById<ImageView>(Resource.Id._5);
            ImageView _6 = ScramblerView.FindViewById<ImageView>(Resource.Id._6);
            ImageView _7 = ScramblerView.FindViewById<ImageView>(Resource.Id._7);
            ImageView _8 = ScramblerView.FindViewById<ImageView>(Resource.Id._8);
            ImageView _9 = ScramblerView.FindViewById<ImageView>(Resource.Id._9);
            ImageView _10 = ScramblerView.FindViewById<ImageView>(Resource.Id._10);
            ImageView _11 = ScramblerView.FindViewById<ImageView>(Resource.Id._11);
            ImageView _12 = ScramblerView.FindViewById<ImageView>(Resource.Id._12);
            ImageView _13 = ScramblerView.FindViewById<ImageView>(Resource.Id._13);
            ImageView _14 = ScramblerView.FindViewById<ImageView>(Resource.Id._14);
            ImageView _15 = ScramblerView.FindViewById<ImageView>(Resource.Id._15);
            ImageView _16 = ScramblerView.FindViewById<ImageView>(Resource.Id._16);
            ImageView _17 = ScramblerView.FindViewById<ImageView>(Resource.Id._17);
            ImageView _18 = ScramblerView.FindViewById<ImageView>(Resource.Id._18);
            ImageView _19 = ScramblerView.FindViewById<ImageView>(Resource.Id._19);
            ImageView _20 = ScramblerView.FindViewById<ImageView>(Resource.Id._20);
            ImageView _21 = ScramblerView.FindViewById<ImageView>(Resource.Id._21);
            ImageView _22 = ScramblerView.FindViewById<ImageView>(Resource.Id._22);
            ImageView _23 = ScramblerView.FindViewById<ImageView>(Resource.Id._23);
            ImageView _24 = ScramblerView.FindViewById<ImageView>(Resource.Id._24);
            ImageView _25 = ScramblerView.FindViewById<ImageView>(Resource.Id._25);
            ImageView _26 = ScramblerView.FindViewById<ImageView>(Resource.Id._26);
            ImageView _27 = ScramblerView.FindViewById<ImageView>(Resource.Id._27);
            ImageView _28 = ScramblerView.FindViewById<ImageView>(Resource.Id._28);
            ImageView _29 = ScramblerView.FindViewById<ImageView>(Resource.Id._29);
            ImageView _30 = ScramblerView.FindViewById<ImageView>(Resource.Id._30);
            ImageView _31 = ScramblerView.FindViewById<ImageView>(Resource.Id._31);
            ImageView _32 = ScramblerView.FindViewById<ImageView>(Resource.Id._32);
            ImageView _33 = ScramblerView.FindViewById<ImageView>(Resource.Id._33);
            ImageView _34 = ScramblerView.FindViewById<ImageView>(Resource.Id._34);
            ImageView _35 = ScramblerView.FindViewById<ImageView>(Resource.Id._35);
            ImageView _36 = ScramblerView.FindViewById<ImageView>(Resource.Id._36);
            ImageView _37 = ScramblerView.FindViewById<ImageView>(Resource.Id._37);
            ImageView _38 = ScramblerView.FindViewById<ImageView>(Resource.Id._38);
            ImageView _39 = ScramblerView.FindViewById<ImageView>(Resource.Id._39);
            ImageView _40 = ScramblerView.FindViewById<ImageView>(Resource.Id._40);
            ImageView _41 = ScramblerView.FindViewById<ImageView>(Resource.Id._41);
            ImageView _42 = ScramblerView.FindViewById<ImageView>(Resource.Id._42);
            ImageView _43 = ScramblerView.FindViewById<ImageView>(Resource.Id._43);
            ImageView _44 = ScramblerView.FindViewById<ImageView>(Resource.Id._44);
            ImageView _45 = ScramblerView.FindViewById<ImageView>(Resource.Id._45);
            ImageView _46 = ScramblerView.FindViewById<ImageView>(Resource.Id._46);
            ImageView _47 = ScramblerView.FindViewById<ImageView>(Resource.Id._47);
            ImageView _48 = ScramblerView.FindViewById<ImageView>(Resource.Id._48);
            ImageView _49 = ScramblerView.FindViewById<ImageView>(Resource.Id._49);
            ImageView _50 = ScramblerView.FindViewById<ImageView>(Resource.Id._50);
            ImageView _51 = ScramblerView.FindViewById<ImageView>(Resource.Id._51);
            ImageView _52 = ScramblerView.FindViewById<ImageView>(Resource.Id._52);
            ImageView _53 = ScramblerView.FindViewById<ImageView>(Resource.Id._53);
            ImageView _54 = ScramblerView.FindViewById<ImageView>(Resource.Id._54);

            // The close button, like every dismiss path in this file, skips Dismiss once the
            // activity is finishing.
            ScramblerView.FindViewById<ImageView>(Resource.Id.sGen_close).Click += (object a, EventArgs b) =>
            {
                if (!IsFinishing) { ScramblerBuild.Dismiss(); }
            };

            // The copied text turns the display's double spacing between moves back into single
            // spaces.
            ScramblerView.FindViewById<LinearLayout>(Resource.Id.sGen_Copy).SetOnTouchListener(new ButtonAnimator(this, () => {
                (GetSystemService(ClipboardService) as Android.Content.ClipboardManager).PrimaryClip = ClipData.NewPlainText("Scramble", AlgorithmLabel.Text.Replace("  ", " "));
                Toast.MakeText(this, Resources.GetString(Resource.String.copyMessage), ToastLength.Short).Show();
            }, ButtonAnimator.AnimaionStyles.MinUpDown));

            // Called through Task.Run from GenerateNewScramble, so every view change inside is
            // posted with RunOnUiThread. Builds a 20-move scramble, applies it to a solved
            // 54-sticker array, and paints each cell from the result.
            void RandomGenerate() {
                // Entries repeat, so some moves are drawn more often. Out of 24 entries, R2, U2
                // and F2 appear three times each, B' and D' twice each, and the remaining twelve
                // once each.
                string[] moveSet = { "R2", "U2", "F2", "L2", "B2", "D2", "R", "U", "F", "L", "B\'", "D\'", "R2", "U2", "F2", "R\'", "U\'", "F\'", "L\'", "B\'", "D\'", "R2", "U2", "F2" };
                // Solved state with nine stickers per letter in blocks: g at 0–8, o at 9–17, b at
                // 18–26, r at 27–35, y at 36–44 and w at 45–53. CharToColor maps the same six
                // letters in this order to scheme indices 0 to 5.
                char[] Cube = "gggggggggooooooooobbbbbbbbbrrrrrrrrryyyyyyyyywwwwwwwww".ToCharArray();
                List<string> Algorithm = new List<String>();
                // Seeded from the current millisecond of the clock, a value from 0 to 999.
                Random random = new Random(DateTime.Now.Millisecond);
                // The first move is drawn freely. Every later one is checked against the move
                // before it.
                Algorithm.Add(moveSet[random.Next(0, moveSet.Length)]);


                // Fills moves 2 to 20. It redraws until the face letter differs from the previous
                // move's, so R2 cannot follow R', while non-adjacent repeats such as R U R are
                // allowed.
                for (int i = 1; i < 20; i++) {
                    // Prevent two consecutive moves on the same face
                    while (true) {
                        int r = random.Next(0, moveSet.Length);

                        if (moveSet[r][0] != Algorithm[i - 1][0]) {
                            Algorithm.Add(moveSet[r]);
                            break;
                        }
                    }
                }

                // Fades the label out over 100 ms, swaps in the moves joined with two spaces, and
                // fades it back in. This posted work runs independently of the rotations below,
                // which only touch the local array.
                RunOnUiThread(async () => {
                    AlgorithmLabel.Animate().Alpha(0).SetDuration(100);
                    await Task.Delay(100);
                    AlgorithmLabel.Text = Join("  ", Algorithm);
                    AlgorithmLabel.Animate().Alpha(1).SetDuration(100);
                });

                // Applies the moves in the order shown. Rotate edits the array in place, so the
                // final state depends on that order.
                for (int i = 0; i < Algorithm.Count; i++) {
                    Rotate(Algorithm[i], Cube);
                }

                // Cell _n takes sticker n-1, so the 54 views must follow the index layout used by
                // the array and by Rotate.
                RunOnUiThread(() => {

                    _1.SetBackgroundColor(CharToColor(Cube[0]));
                    _2.SetBackgroundColor(CharToColor(Cube[1]));
                    _3.SetBackgroundColor(CharToColor(Cube[2]));
                    _4.SetBackgroundColor(CharToColor(Cube[3]));
                    _5.SetBackgroundColor(CharToColor(Cube[4]));
                    _6.SetBackgroundColor(CharToColor(Cube[5]));
                    _7.SetBackgroundColor(CharToColor(Cube[6]));
                    _8.SetBackgroundColor(CharToColor(Cube[7]));
                    _9.SetBackgroundColor(CharToColor(Cube[8]));
                    _10.SetBackgroundColor(CharToColor(Cube[9]));
                    _11.SetBackgroundColor(CharToColor(Cube[10]));
                    _12.SetBackgroundColor(CharToColor(Cube[11]));
                    _13.SetBackgroundColor(CharToColor(Cube[12]));
                    _14.SetBackgroundColor(CharToColor(Cube[13]));
                    _15.SetBackgroundColor(CharToColor(Cube[14]));
                    _16.SetBackgroundColor(CharToColor(Cube[15]));
                    _17.SetBackgroundColor(CharToColor(Cube[16]));
                    _18.SetBackgroundColor(CharToColor(Cube[17]));
                    _19.SetBackgroundColor(CharToColor(Cube[18]));
                    _20.SetBackgroundColor(CharToColor(Cube[19]));
                    _21.SetBackgroundColor(CharToColor(Cube[20]));
                    _22.SetBackgroundColor(CharToColor(Cube[21]));
                    _23.SetBackgroundColor(CharToColor(Cube[22]));
                    _24.SetBackgroundColor(CharToColor(Cube[23]));
                    _25.SetBackgroundColor(CharToColor(Cube[24]));
                    _26.SetBackgroundColor(CharToColor(Cube[25]));
                    _27.SetBackgroundColor(CharToColor(Cube[26]));
                    _28.SetBackgroundColor(CharToColor(Cube[27]));
                    _29.SetBackgroundColor(CharToColor(Cube[28]));
                    _30.SetBackgroundColor(CharToColor(Cube[29]));
                    _31.SetBackgroundColor(CharToColor(Cube[30]));
                    _32.SetBackgroundColor(CharToColor(Cube[31]));
                    _33.SetBackgroundColor(CharToColor(Cube[32]));
                    _34.SetBackgroundColor(CharToColor(Cube[33]));
                    _35.SetBackgroundColor(CharToColor(Cube[34]));
                    _36.SetBackgroundColor(CharToColor(Cube[35]));
                    _37.SetBackgroundColor(CharToColor(Cube[36]));
                    _38.SetBackgroundColor(CharToColor(Cube[37]));
                    _39.SetBackgroundColor(CharToColor(Cube[38]));
                    _40.SetBackgroundColor(CharToColor(Cube[39]));
                    _41.SetBackgroundColor(CharToColor(Cube[40]));
                    _42.SetBackgroundColor(CharToColor(Cube[41]));
                    _43.SetBackgroundColor(CharToColor(Cube[42]));
                    _44.SetBackgroundColor(CharToColor(Cube[43]));
                    _45.SetBackgroundColor(CharToColor(Cube[44]));
                    _46.SetBackgroundColor(CharToColor(Cube[45]));
                    _47.SetBackgroundColor(CharToColor(Cube[46]));
                    _48.SetBackgroundColor(CharToColor(Cube[47]));
                    _49.SetBackgroundColor(CharToColor(Cube[48]));
                    _50.SetBackgroundColor(CharToColor(Cube[49]));
                    _51.SetBackgroundColor(CharToColor(Cube[50]));
                    _52.SetBackgroundColor(CharToColor(Cube[51]));
                    _53.SetBackgroundColor(CharToColor(Cube[52]));
                    _54.SetBackgroundColor(CharToColor(Cube[53]));

                });
            }

            // Disables the button for the whole run so taps cannot start overlapping generations.
            // The progress bar fades in and the cube fades out over 150 ms around the work, then
            // they swap back.
            async void GenerateNewScramble() {
                newButton.Enabled = false;
                progressBar.Animate().Alpha(1).SetDuration(150);
                InnerCubeHolder.Animate().Alpha(0).SetDuration(150);
                await Task.Delay(150);
                // Generation runs on the thread pool. The steps after the await restore the
                // opacities and re-enable the button.
                await Task.Run(() => RandomGenerate());
                progressBar.Animate().Alpha(0).SetDuration(150);
                InnerCubeHolder.Animate().Alpha(1).SetDuration(150);
                newButton.Enabled = true;
            }

            // The same local function serves the new button and the automatic first run below.
            newButton.SetOnTouchListener(new ButtonAnimator(this, GenerateNewScramble, ButtonAnimator.AnimaionStyles.MinUpDown));

            // The dialog is shown only while the activity is not finishing. The first scramble
            // follows 200 ms later whether or not it was shown.
            if (!IsFinishing) { ScramblerBuild.Show(); }

            await Task.Delay(200);
            GenerateNewScramble();
        }

        /// <summary>
        /// Maps a sticker letter to a colour. When a custom scheme is enabled it uses the user's
        /// colour strings at indices 0 to 5 in g, o, b, r, y, w order, otherwise fixed defaults.
        /// 's' gets a fixed grey and any other char Color.Silver.
        /// </summary>
        Color CharToColor(char v) {
            switch (v) {
                // With the custom scheme on, each call parses the stored string, so a string
                // Color.ParseColor cannot read throws here.
                case 'g': return Settings.UserPeferences.CustomSchemeEnabled ? Color.ParseColor(Settings.Properties.SchemeColors[0]) : Color.Rgb(0, 170, 0);
                case 'o': return Settings.UserPeferences.CustomSchemeEnabled ? Color.ParseColor(Settings.Properties.SchemeColors[1]) : Color.Rgb(255, 102, 0);
                case 'b': return Settings.UserPeferences.CustomSchemeEnabled ? Color.ParseColor(Settings.Properties.SchemeColors[2]) : Color.Rgb(0, 97, 255);
                case 'r': return Settings.UserPeferences.CustomSchemeEnabled ? Color.ParseColor(Settings.Properties.SchemeColors[3]) : Color.Red;
                case 'y': return Settings.UserPeferences.CustomSchemeEnabled ? Color.ParseColor(Settings.Properties.SchemeColors[4]) : Color.Rgb(238, 221, 0);
                case 'w': return Settings.UserPeferences.CustomSchemeEnabled ? Color.ParseColor(Settings.Properties.SchemeColors[5]) : Color.White;
                case 's': return Color.ParseColor("#C0C0C0");
                default : return Color.Silver;
            }
        }

        /// <summary>
        /// Adds the time from the counters to the in-memory session and animates the new mean into
        /// Avg. Ao5 and Ao12 are rewritten only on exactly the 5th and 12th counted solve, and then
        /// with that same session mean rather than a separate average.
        /// </summary>
        async void UpdateSessionStat(bool plusTwo = false) {
            SessionSolveCount++;
            // Built from the counters, not from the archive. Example: counters 2, 5 and 670 give
            // 2*60000 + 5*1000 + 670 = 125670 ms, or 127670 ms when plusTwo is set.
            SessionTotalMillis += (mins * 60 * 1000) + (secs * 1000) + millis + (plusTwo ? 2000 : 0);

            // Mean over all counted solves. Example: 125670 ms after one solve, and after a second
            // solve of 20000 ms, (125670 + 20000) / 2 = 72835 ms.
            string AvgText = TimesAndStatsArchive.MillisToShortString(SessionTotalMillis / SessionSolveCount);

            // Waits 450 ms, the same duration the layout animations in ReturnToMainView use, then
            // fades out for 150 ms before the text changes.
            await Task.Delay(450);

            Avg.Animate().Alpha(0).SetDuration(150).Start();

            if (SessionSolveCount  == 5) { Ao5.Animate().Alpha(0).SetDuration(150).Start(); }
            else if (SessionSolveCount == 12) { Ao12.Animate().Alpha(0).SetDuration(150).Start(); }

            await Task.Delay(150);

            SpannableString spn = new SpannableString(AvgText);

            // If the text has a dot after its first character, everything after the dot is drawn
            // at 72% size. Example: in "12.34" the dot is at index 2, so indices 3 to 5 ("34")
            // shrink.
            int indexOfMill = AvgText.IndexOf(".");
            if (indexOfMill > 0) { spn.SetSpan(new RelativeSizeSpan(0.72f), indexOfMill + 1, AvgText.Length, 0); }
            
            Avg.TextFormatted = spn;

            // The same span object is reused for Ao5 or Ao12, so they show exactly the text just
            // put in Avg.
            if (SessionSolveCount == 5) { Ao5.TextFormatted = spn; }
            else if (SessionSolveCount == 12) { Ao12.TextFormatted = spn; }

            Avg.Animate().Alpha(1).SetDuration(150).Start();

            if (SessionSolveCount == 5) { Ao5.Animate().Alpha(1).SetDuration(150).Start(); }
            else if (SessionSolveCount == 12) { Ao12.Animate().Alpha(1).SetDuration(150).Start(); }

        }

        /// <summary>
        /// Undoes TimerMonitor_Stopped. The digits go back to 00, the result buttons are hidden,
        /// the guide and averages reappear, the pads return to their saved X, and the time returns
        /// to scale 1. The bottom bar moves up by its height relative to its current Y, so each
        /// call must pair with exactly one earlier TimerMonitor_Stopped to keep the bar in place.
        /// </summary>
        void ReturnToMainView() {

            Mins.Text = "00";
            Secs.Text = "00";
            Millis.Text = "00";

            ButtonHolder.Visibility = ViewStates.Gone;
            GuideText.Visibility = ViewStates.Visible;
            AvgHolder.Visibility = ViewStates.Visible;

            LeftPadHolder.Animate().X(LeftPadPosition).SetDuration(450).Start();
            RightPadHolder.Animate().X(RightPadPosition).SetDuration(450).Start();
            TimeHolder.Animate().ScaleX(1f).ScaleY(1f).SetDuration(450).Start();
            BottomBar.Animate().Y((BottomBar.GetY() - BottomBar.Height)).SetDuration(450).Start();

            Protection = false;
        }

        /// <summary>
        /// Every warning resets the progress bar and pads and calls DeployTouchResetMeasures. Only
        /// the dialog part is limited to one at a time by WarningShowing.
        /// </summary>
        void TimerMonitor_ThreeFingerWarningOccured() {
            Progress.Visibility = ViewStates.Invisible;
            Progress.Progress = 0;
            LeftPad.SetColorFilter(Color.ParseColor("#a9a9a9"), PorterDuff.Mode.SrcAtop);
            RightPad.SetColorFilter(Color.ParseColor("#a9a9a9"), PorterDuff.Mode.SrcAtop);
            LeftPad.SetBackgroundResource(Resource.Drawable.touchcontlside);
            RightPad.SetBackgroundResource(Resource.Drawable.touchcontlside);
            TimerMonitor.DeployTouchResetMeasures();

            if (WarningShowing) { return; }

            WarningShowing = true;

            Android.Views.View MessageDialogView = LayoutInflater.Inflate(Resource.Layout.newMessageBoxX, null);
            AlertDialog.Builder alert = new AlertDialog.Builder(this);
            alert.SetView(MessageDialogView);
            alert.SetCancelable(false);
            AlertDialog WarningBuild = alert.Create();
            // A transparent window background lets the inflated layout supply the dialog's visible
            // shape.
            WarningBuild.Window.SetBackgroundDrawable(new ColorDrawable(Color.Transparent));

            // The flag clears on every dismissal path, including the three buttons below, so the
            // next warning can show a dialog again.
            WarningBuild.DismissEvent += (a, b) => WarningShowing = false;

            TextView TitleLabel = MessageDialogView.FindViewById<TextView>(Resource.Id.bx_title);
            TitleLabel.SetTextSize(ComplexUnitType.Sp, 20);
            TitleLabel.SetTypeface(tf, TypefaceStyle.Bold);

            TextView MessageLabel = MessageDialogView.FindViewById<TextView>(Resource.Id.bx_textview);
            MessageLabel.SetTextSize(ComplexUnitType.Sp, 14);
            MessageLabel.SetTypeface(tf, TypefaceStyle.Bold);

            TextView cancel = MessageDialogView.FindViewById<TextView>(Resource.Id.mb_Negative);
            cancel.SetTextSize(ComplexUnitType.Sp, 13);
            cancel.SetTypeface(tf, TypefaceStyle.Bold);
            cancel.Click += (a, b) => {
                if (!IsFinishing) { WarningBuild.Dismiss(); }
            };

            TextView gestureSettings = MessageDialogView.FindViewById<TextView>(Resource.Id.mb_Positive);
            gestureSettings.SetTextSize(ComplexUnitType.Sp, 13);
            gestureSettings.SetTypeface(tf, TypefaceStyle.Bold);
            gestureSettings.Text = Resources.GetString(Resource.String.mbGestureSettings);
            gestureSettings.Click += (a, b) => {
                // Opens the system settings screen through its action string, then closes the
                // dialog while the activity is still alive.
                StartActivity(new Intent("android.settings.SETTINGS"));
                if (!IsFinishing) { WarningBuild.Dismiss(); }
            };

            TextView help = MessageDialogView.FindViewById<TextView>(Resource.Id.mb_Neutral);
            help.SetTextSize(ComplexUnitType.Sp, 13);
            help.SetTypeface(tf, TypefaceStyle.Bold);
            help.Click += (a, b) => {
                // Opens Help at the "timer-finger" entry and closes the warning.
                StartActivity(new Intent(this, typeof(Help)).PutExtra("Line", "timer-finger"));
                if (!IsFinishing) { WarningBuild.Dismiss(); }
            };

            if (!IsFinishing) { WarningBuild.Show(); }

        }

        /// <summary>
        /// Fades the guide out, waits for the fade, then sets the text for the monitor's current
        /// state and fades back in. The state is read after the delay, so after two quick changes
        /// the newest state is shown. Any state without a case keeps the previous text.
        /// </summary>
        async void TimerMonitor_GuideStateChanged() {
            RunOnUiThread(() => {
                // Fade animation
                GuideText.Animate().Alpha(0).SetDuration(100).Start();
            });

            await Task.Delay(100);

            RunOnUiThread(() => {
                switch (TimerMonitor.CurrentGuideState) {
                    case LanvinixCubeTimer.GuideStates.PlaceHands: GuideText.Text = Resources.GetString(Resource.String.guideTextPlaceHands); break;
                    case LanvinixCubeTimer.GuideStates.PlaceBothHands: GuideText.Text = Resources.GetString(Resource.String.guideTextPlaceHands_2); break;
                    case LanvinixCubeTimer.GuideStates.Hold: GuideText.Text = Resources.GetString(Resource.String.guideTextHold); break;
                    case LanvinixCubeTimer.GuideStates.ReleaseToStart: GuideText.Text = Resources.GetString(Resource.String.guideTextReleaseToStart); break;
                    case LanvinixCubeTimer.GuideStates.PlaceToStop: GuideText.Text = Resources.GetString(Resource.String.guideTextPlaceToStop); break;
                }
                GuideText.Animate().Alpha(1).SetDuration(100).Start();
            });

        }

        /// <summary>
        /// Runs on a thread-pool thread about every 10 ms. The solve time is read from SolveClock,
        /// so late or merged ticks do not lose time. View updates must go through
        /// RunOnUiThread.
        /// </summary>
        async void Timer_Elapsed(object sender, ElapsedEventArgs e) {

            // Refreshes mins, secs and millis from the stopwatch before the limit check and any
            // formatting in this tick.
            SyncCountersToClock();

            // The limit is 100 minutes: at 6000000 ms elapsed, mins becomes 100.
            if (mins > 99) {

                // Halts the tick timer, the stopwatch and the monitor's own timing before the run
                // is saved.
                timer.Stop();
                SolveClock.Stop();
                TimerMonitor.StopTimer();

                // Same format as TimerMonitor_Stopped. Here mins is at least 100, so the first
                // part has three digits, for example "100:00:00".
                string TimeString =
                    ((mins > 9) ? mins.ToString() : "0" + mins.ToString()) + ":" +
                    ((secs > 9) ? secs.ToString() : "0" + secs.ToString()) + ":" +
                    ((millis < 100) ? "0" + (millis / 10).ToString() : millis.ToString().Substring(0, 2));

                // Resets the digits and builds the limit dialog on the UI thread. Its done button
                // shows the corrected-last-time toast and closes the dialog.
                RunOnUiThread(() => {

                    RunOnUiThread(() => {

                        Mins.Text = "00";
                        Secs.Text = "00";
                        Millis.Text = "00";

                    });

                    Android.Views.View timerLimitDialogView = LayoutInflater.Inflate(Resource.Layout.NewPatternTimerLimit, null);
                    AlertDialog.Builder alert = new AlertDialog.Builder(this);
                    alert.SetView(timerLimitDialogView);
                    AlertDialog NewPatternBuild = alert.Create();
                    NewPatternBuild.SetCancelable(false);
                    NewPatternBuild.Window.SetBackgroundDrawable(new ColorDrawable(Color.Transparent));

                    timerLimitDialogView.FindViewById<ImageView>(Resource.Id.icon).SetImageResource(Resource.Drawable.ic_action_timer_disabled);

                    TextView title = timerLimitDialogView.FindViewById<TextView>(Resource.Id.bx_title);
                    title.SetTextSize(ComplexUnitType.Sp, 20);
                    title.SetTypeface(tf, TypefaceStyle.Bold);
                    title.Text = Resources.GetString(Resource.String.tlTimerLimitTitle);

                    TextView contents = timerLimitDialogView.FindViewById<TextView>(Resource.Id.bx_textview);
                    contents.SetTextSize(ComplexUnitType.Sp, 14);
                    contents.SetTypeface(tf, TypefaceStyle.Bold);
                    contents.Text = Resources.GetString(Resource.String.tlTimerLimitDes);

                    TextView all_Done = timerLimitDialogView.FindViewById<TextView>(Resource.Id.mb_Neutral);
                    all_Done.SetTextSize(ComplexUnitType.Sp, 14);
                    all_Done.SetTypeface(tf, TypefaceStyle.Bold);
                    all_Done.Click += (a, b) => {
                        Toast.MakeText(this, Resources.GetString(Resource.String.timerCorrectedLastTime), ToastLength.Short).Show();
                        if (!IsFinishing) { NewPatternBuild.Dismiss(); }
                    };

                    if (!IsFinishing) { NewPatternBuild.Show(); }
                });

                // Save
                await Task.Run(() => {
                    // Stored like a normal solve, but with DNFs set to true, so the run reaching
                    // the limit stays in the archive as a DNF.
                    TimesAndStatsArchive archive = TimesAndStatsArchive.GetTimesAndStats(Settings.Stats.SerialisedTimesAndStats);

                    archive.TimeStrings.Add(TimeString);
                    archive.TimeInMillis.Add(TimesAndStatsArchive.StringToMillis(TimeString));
                    archive.Dates.Add(DateTime.Now.ToString());
                    archive.Penalities.Add(false);
                    archive.DNFs.Add(true);
                    archive.TotalSolves = archive.TotalSolves + 1;

                    archive.UpdateStatistics();

                    Settings.Stats.SerialisedTimesAndStats = archive.GetSerialisedString();
                    try { Settings.Save(); } catch { }
                });

            } else {
                // A normal tick formats the counters as two-digit minutes, seconds and hundredths.
                // Example: 61045 ms elapsed gives mins 1, secs 1 and millis 40, shown as 01, 01
                // and 04.
                RunOnUiThread(() => {

                    Mins.Text = (mins > 9) ? mins.ToString() : "0" + mins.ToString();
                    Secs.Text = (secs > 9) ? secs.ToString() : "0" + secs.ToString();
                    // millis is always a multiple of 10. Below 100 it is 0 to 90, and dividing by
                    // 10 gives one digit padded with a leading 0. From 100 upward the first two
                    // digits are the hundredths, so 670 shows as "67".
                    Millis.Text = (millis < 100) ? "0" + (millis / 10).ToString() : millis.ToString().Substring(0, 2);
                });
            }

        }

        /// <summary>
        /// While the monitor reports Uninitiated, the bar gains 2 per step with about 10 ms between
        /// steps, for at most 100 steps. It jumps to 100 on Initiated and stops on any other state.
        /// It adds to the current value, so it relies on cancel and stop resetting Progress to 0.
        /// Example: after 30 steps it reads 60.
        /// </summary>
        async void TimerMonitor_InitiationStarted() {

            // The prep drawable is set here, and TimerMonitor_Initiated replaces it with the
            // initiated one.
            Progress.ProgressDrawable = ContextCompat.GetDrawable(this, Resource.Drawable.PrepProgress);

            Progress.Visibility = ViewStates.Visible;

            for (int i = 0; i < 100; i++) {

                if (TimerMonitor.CurrentTimerState == LanvinixCubeTimer.LanvinixTimerStates.Uninitiated) {

                    Progress.Progress += 2;

                } else if (TimerMonitor.CurrentTimerState == LanvinixCubeTimer.LanvinixTimerStates.Initiated) {

                    Progress.Progress = 100;
                    break;
                } else { break; }

                await Task.Delay(10);
            }
        }

        /// <summary>
        /// Hides the bar and sets it to 0, so the next InitiationStarted counts up from zero.
        /// </summary>
        void TimerMonitor_InitiationCancelled() {
            Progress.Visibility = ViewStates.Invisible;
            Progress.Progress = 0;
        }

        /// <summary>
        /// Zeroes the counters before the solve begins. They stay 0 until the first tick after
        /// TimerMonitor_Started writes them from the clock.
        /// </summary>
        void TimerMonitor_Initiated() {

            millis = 0;
            mins = 0;
            secs = 0;

            // Switches the bar to the initiated drawable and returns the pads to the idle tint.
            // TimerMonitor_Started later hides the bar.
            Progress.ProgressDrawable = ContextCompat.GetDrawable(this, Resource.Drawable.initiatedActiveProgress);

            LeftPad.SetColorFilter(Color.ParseColor("#c9c9c9"), PorterDuff.Mode.SrcAtop);
            RightPad.SetColorFilter(Color.ParseColor("#c9c9c9"), PorterDuff.Mode.SrcAtop);
            LeftPad.SetBackgroundResource(Resource.Drawable.touchcontlside_2);
            RightPad.SetBackgroundResource(Resource.Drawable.touchcontlside_2);
        }

        /// <summary>
        /// Starts the solve clock and the 10 ms tick timer, which from here on refreshes the
        /// counters from that clock.
        /// </summary>
        void TimerMonitor_Started() {
            // Both pads go back to the plain background once the solve is running.
            LeftPad.SetBackgroundResource(Resource.Drawable.touchcontlside);
            RightPad.SetBackgroundResource(Resource.Drawable.touchcontlside);

            Progress.Visibility = ViewStates.Invisible;

            // Restart zeroes and starts the stopwatch in one call, so each solve is timed from
            // here. The tick timer starts after it, so its first tick already reads a running
            // clock.
            SolveClock.Restart();
            timer.Start();
        }

        /// <summary>
        /// Splits the stopwatch reading into the three counters by integer division. Example:
        /// 125678 ms gives mins 2, secs 125 % 60 = 5, and millis 678 / 10 * 10 = 670. The cast
        /// applies to elapsed % 1000 before the division, so millis is truncated to tens, not
        /// rounded.
        /// </summary>
        private void SyncCountersToClock() {
            long elapsed = SolveClock.ElapsedMilliseconds;
            mins = (int)(elapsed / 60000);
            secs = (int)(elapsed / 1000 % 60);
            millis = (int)(elapsed % 1000) / 10 * 10;
        }

        /// <summary>
        /// Handles the monitor's stop: it freezes the stopwatch, switches to the result layout with
        /// the four result buttons, and appends the solve to the stored archive.
        /// </summary>
        async void TimerMonitor_Stopped() {

            // The time string is built from the counters as last written by a tick, not from a
            // fresh read of the stopwatch.
            SolveClock.Stop();

            string TimeString =
                ((mins > 9) ? mins.ToString() : "0" + mins.ToString()) + ":" +
                ((secs > 9) ? secs.ToString() : "0" + secs.ToString()) + ":" +
                ((millis < 100) ? "0" + (millis / 10).ToString() : millis.ToString().Substring(0, 2));

            // Resetting Progress here lets the next InitiationStarted count up from 0, since that
            // loop only adds to the current value.
            Progress.Progress = 0;
            timer.Stop();

            GuideText.Visibility = ViewStates.Invisible;
            AvgHolder.Visibility = ViewStates.Invisible;

            // The left holder moves to minus its own width, the right holder moves right by its
            // width, the time grows to 1.5x, and the bar moves down by its height.
            // ReturnToMainView reverses each of these.
            LeftPadHolder.Animate().X((float)-LeftPadHolder.Width).SetDuration(450).Start();
            RightPadHolder.Animate().X((RightPadHolder.GetX() + RightPadHolder.Width)).SetDuration(450).Start();
            TimeHolder.Animate().ScaleX(1.5f).ScaleY(1.5f).SetDuration(450).Start();
            BottomBar.Animate().Y((BottomBar.GetY() + BottomBar.Height)).SetDuration(450).Start();

            // The result buttons appear only now. Each of them edits the last archive entry, which
            // the task below appends.
            ButtonHolder.Visibility = ViewStates.Visible;

            TimesAndStatsArchive archive = null;

            // Appends one entry to each of the five parallel lists and increments TotalSolves
            // before recomputing and saving. The result buttons later edit or remove this last
            // entry.
            await Task.Run(() => {
                archive = TimesAndStatsArchive.GetTimesAndStats(Settings.Stats.SerialisedTimesAndStats);

                archive.TimeStrings.Add(TimeString);
                archive.TimeInMillis.Add(TimesAndStatsArchive.StringToMillis(TimeString));
                archive.Dates.Add(DateTime.Now.ToString());
                archive.Penalities.Add(false);
                archive.DNFs.Add(false);
                archive.TotalSolves++;

                archive.UpdateStatistics();

                Settings.Stats.SerialisedTimesAndStats = archive.GetSerialisedString();
                try { Settings.Save(); } catch { }
            });
        }

        /// <summary>
        /// Applies one move such as "R", "U'" or "F2" to the 54-sticker array in place. The first
        /// char picks the face, with R, U, F, L, B and D as types 1 to 6. The second char picks a
        /// counter turn (') or a double turn (2).
        /// </summary>
        void Rotate(string Move, char[] CubeState) {
            int type = 0;

            // Only upper-case face letters are accepted. Any other first char leaves type at 0,
            // which matches no case below, so the array is left unchanged.
            if (Move[0] == 'R' || Move[0] == 'U' || Move[0] == 'F' || Move[0] == 'B' || Move[0] == 'D' || Move[0] == 'L') {

                switch (char.ToLower(Move[0])) {
                    case 'r': type = 1; break;
                    case 'u': type = 2; break;
                    case 'f': type = 3; break;
                    case 'l': type = 4; break;
                    case 'b': type = 5; break;
                    case 'd': type = 6; break;
                }
            }

            int direction;
            int multi;

            // A one-char move such as "R" throws IndexOutOfRangeException at Move[1], and the
            // catch treats it as a single clockwise quarter turn. Moves drawn from moveSet always
            // have two chars.
            try {
                // Any second char other than ' and 2 also counts as a plain quarter turn.
                if (Move[1] == '\'') {
                    direction = -1;
                    multi = 1;
                } else if (Move[1] == '2') {
                    direction = 1;
                    multi = 2;
                } else {
                    direction = 1;
                    multi = 1;
                }
            } catch (IndexOutOfRangeException) {
                direction = 1;
                multi = 1;
            }

            char t, t2, t3;

            // Every quarter turn follows one pattern. First, three 4-cycles move the 12 stickers
            // bordering the face, using t, t2 and t3 to hold one side during the shift. Then two
            // 4-cycles turn the face's own block, one for its corners and one for its edges,
            // leaving its centre in place. A double turn is the same quarter turn written out
            // twice.
            switch (type) {
                // R moves the ring of 2/5/8, 51–53, 18/21/24 and 36–38, and turns the o block 9–17
                // around 13. Example: after R, the sticker from 51 sits at 8, the one from 18 at
                // 51, the one from 38 at 18, and the old 8 at 38.
                case 1:
                    switch (multi) {
                        case 1:
                            if (direction == 1) {
                                t = CubeState[8];
                                t2 = CubeState[5];
                                t3 = CubeState[2];
                                CubeState[8] = CubeState[51];
                                CubeState[5] = CubeState[52];
                                CubeState[2] = CubeState[53];
                                CubeState[51] = CubeState[18];
                                CubeState[52] = CubeState[21];
                                CubeState[53] = CubeState[24];
                                CubeState[18] = CubeState[38];
                                CubeState[21] = CubeState[37];
                                CubeState[24] = CubeState[36];
                                CubeState[38] = t;
                                CubeState[37] = t2;
                                CubeState[36] = t3;
                                // Face turn for R: corners move 15→9, 17→15, 11→17, 9→11, and
                                // edges move 12→10, 16→12, 14→16, 10→14. Index 13 is never
                                // touched.
                                t = CubeState[9];
                                t2 = CubeState[10];
                                CubeState[9] = CubeState[15];
                                CubeState[10] = CubeState[12];
                                CubeState[15] = CubeState[17];
                                CubeState[12] = CubeState[16];
                                CubeState[17] = CubeState[11];
                                CubeState[16] = CubeState[14];
                                CubeState[11] = t;
                                CubeState[14] = t2;
                            } else if (direction == -1) {
                                t = CubeState[2];
                                t2 = CubeState[5];
                                t3 = CubeState[8];
                                CubeState[2] = CubeState[36];
                                CubeState[5] = CubeState[37];
                                CubeState[8] = CubeState[38];
                                CubeState[36] = CubeState[24];
                                CubeState[37] = CubeState[21];
                                CubeState[38] = CubeState[18];
                                CubeState[24] = CubeState[53];
                                CubeState[21] = CubeState[52];
                                CubeState[18] = CubeState[51];
                                CubeState[53] = t;
                                CubeState[52] = t2;
                                CubeState[51] = t3;
                                t2 = CubeState[10];
                                t = CubeState[9];
                                CubeState[10] = CubeState[14];
                                CubeState[9] = CubeState[11];
                                CubeState[14] = CubeState[16];
                                CubeState[11] = CubeState[17];
                                CubeState[16] = CubeState[12];
                                CubeState[17] = CubeState[15];
                                CubeState[12] = t2;
                                CubeState[15] = t;
                            }
                            break;
                        // R2 repeats the clockwise R block exactly, so its result equals applying
                        // R twice.
                        case 2:
                            t = CubeState[8];
                            t2 = CubeState[5];
                            t3 = CubeState[2];
                            CubeState[8] = CubeState[51];
                            CubeState[5] = CubeState[52];
                            CubeState[2] = CubeState[53];
                            CubeState[51] = CubeState[18];
                            CubeState[52] = CubeState[21];
                            CubeState[53] = CubeState[24];
                            CubeState[18] = CubeState[38];
                            CubeState[21] = CubeState[37];
                            CubeState[24] = CubeState[36];
                            CubeState[38] = t;
                            CubeState[37] = t2;
                            CubeState[36] = t3;
                            t = CubeState[9];
                            t2 = CubeState[10];
                            CubeState[9] = CubeState[15];
                            CubeState[10] = CubeState[12];
                            CubeState[15] = CubeState[17];
                            CubeState[12] = CubeState[16];
                            CubeState[17] = CubeState[11];
                            CubeState[16] = CubeState[14];
                            CubeState[11] = t;
                            CubeState[14] = t2;

                            t = CubeState[8];
                            t2 = CubeState[5];
                            t3 = CubeState[2];
                            CubeState[8] = CubeState[51];
                            CubeState[5] = CubeState[52];
                            CubeState[2] = CubeState[53];
                            CubeState[51] = CubeState[18];
                            CubeState[52] = CubeState[21];
                            CubeState[53] = CubeState[24];
                            CubeState[18] = CubeState[38];
                            CubeState[21] = CubeState[37];
                            CubeState[24] = CubeState[36];
                            CubeState[38] = t;
                            CubeState[37] = t2;
                            CubeState[36] = t3;
                            t = CubeState[9];
                            t2 = CubeState[10];
                            CubeState[9] = CubeState[15];
                            CubeState[10] = CubeState[12];
                            CubeState[15] = CubeState[17];
                            CubeState[12] = CubeState[16];
                            CubeState[17] = CubeState[11];
                            CubeState[16] = CubeState[14];
                            CubeState[11] = t;
                            CubeState[14] = t2;
                            break;
                    }
                    break;
                // U moves the ring of 0–2, 9–11, 18–20 and 27–29, and turns the y block 36–44
                // around 40. Clockwise, stickers from 9–11 move to 0–2, from 18–20 to 9–11, from
                // 27–29 to 18–20, and the old 0–2 to 27–29.
                case 2:
                    switch (multi) {
                        case 1:
                            if (direction == 1) {
                                t = CubeState[2];
                                t2 = CubeState[1];
                                t3 = CubeState[0];
                                CubeState[2] = CubeState[11];
                                CubeState[1] = CubeState[10];
                                CubeState[0] = CubeState[9];
                                CubeState[11] = CubeState[20];
                                CubeState[10] = CubeState[19];
                                CubeState[9] = CubeState[18];
                                CubeState[20] = CubeState[29];
                                CubeState[19] = CubeState[28];
                                CubeState[18] = CubeState[27];
                                CubeState[29] = t;
                                CubeState[28] = t2;
                                CubeState[27] = t3;
                                t = CubeState[42];
                                t2 = CubeState[39];
                                CubeState[42] = CubeState[44];
                                CubeState[39] = CubeState[43];
                                CubeState[44] = CubeState[38];
                                CubeState[43] = CubeState[41];
                                CubeState[38] = CubeState[36];
                                CubeState[41] = CubeState[37];
                                CubeState[36] = t;
                                CubeState[37] = t2;
                            } else if (direction == -1) {
                                t = CubeState[0];
                                t2 = CubeState[1];
                                t3 = CubeState[2];
                                CubeState[0] = CubeState[27];
                                CubeState[1] = CubeState[28];
                                CubeState[2] = CubeState[29];
                                CubeState[27] = CubeState[18];
                                CubeState[28] = CubeState[19];
                                CubeState[29] = CubeState[20];
                                CubeState[18] = CubeState[9];
                                CubeState[19] = CubeState[10];
                                CubeState[20] = CubeState[11];
                                CubeState[9] = t;
                                CubeState[10] = t2;
                                CubeState[11] = t3;
                                t = CubeState[42];
                                t2 = CubeState[39];
                                CubeState[42] = CubeState[36];
                                CubeState[39] = CubeState[37];
                                CubeState[36] = CubeState[38];
                                CubeState[37] = CubeState[41];
                                CubeState[38] = CubeState[44];
                                CubeState[41] = CubeState[43];
                                CubeState[44] = t;
                                CubeState[43] = t2;
                            }
                            break;
                        // U2 repeats the clockwise U block twice.
                        case 2:
                            t = CubeState[2];
                            t2 = CubeState[1];
                            t3 = CubeState[0];
                            CubeState[2] = CubeState[11];
                            CubeState[1] = CubeState[10];
                            CubeState[0] = CubeState[9];
                            CubeState[11] = CubeState[20];
                            CubeState[10] = CubeState[19];
                            CubeState[9] = CubeState[18];
                            CubeState[20] = CubeState[29];
                            CubeState[19] = CubeState[28];
                            CubeState[18] = CubeState[27];
                            CubeState[29] = t;
                            CubeState[28] = t2;
                            CubeState[27] = t3;
                            t = CubeState[42];
                            t2 = CubeState[39];
                            CubeState[42] = CubeState[44];
                            CubeState[39] = CubeState[43];
                            CubeState[44] = CubeState[38];
                            CubeState[43] = CubeState[41];
                            CubeState[38] = CubeState[36];
                            CubeState[41] = CubeState[37];
                            CubeState[36] = t;
                            CubeState[37] = t2;

                            t = CubeState[2];
                            t2 = CubeState[1];
                            t3 = CubeState[0];
                            CubeState[2] = CubeState[11];
                            CubeState[1] = CubeState[10];
                            CubeState[0] = CubeState[9];
                            CubeState[11] = CubeState[20];
                            CubeState[10] = CubeState[19];
                            CubeState[9] = CubeState[18];
                            CubeState[20] = CubeState[29];
                            CubeState[19] = CubeState[28];
                            CubeState[18] = CubeState[27];
                            CubeState[29] = t;
                            CubeState[28] = t2;
                            CubeState[27] = t3;
                            t = CubeState[42];
                            t2 = CubeState[39];
                            CubeState[42] = CubeState[44];
                            CubeState[39] = CubeState[43];
                            CubeState[44] = CubeState[38];
                            CubeState[43] = CubeState[41];
                            CubeState[38] = CubeState[36];
                            CubeState[41] = CubeState[37];
                            CubeState[36] = t;
                            CubeState[37] = t2;
                            break;
                    }
                    break;
                // F moves the ring of 38/41/44, 29/32/35, 47/50/53 and 9/12/15, and turns the g
                // block 0–8 around 4.
                case 3:
                    switch (multi) {
                        case 1:
                            if (direction == 1) {
                                t = CubeState[38];
                                t2 = CubeState[41];
                                t3 = CubeState[44];
                                CubeState[38] = CubeState[29];
                                CubeState[41] = CubeState[32];
                                CubeState[44] = CubeState[35];
                                CubeState[29] = CubeState[47];
                                CubeState[32] = CubeState[50];
                                CubeState[35] = CubeState[53];
                                CubeState[47] = CubeState[15];
                                CubeState[50] = CubeState[12];
                                CubeState[53] = CubeState[9];
                                CubeState[15] = t;
                                CubeState[12] = t2;
                                CubeState[9] = t3;
                                // Face turn for F: corners move 6→0, 8→6, 2→8, 0→2, and edges move
                                // 3→1, 7→3, 5→7, 1→5.
                                t = CubeState[0];
                                t2 = CubeState[1];
                                CubeState[0] = CubeState[6];
                                CubeState[1] = CubeState[3];
                                CubeState[6] = CubeState[8];
                                CubeState[3] = CubeState[7];
                                CubeState[8] = CubeState[2];
                                CubeState[7] = CubeState[5];
                                CubeState[2] = t;
                                CubeState[5] = t2;
                            } else if (direction == -1) {
                                t = CubeState[38];
                                t2 = CubeState[41];
                                t3 = CubeState[44];
                                CubeState[38] = CubeState[15];
                                CubeState[41] = CubeState[12];
                                CubeState[44] = CubeState[9];
                                CubeState[15] = CubeState[47];
                                CubeState[12] = CubeState[50];
                                CubeState[9] = CubeState[53];
                                CubeState[47] = CubeState[29];
                                CubeState[50] = CubeState[32];
                                CubeState[53] = CubeState[35];
                                CubeState[29] = t;
                                CubeState[32] = t2;
                                CubeState[35] = t3;
                                t = CubeState[0];
                                t2 = CubeState[1];
                                CubeState[0] = CubeState[2];
                                CubeState[1] = CubeState[5];
                                CubeState[2] = CubeState[8];
                                CubeState[5] = CubeState[7];
                                CubeState[8] = CubeState[6];
                                CubeState[7] = CubeState[3];
                                CubeState[6] = t;
                                CubeState[3] = t2;
                            }
                            break;
                        // F2 repeats the clockwise F block twice.
                        case 2:
                            t = CubeState[38];
                            t2 = CubeState[41];
                            t3 = CubeState[44];
                            CubeState[38] = CubeState[29];
                            CubeState[41] = CubeState[32];
                            CubeState[44] = CubeState[35];
                            CubeState[29] = CubeState[47];
                            CubeState[32] = CubeState[50];
                            CubeState[35] = CubeState[53];
                            CubeState[47] = CubeState[15];
                            CubeState[50] = CubeState[12];
                            CubeState[53] = CubeState[9];
                            CubeState[15] = t;
                            CubeState[12] = t2;
                            CubeState[9] = t3;
                            t = CubeState[0];
                            t2 = CubeState[1];
                            CubeState[0] = CubeState[6];
                            CubeState[1] = CubeState[3];
                            CubeState[6] = CubeState[8];
                            CubeState[3] = CubeState[7];
                            CubeState[8] = CubeState[2];
                            CubeState[7] = CubeState[5];
                            CubeState[2] = t;
                            CubeState[5] = t2;

                            t = CubeState[38];
                            t2 = CubeState[41];
                            t3 = CubeState[44];
                            CubeState[38] = CubeState[29];
                            CubeState[41] = CubeState[32];
                            CubeState[44] = CubeState[35];
                            CubeState[29] = CubeState[47];
                            CubeState[32] = CubeState[50];
                            CubeState[35] = CubeState[53];
                            CubeState[47] = CubeState[15];
                            CubeState[50] = CubeState[12];
                            CubeState[53] = CubeState[9];
                            CubeState[15] = t;
                            CubeState[12] = t2;
                            CubeState[9] = t3;
                            t = CubeState[0];
                            t2 = CubeState[1];
                            CubeState[0] = CubeState[6];
                            CubeState[1] = CubeState[3];
                            CubeState[6] = CubeState[8];
                            CubeState[3] = CubeState[7];
                            CubeState[8] = CubeState[2];
                            CubeState[7] = CubeState[5];
                            CubeState[2] = t;
                            CubeState[5] = t2;
                            break;
                    }
                    break;
                // L moves the ring of 0/3/6, 42–44, 20/23/26 and 45–47, and turns the r block
                // 27–35 around 31.
                case 4:
                    switch (multi) {
                        case 1:
                            if (direction == 1) {
                                t = CubeState[0];
                                t2 = CubeState[3];
                                t3 = CubeState[6];
                                CubeState[0] = CubeState[42];
                                CubeState[3] = CubeState[43];
                                CubeState[6] = CubeState[44];
                                CubeState[42] = CubeState[26];
                                CubeState[43] = CubeState[23];
                                CubeState[44] = CubeState[20];
                                CubeState[26] = CubeState[47];
                                CubeState[23] = CubeState[46];
                                CubeState[20] = CubeState[45];
                                CubeState[47] = t;
                                CubeState[46] = t2;
                                CubeState[45] = t3;
                                t = CubeState[27];
                                t2 = CubeState[28];
                                CubeState[27] = CubeState[33];
                                CubeState[28] = CubeState[30];
                                CubeState[33] = CubeState[35];
                                CubeState[30] = CubeState[34];
                                CubeState[35] = CubeState[29];
                                CubeState[34] = CubeState[32];
                                CubeState[29] = t;
                                CubeState[32] = t2;
                            } else if (direction == -1) {
                                t = CubeState[6];
                                t2 = CubeState[3];
                                t3 = CubeState[0];
                                CubeState[6] = CubeState[45];
                                CubeState[3] = CubeState[46];
                                CubeState[0] = CubeState[47];
                                CubeState[45] = CubeState[20];
                                CubeState[46] = CubeState[23];
                                CubeState[47] = CubeState[26];
                                CubeState[20] = CubeState[44];
                                CubeState[23] = CubeState[43];
                                CubeState[26] = CubeState[42];
                                CubeState[44] = t;
                                CubeState[43] = t2;
                                CubeState[42] = t3;
                                t = CubeState[27];
                                t2 = CubeState[28];
                                CubeState[27] = CubeState[29];
                                CubeState[28] = CubeState[32];
                                CubeState[29] = CubeState[35];
                                CubeState[32] = CubeState[34];
                                CubeState[35] = CubeState[33];
                                CubeState[34] = CubeState[30];
                                CubeState[33] = t;
                                CubeState[30] = t2;
                            }
                            break;
                        // L2 repeats the clockwise L block twice.
                        case 2:
                            t = CubeState[0];
                            t2 = CubeState[3];
                            t3 = CubeState[6];
                            CubeState[0] = CubeState[42];
                            CubeState[3] = CubeState[43];
                            CubeState[6] = CubeState[44];
                            CubeState[42] = CubeState[26];
                            CubeState[43] = CubeState[23];
                            CubeState[44] = CubeState[20];
                            CubeState[26] = CubeState[47];
                            CubeState[23] = CubeState[46];
                            CubeState[20] = CubeState[45];
                            CubeState[47] = t;
                            CubeState[46] = t2;
                            CubeState[45] = t3;
                            t = CubeState[27];
                            t2 = CubeState[28];
                            CubeState[27] = CubeState[33];
                            CubeState[28] = CubeState[30];
                            CubeState[33] = CubeState[35];
                            CubeState[30] = CubeState[34];
                            CubeState[35] = CubeState[29];
                            CubeState[34] = CubeState[32];
                            CubeState[29] = t;
                            CubeState[32] = t2;
                            t = CubeState[0];
                            t2 = CubeState[3];
                            t3 = CubeState[6];
                            CubeState[0] = CubeState[42];
                            CubeState[3] = CubeState[43];
                            CubeState[6] = CubeState[44];
                            CubeState[42] = CubeState[26];
                            CubeState[43] = CubeState[23];
                            CubeState[44] = CubeState[20];
                            CubeState[26] = CubeState[47];
                            CubeState[23] = CubeState[46];
                            CubeState[20] = CubeState[45];
                            CubeState[47] = t;
                            CubeState[46] = t2;
                            CubeState[45] = t3;
                            t = CubeState[27];
                            t2 = CubeState[28];
                            CubeState[27] = CubeState[33];
                            CubeState[28] = CubeState[30];
                            CubeState[33] = CubeState[35];
                            CubeState[30] = CubeState[34];
                            CubeState[35] = CubeState[29];
                            CubeState[34] = CubeState[32];
                            CubeState[29] = t;
                            CubeState[32] = t2;
                            break;
                    }
                    break;
                // B moves the ring of 36/39/42, 11/14/17, 45/48/51 and 27/30/33, and turns the b
                // block 18–26 around 22.
                case 5:
                    switch (multi) {
                        case 1:
                            if (direction == 1) {
                                t = CubeState[36];
                                t2 = CubeState[39];
                                t3 = CubeState[42];
                                CubeState[36] = CubeState[17];
                                CubeState[39] = CubeState[14];
                                CubeState[42] = CubeState[11];
                                CubeState[17] = CubeState[45];
                                CubeState[14] = CubeState[48];
                                CubeState[11] = CubeState[51];
                                CubeState[45] = CubeState[27];
                                CubeState[48] = CubeState[30];
                                CubeState[51] = CubeState[33];
                                CubeState[27] = t;
                                CubeState[30] = t2;
                                CubeState[33] = t3;
                                t = CubeState[18];
                                t2 = CubeState[19];
                                CubeState[18] = CubeState[24];
                                CubeState[19] = CubeState[21];
                                CubeState[24] = CubeState[26];
                                CubeState[21] = CubeState[25];
                                CubeState[26] = CubeState[20];
                                CubeState[25] = CubeState[23];
                                CubeState[20] = t;
                                CubeState[23] = t2;
                            } else if (direction == -1) {
                                t = CubeState[42];
                                t2 = CubeState[39];
                                t3 = CubeState[36];
                                CubeState[42] = CubeState[33];
                                CubeState[39] = CubeState[30];
                                CubeState[36] = CubeState[27];
                                CubeState[33] = CubeState[51];
                                CubeState[30] = CubeState[48];
                                CubeState[27] = CubeState[45];
                                CubeState[51] = CubeState[11];
                                CubeState[48] = CubeState[14];
                                CubeState[45] = CubeState[17];
                                CubeState[11] = t;
                                CubeState[14] = t2;
                                CubeState[17] = t3;
                                t2 = CubeState[19];
                                t = CubeState[18];
                                CubeState[19] = CubeState[23];
                                CubeState[18] = CubeState[20];
                                CubeState[23] = CubeState[25];
                                CubeState[20] = CubeState[26];
                                CubeState[25] = CubeState[21];
                                CubeState[26] = CubeState[24];
                                CubeState[21] = t2;
                                CubeState[24] = t;
                            }
                            break;
                        // B2 repeats the clockwise B block twice.
                        case 2:
                            t = CubeState[36];
                            t2 = CubeState[39];
                            t3 = CubeState[42];
                            CubeState[36] = CubeState[17];
                            CubeState[39] = CubeState[14];
                            CubeState[42] = CubeState[11];
                            CubeState[17] = CubeState[45];
                            CubeState[14] = CubeState[48];
                            CubeState[11] = CubeState[51];
                            CubeState[45] = CubeState[27];
                            CubeState[48] = CubeState[30];
                            CubeState[51] = CubeState[33];
                            CubeState[27] = t;
                            CubeState[30] = t2;
                            CubeState[33] = t3;
                            t = CubeState[18];
                            t2 = CubeState[19];
                            CubeState[18] = CubeState[24];
                            CubeState[19] = CubeState[21];
                            CubeState[24] = CubeState[26];
                            CubeState[21] = CubeState[25];
                            CubeState[26] = CubeState[20];
                            CubeState[25] = CubeState[23];
                            CubeState[20] = t;
                            CubeState[23] = t2;

                            t = CubeState[36];
                            t2 = CubeState[39];
                            t3 = CubeState[42];
                            CubeState[36] = CubeState[17];
                            CubeState[39] = CubeState[14];
                            CubeState[42] = CubeState[11];
                            CubeState[17] = CubeState[45];
                            CubeState[14] = CubeState[48];
                            CubeState[11] = CubeState[51];
                            CubeState[45] = CubeState[27];
                            CubeState[48] = CubeState[30];
                            CubeState[51] = CubeState[33];
                            CubeState[27] = t;
                            CubeState[30] = t2;
                            CubeState[33] = t3;
                            t = CubeState[18];
                            t2 = CubeState[19];
                            CubeState[18] = CubeState[24];
                            CubeState[19] = CubeState[21];
                            CubeState[24] = CubeState[26];
                            CubeState[21] = CubeState[25];
                            CubeState[26] = CubeState[20];
                            CubeState[25] = CubeState[23];
                            CubeState[20] = t;
                            CubeState[23] = t2;
                            break;
                    }
                    break;
                // D moves the ring of 6–8, 33–35, 24–26 and 15–17, and turns the w block 45–53
                // around 49.
                case 6:
                    switch (multi) {
                        case 1:
                            if (direction == 1) {
                                t = CubeState[6];
                                t2 = CubeState[7];
                                t3 = CubeState[8];
                                CubeState[6] = CubeState[33];
                                CubeState[7] = CubeState[34];
                                CubeState[8] = CubeState[35];
                                CubeState[33] = CubeState[24];
                                CubeState[34] = CubeState[25];
                                CubeState[35] = CubeState[26];
                                CubeState[24] = CubeState[15];
                                CubeState[25] = CubeState[16];
                                CubeState[26] = CubeState[17];
                                CubeState[15] = t;
                                CubeState[16] = t2;
                                CubeState[17] = t3;
                                t = CubeState[47];
                                t2 = CubeState[50];
                                CubeState[47] = CubeState[45];
                                CubeState[50] = CubeState[46];
                                CubeState[45] = CubeState[51];
                                CubeState[46] = CubeState[48];
                                CubeState[51] = CubeState[53];
                                CubeState[48] = CubeState[52];
                                CubeState[53] = t;
                                CubeState[52] = t2;
                            } else if (direction == -1) {
                                t = CubeState[8];
                                t2 = CubeState[7];
                                t3 = CubeState[6];
                                CubeState[8] = CubeState[17];
                                CubeState[7] = CubeState[16];
                                CubeState[6] = CubeState[15];
                                CubeState[17] = CubeState[26];
                                CubeState[16] = CubeState[25];
                                CubeState[15] = CubeState[24];
                                CubeState[26] = CubeState[35];
                                CubeState[25] = CubeState[34];
                                CubeState[24] = CubeState[33];
                                CubeState[35] = t;
                                CubeState[34] = t2;
                                CubeState[33] = t3;
                                t2 = CubeState[50];
                                t = CubeState[47];
                                CubeState[50] = CubeState[52];
                                CubeState[47] = CubeState[53];
                                CubeState[52] = CubeState[48];
                                CubeState[53] = CubeState[51];
                                CubeState[48] = CubeState[46];
                                CubeState[51] = CubeState[45];
                                CubeState[46] = t2;
                                CubeState[45] = t;
                            }
                            break;
                        // D2 repeats the clockwise D block twice.
                        case 2:
                            t = CubeState[6];
                            t2 = CubeState[7];
                            t3 = CubeState[8];
                            CubeState[6] = CubeState[33];
                            CubeState[7] = CubeState[34];
                            CubeState[8] = CubeState[35];
                            CubeState[33] = CubeState[24];
                            CubeState[34] = CubeState[25];
                            CubeState[35] = CubeState[26];
                            CubeState[24] = CubeState[15];
                            CubeState[25] = CubeState[16];
                            CubeState[26] = CubeState[17];
                            CubeState[15] = t;
                            CubeState[16] = t2;
                            CubeState[17] = t3;
                            t = CubeState[47];
                            t2 = CubeState[50];
                            CubeState[47] = CubeState[45];
                            CubeState[50] = CubeState[46];
                            CubeState[45] = CubeState[51];
                            CubeState[46] = CubeState[48];
                            CubeState[51] = CubeState[53];
                            CubeState[48] = CubeState[52];
                            CubeState[53] = t;
                            CubeState[52] = t2;

                            t = CubeState[6];
                            t2 = CubeState[7];
                            t3 = CubeState[8];
                            CubeState[6] = CubeState[33];
                            CubeState[7] = CubeState[34];
                            CubeState[8] = CubeState[35];
                            CubeState[33] = CubeState[24];
                            CubeState[34] = CubeState[25];
                            CubeState[35] = CubeState[26];
                            CubeState[24] = CubeState[15];
                            CubeState[25] = CubeState[16];
                            CubeState[26] = CubeState[17];
                            CubeState[15] = t;
                            CubeState[16] = t2;
                            CubeState[17] = t3;
                            t = CubeState[47];
                            t2 = CubeState[50];
                            CubeState[47] = CubeState[45];
                            CubeState[50] = CubeState[46];
                            CubeState[45] = CubeState[51];
                            CubeState[46] = CubeState[48];
                            CubeState[51] = CubeState[53];
                            CubeState[48] = CubeState[52];
                            CubeState[53] = t;
                            CubeState[52] = t2;
                            break;
                    }
                    break;
            }
        }
    }
}
