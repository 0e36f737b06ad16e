/*
 * Plays back a cube solution one move at a time. The launching Intent supplies the move list, the
 * move count and a 54-character sticker string. The moves are shown as a sliding strip of tiles, a
 * 3D cube in a WebView is turned by queueing twists through JavaScript, and a flat sticker map is
 * updated to match. MovesDone is the shared cursor: NextButton_Click, Previous_Click, the seek bar
 * handler and the autoplay loop in StartPlay all move it, and each must keep the strip offset, the
 * WebView queue, the progress labels, the seek bar and CubeState in step. Rotate permutes
 * CubeState for one move, and UpdateState repaints the sticker views from it. The speed, tutorial
 * and finish dialogs pause autoplay, and the first two can resume it when they close.
 */
using System;
using System.IO;
using System.Threading;
using System.Collections.Generic;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Views.Animations;
using Android.Webkit;
using Android.Widget;
using Android.OS;
using Android.Util;
using Xamarin.Essentials;
using Felipecsl.GifImageViewLibrary;
using Android.Runtime;
using Android.Animation;
using Android.Content.PM;
using Android.Gms.Ads;
using Android.Text;
using Android.Text.Style;
using AndroidX.Core.Content;

namespace CubeX.Activities {
    /// <summary>
    /// Started with the extras "SOL" (move tokens), "LEN" (move count) and "STAT" (sticker string),
    /// plus an optional "PAT" flag that OnCreate does not read and that only changes the finish
    /// popup's title. The screen is fixed to portrait in OnCreate.
    /// </summary>
    [Activity(Label = "Solver")]
    public class SolveUI : Activity {
        /// <summary>
        /// True while autoplay should keep stepping. The loop in StartPlay rereads it before every
        /// move, so clearing it stops playback once the current wait ends, not at once.
        /// </summary>
        private bool Playing;
        /// <summary>
        /// Guards StartBlinkStatusText so that only one blink loop runs at a time; the loop sets it
        /// on entry and clears it when it ends.
        /// </summary>
        private bool Animating;
        /// <summary>
        /// Set for the whole life of the autoplay loop in StartPlay. While it is set, another
        /// StartPlay call only flips Playing and returns, so two loops never step the cube
        /// together.
        /// </summary>
        private bool PlayLoopRunning;
        /// <summary>
        /// Set the first time the finish popup is scheduled. Both the last manual step and the end
        /// of the autoplay loop check it, so the popup opens at most once per screen.
        /// </summary>
        private bool NoRateFlag;

        /// <summary>
        /// Move count from "LEN". It is the seek bar's maximum, the divisor of the percent label
        /// and the number of move tiles built in OnCreate.
        /// </summary>
        private int Length;
        /// <summary>
        /// Moves applied so far, from 0 to Length. Solution[MovesDone] is the next move to play,
        /// and AlgHoldList[MovesDone + 1] is its tile.
        /// </summary>
        private int MovesDone;
        /// <summary>
        /// Last snapped value of the speed slider in the speed dialog. It is compared with each new
        /// snapped value so the label and vibration change only when the 50 ms step changes.
        /// </summary>
        private int SeekBackup;

        /// <summary>
        /// One character per sticker, grouped by Rotate into six blocks of nine: 0-8 turn with F,
        /// 9-17 with R, 18-26 with B, 27-35 with L, 36-44 with U and 45-53 with D. CharToColor
        /// turns each character into a colour.
        /// </summary>
        public char[] CubeState;
        /// <summary>
        /// Set to the move being played or undone by the step buttons, and to "x" by a seek bar
        /// jump.
        /// </summary>
        public string CurrentMove;
        /// <summary>
        /// Move tokens in the form Rotate, CmMove and InvertMove parse: a face letter, optionally
        /// followed by ' or 2.
        /// </summary>
        private string[] Solution;

        /// <summary>
        /// Index 0 is the layout's textView7. After OnCreate, index i + 1 holds the tile for
        /// Solution[i], so the list has Length + 1 entries and all of them are resized in
        /// ViewTreeObserver_GlobalLayout.
        /// </summary>
        private readonly List<TextView> AlgHoldList = new List<TextView>();
        private TextView TextProgress;
        private TextView PercentProgress;
        private TextView AutoplayStat;
        private TextView TheTip;
        private TextView Ready;

        private LinearLayout Animator;
        private LinearLayout SolutionHolder;
        private LinearLayout CubeStateHolder;
        private LinearLayout TipAndGif;

        private ImageView NextMoveButton;
        private ImageView PreviousMoveButton;

        /// <summary>
        /// Listener attached to the strip's animator. While its Animating flag is set,
        /// NextButton_Click and Previous_Click return without acting, so a step cannot overlap a
        /// slide.
        /// </summary>
        private LanvinixUtilities.AnimWatcher AlgHolderWatcher;

        private InitLoader CubeViewClient;
        private WebView CubeView;
        private SeekBar seekBar;
        public StateMessenger ChromeClient;
        /// <summary>
        /// An interstitial is built and preloaded only when the session count is above 2 and the
        /// NoAd property is off. Otherwise mInterstitialAd stays null and OnBackPressed uses normal
        /// back navigation.
        /// </summary>
        private void AdManager() {
            if (Settings.Stats.SessionCount > 2 && !Settings.Properties.NoAd) {
                MobileAds.Initialize(ApplicationContext, GetString(Resource.String.admobAppID));
                mInterstitialAd = new InterstitialAd(this) {
                    AdUnitId = GetString(Resource.String.admobOpen),
                    AdListener = new AdListener(this, false)
                };
                mInterstitialAd.LoadAd(new Android.Gms.Ads.AdRequest.Builder().Build());
            }
        }
        /// <summary>
        /// Setup order matters. The extras are read first because the tile loop and seek bar need
        /// Length. The cube page is copied and its colour script written before LoadUrl. The step
        /// controls stay disabled until Ready is tapped, and layout-dependent sizing is posted to
        /// run after the first layout pass.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState) {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.SolveUI);
            RequestedOrientation = ScreenOrientation.Portrait;

            // Hides the action bar, paints the status bar dark and keeps the screen on for as long
            // as the solution plays.
            ActionBar.Hide();
            Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);
            Window.SetStatusBarColor(Color.ParseColor("#181818"));
            Window.AddFlags(WindowManagerFlags.KeepScreenOn);

            // "STAT" goes straight into ToCharArray, so the extra must be present. "LEN" defaults
            // to 0, and it must not exceed the length of the "SOL" array, because the tile loop
            // reads Solution[Length - 1 - i].
            Solution = Intent.GetStringArrayExtra("SOL");
            Length = Intent.GetIntExtra("LEN", 0);
            CubeState = Intent.GetStringExtra("STAT").ToCharArray();
            CurrentMove = "";
            MovesDone = 0;
            Typeface Sansation = Typeface.CreateFromAsset(Assets, "fonts/Sansation-Regular.ttf");
            Typeface Exo = Typeface.CreateFromAsset(Assets, "fonts/Exo-ExtraBold.ttf");
            CubeStateHolder = FindViewById<LinearLayout>(Resource.Id.CubeStateHolder);
            SolutionHolder = FindViewById<LinearLayout>(Resource.Id.AlgHolderHolder);
            TipAndGif = FindViewById<LinearLayout>(Resource.Id.TipAndGif);
            Animator = FindViewById<LinearLayout>(Resource.Id.Animator);
            CubeView = FindViewById<WebView>(Resource.Id.webView1);
            TheTip = FindViewById<TextView>(Resource.Id.TheTip);
            // The WebView gets its own client and chrome-client objects, with JavaScript turned on
            // and a transparent background so the 3D cube is drawn over the layout.
            CubeViewClient = new InitLoader(this, CubeView);
            CubeView.Tag = true;
            CubeView.SetWebViewClient(CubeViewClient);
            CubeView.Settings.JavaScriptEnabled = true;
            CubeView.SetBackgroundColor(Color.Transparent);
            ChromeClient = new StateMessenger(this, CubeView);
            CubeView.SetWebChromeClient(ChromeClient);
            // MakeCuber must run before SetCuberColors, which writes into the cuber/scripts folder
            // that MakeCuber creates. Both must finish before LoadUrl, so the page reads the
            // colors.js written for this session.
            MakeCuber(this);

            // The custom branch passes scheme entries 0, 4, 1, 5, 3, 2 into the six template
            // slots. The default branch fills the same slots with fixed colours, in the same order
            // by CharToColor index (g=0, y=4, o=1, w=5, r=3, b=2).
            if (Settings.UserPeferences.CustomSchemeEnabled) {
                SetCuberColors(Settings.Properties.SchemeColors[0],
                               Settings.Properties.SchemeColors[4],
                               Settings.Properties.SchemeColors[1],
                               Settings.Properties.SchemeColors[5],
                               Settings.Properties.SchemeColors[3],
                               Settings.Properties.SchemeColors[2]);
                // In custom-scheme mode, the second child of the tip layout is removed and the tip
                // gets larger text.
                FindViewById<LinearLayout>(Resource.Id.TipLayout000).RemoveViewAt(1);
                TheTip.SetTypeface(Sansation, TypefaceStyle.Bold);
                TheTip.SetTextSize(ComplexUnitType.Dip, 15);
                Color X = Color.ParseColor(Settings.Properties.SchemeColors[0]);
                Color Y = Color.ParseColor(Settings.Properties.SchemeColors[1]);
                Color Z = Color.ParseColor(Settings.Properties.SchemeColors[4]);
                // The tip string must contain three "██" marks. Each search starts one character
                // past the previous hit, and each two-character mark is coloured with scheme
                // entries 0, 1 and 4 in turn. Fewer marks would leave IndexOf at -1, an invalid
                // span start.
                string s = Resources.GetString(Resource.String.NotColorBlind00);
                SpannableString spanString = new SpannableString(s);
                int tempInt = s.IndexOf("██");
                int tempInt2 = s.IndexOf("██", tempInt + 1);
                int tempInt3 = s.IndexOf("██", tempInt2 + 1);
                spanString.SetSpan(new ForegroundColorSpan(X), tempInt, tempInt + 2, 0);
                spanString.SetSpan(new ForegroundColorSpan(Y), tempInt2, tempInt2 + 2, 0);
                spanString.SetSpan(new ForegroundColorSpan(Z), tempInt3, tempInt3 + 2, 0);
                TheTip.SetText(spanString, TextView.BufferType.Spannable);

            } else {
                // Without a custom scheme, the tip keeps its layout text at a smaller size, and
                // the colour script gets fixed colours equal to CharToColor's defaults, apart from
                // the white slot.
                TheTip.SetTypeface(Sansation, TypefaceStyle.Bold);
                TheTip.SetTextSize(ComplexUnitType.Dip, 12);
                SetCuberColors("#00AA00",
                               "#EEDD00",
                               "#FF6600",
                               "#EEEEEE",
                               "#FF0000",
                               "#0061FF");
            }

            // The back arrow calls OnBackPressed, so it follows the same interstitial rule as the
            // hardware back key.
            FindViewById<ImageView>(Resource.Id.imageView2).SetOnTouchListener(new ButtonAnimator(this, () => OnBackPressed(), ButtonAnimator.AnimaionStyles.Spotify));
            // Loads the page copied into internal storage, not the asset itself, so the freshly
            // generated colors.js is used.
            CubeView.LoadUrl("file:///" + FilesDir.Path + Java.IO.File.Separator + "cuber" + Java.IO.File.Separator + "index.html");

            // Seek bar positions 0 to Length match MovesDone values one to one. Only drags by the
            // user are acted on in SeekBar_ProgressChanged.
            seekBar = FindViewById<SeekBar>(Resource.Id.seekBar);
            seekBar.ProgressChanged += SeekBar_ProgressChanged;
            seekBar.Max = Length;

            AutoplayStat = FindViewById<TextView>(Resource.Id.textView6);
            AutoplayStat.SetTypeface(Sansation, TypefaceStyle.Bold);
            AutoplayStat.SetTextSize(ComplexUnitType.Dip, 11);
            // Each status text change waits the cube speed plus 400 ms, then sets cube.isRotating
            // to 1 if the text is the Solved string and to 0 otherwise. Every change starts its
            // own delayed write, so quick changes produce several writes, applied in the order
            // their delays end.
            AutoplayStat.TextChanged += async (a, b) => {
                await Task.Delay(Settings.UserPeferences.CubeSpeedDuration + 400);
                CubeView.EvaluateJavascript("cube.isRotating=" + (AutoplayStat.Text == Resources.GetString(Resource.String.Solved) ? "1;" : "0;"), null);
            };
            // Overflow menu with three actions: copy the solution joined by spaces to the
            // clipboard, open the speed dialog (with a null sender), or show the tutorial as a
            // dismissable dialog.
            FindViewById<ImageView>(Resource.Id.imageView7).Click += (s, arg) => {
                PopupMenu pop = new PopupMenu(this, FindViewById(Resource.Id.MenuAnchor));
                pop.MenuInflater.Inflate(Resource.Menu.Ut, pop.Menu);
                pop.MenuItemClick += (se, argu) => {
                    switch (argu.Item.ItemId) {
                        case Resource.Id.way1:
                            (GetSystemService(ClipboardService) as ClipboardManager).PrimaryClip = ClipData.NewPlainText("Solution", string.Join(" ", Solution));
                            Toast.MakeText(this, Resources.GetString(Resource.String.Copied), ToastLength.Short).Show();
                            break;
                        case Resource.Id.way2:
                            SolveUI_LongClick(null, null);
                            break;
                        case Resource.Id.way3:
                            ShowSolveTutorDailog(false);
                            break;
                    }
                };
                pop.Show();
            };

            TextProgress = FindViewById<TextView>(Resource.Id.TextProgress);
            TextProgress.SetTypeface(Sansation, TypefaceStyle.Bold);
            TextProgress.SetTextSize(ComplexUnitType.Dip, 11);
            // Progress starts at "0/Length"; the step handlers and the seek handler rewrite it.
            TextProgress.Text = "0/" + Length.ToString();

            PercentProgress = FindViewById<TextView>(Resource.Id.PercentProgress);
            PercentProgress.SetTypeface(Sansation, TypefaceStyle.Bold);
            PercentProgress.SetTextSize(ComplexUnitType.Dip, 11);

            // The layout's first tile becomes AlgHoldList[0]; the generated move tiles are
            // inserted after it.
            AlgHoldList.Add(FindViewById<TextView>(Resource.Id.textView7));
            Ready = FindViewById<TextView>(Resource.Id.Ready);
            Ready.SetTextSize(ComplexUnitType.Dip, 45);
            Ready.SetTypeface(Exo, TypefaceStyle.Bold);
            // Ready waits for VerifyRender on a worker thread, slides the tip panel off the left
            // edge by one screen width, removes the first child of the tapped view's parent, and
            // unlocks Next and the seek bar. Previous stays disabled because MovesDone is still 0.
            Ready.Click += async (e, v) => {
                await Task.Run(() => CubeViewClient.VerifyRender());
                TipAndGif.Animate().X(-Resources.DisplayMetrics.WidthPixels).SetDuration(150).Start();
                (((TextView)e).Parent as LinearLayout).RemoveViewAt(0);
                NextMoveButton.Enabled = true;
                NextMoveButton.ImageAlpha = 255;
                seekBar.Enabled = true;
            };

            AlgHoldList[0].LongClick += SolveUI_LongClick;
            AlgHoldList[0].SetTypeface(Exo, TypefaceStyle.Bold);
            AlgHoldList[0].SetTextSize(ComplexUnitType.Dip, 45);
            // From here on, the variable Exo holds Sansation Bold, and only the generated move
            // tiles use it.
            Exo = Typeface.CreateFromAsset(Assets, "fonts/Sansation-Bold.ttf");
            // Tiles are inserted at position 1 in reverse order, so they end up in move order.
            // With Length 3, inserting S2, then S1, then S0 at index 1 gives [textView7, S0, S1,
            // S2], and the Animator children follow the same order after child 0.
            for (int i = 0; i < Length; i++) {
                TextView k = new TextView(this);
                k.SetTypeface(Exo, TypefaceStyle.Bold);
                k.SetTextSize(ComplexUnitType.Dip, 65);
                k.SetTextColor(Color.White);
                k.Text = Solution[Length - 1 - i];
                k.Gravity = GravityFlags.Center;
                // Each tile gets its own Drawable instance, built from the template tile's
                // constant state.
                k.Background = AlgHoldList[0].Background.GetConstantState().NewDrawable();
                k.Clickable = true;
                // Tapping a tile toggles autoplay through StartPlay; a long press opens the speed
                // dialog.
                k.Click += AddMove_Click;
                k.LongClick += SolveUI_LongClick;
                AlgHoldList.Insert(1, k);
                Animator.AddView(k, 1);
            }
            NextMoveButton = FindViewById<ImageView>(Resource.Id.next);
            PreviousMoveButton = FindViewById<ImageView>(Resource.Id.previous);
            // Both step buttons and the seek bar start disabled and dimmed to alpha 55. Ready
            // re-enables Next and the seek bar, and the first forward step enables Previous.
            PreviousMoveButton.Enabled = false;
            PreviousMoveButton.ImageAlpha = 55;
            NextMoveButton.Enabled = false;
            NextMoveButton.ImageAlpha = 55;
            seekBar.Enabled = false;
            AlgHolderWatcher = new LanvinixUtilities.AnimWatcher();
            // Every strip slide started through Animator.Animate() reports to AlgHolderWatcher,
            // which blocks steps while a slide runs.
            Animator.Animate().SetListener(AlgHolderWatcher);
            // Press feedback and cancel-by-drag-out live in touch listeners, not click handlers.
            NextMoveButton.SetOnTouchListener(new NextTouchListen(this));
            PreviousMoveButton.SetOnTouchListener(new PreviousTouchListen(this));

            // Posted so it runs after layout, when CubeStateHolder and SolutionHolder have
            // measured sizes.
            CubeStateHolder.Post(() => ViewTreeObserver_GlobalLayout());
            // Fills the sticker map from CubeState on the UI thread.
            FillsCube();
            // Playing is false and the status is not Solved at this point, so the status text
            // starts blinking.
            StartBlinkStatusText();

            AdManager();
            // Counted on every creation of this screen. A failed save is swallowed, so the count
            // may not persist.
            Settings.Stats.SolveCount++;
            try { Settings.Save(); } catch { }
        }

        /// <summary>
        /// Rebuilds cuber/scripts/colors.js. It deletes the old file, reads the colorScript.js
        /// asset, replaces &lt;code1&gt; to &lt;code6&gt; with the six arguments in order, then
        /// writes the text through a memory stream to the file. The folder must already exist,
        /// which MakeCuber ensures. StreamWriter's default encoding (UTF-8) is used.
        /// </summary>
        private void SetCuberColors(string v1, string v2, string v3, string v4, string v5, string v6) {
            new Java.IO.File(FilesDir.Path + Java.IO.File.Separator + "cuber" + Java.IO.File.Separator + "scripts" + Java.IO.File.Separator + "colors.js").Delete();
            var Temp = new StreamReader(Assets.Open("colorScript.js")).ReadToEnd().Replace("<code1>", v1).Replace("<code2>", v2).Replace("<code3>", v3).Replace("<code4>", v4).Replace("<code5>", v5).Replace("<code6>", v6);
            var Files = FilesDir.Path + Java.IO.File.Separator + "cuber" + Java.IO.File.Separator + "scripts" + Java.IO.File.Separator + "colors.js";
            MemoryStream Data = new MemoryStream();
            StreamWriter Writer = new StreamWriter(Data);
            Writer.Write(Temp);
            Writer.Flush();
            Data.Position = 0;
            Java.IO.OutputStream Out = new Java.IO.FileOutputStream(Files);
            byte[] buf = new byte[1024];
            int len;
            // Read returns 0 at the end of the stream, which ends the loop. The last chunk can be
            // shorter than the buffer, so only len bytes are written each time.
            while ((len = Data.Read(buf, 0, buf.Length)) > 0)
                Out.Write(buf, 0, len);
            Out.Flush();
            Out.Close();
            Data.Close();
        }

        /// <summary>
        /// Copies the cube page from assets into files/cuber. It skips the copy when cuber already
        /// exists with exactly three entries, which is what this method creates: index.html plus
        /// the scripts and styles folders. Any other count triggers a full copy over the existing
        /// files. Being static, it can run from any Context.
        /// </summary>
        internal static void MakeCuber(Android.Content.Context context) {
            Java.IO.File Cube = new Java.IO.File(context.FilesDir.Path + Java.IO.File.Separator + "cuber");
            if (Cube.Exists() && Cube.ListFiles().Length == 3)
                return;
            string filesPath = context.FilesDir.Path;
            string[] scripts = new string[] { "colors.js", "cubelets.js", "cubes.js", "directions.js", "erno.js", "folds.js", "groups.js", "queues.js", "slices.js", "twists.js" };
            string[] vendor = new string[] { "CSS3DRenderer.js", "jquery.js", "skip.js", "SVGRenderer.js", "three.min.js", "TrackballControls.js", "tween.min.js" };
            // Mkdirs on the deepest path also creates cuber and cuber/scripts.
            new Java.IO.File(filesPath + Java.IO.File.Separator + "cuber" + Java.IO.File.Separator + "scripts" + Java.IO.File.Separator + "vendor").Mkdirs();
            new Java.IO.File(filesPath + Java.IO.File.Separator + "cuber" + Java.IO.File.Separator + "styles").Mkdirs();
            // The colors.js copied here is overwritten by SetCuberColors every time SolveUI opens.
            LanvinixUtilities.CopyFileFromAssets("cuber/index.html", filesPath);
            LanvinixUtilities.CopyFileFromAssets("cuber/styles/base.css", filesPath);
            foreach (string x in scripts)
                LanvinixUtilities.CopyFileFromAssets("cuber/scripts/" + x, filesPath);
            foreach (string x in vendor)
                LanvinixUtilities.CopyFileFromAssets("cuber/scripts/vendor/" + x, filesPath);
        }

        /// <summary>
        /// Shows a three-page tutorial. After layout, the page holder is widened to three times its
        /// width, and the two buttons slide it one holder width at a time while Step (0-2) tracks
        /// the page. When mandatory is true, back and outside taps cannot dismiss it, so Butt2 on
        /// the last page is the only exit. Autoplay is paused for the dialog.
        /// </summary>
        public void ShowSolveTutorDailog(bool mandatory) {
            int Step = 0;
            int ScreenWidth = 0;
            Typeface Exo = Typeface.CreateFromAsset(Assets, "fonts/Sansation-Bold.ttf");
            View TutorView = LayoutInflater.Inflate(Resource.Layout.StepDialog, null);
            AlertDialog.Builder Builder = new AlertDialog.Builder(this);
            Builder.SetView(TutorView);
            Builder.SetCancelable(!mandatory);
            AlertDialog Dialog = Builder.Create();
            Dialog.Window.SetBackgroundDrawable(new ColorDrawable(Android.Graphics.Color.Transparent));
            TextView Tip = TutorView.FindViewById<TextView>(Resource.Id.TipLayout000);
            Tip.SetTextSize(ComplexUnitType.Sp, 16);
            Tip.SetTypeface(Exo, TypefaceStyle.Bold);
            // Tip now points at TipLayout195, so the page counter updates below write to that
            // view.
            Tip = TutorView.FindViewById<TextView>(Resource.Id.TipLayout195);
            Tip.SetTextSize(ComplexUnitType.Sp, 13);
            Tip.SetTypeface(Exo, TypefaceStyle.Bold);
            TextView T0 = TutorView.FindViewById<TextView>(Resource.Id.textView1);
            T0.SetTextSize(ComplexUnitType.Sp, 15);
            T0.SetTypeface(Exo, TypefaceStyle.Bold);
            TextView T1 = TutorView.FindViewById<TextView>(Resource.Id.textView2);
            T1.SetTextSize(ComplexUnitType.Sp, 15);
            T1.SetTypeface(Exo, TypefaceStyle.Bold);
            TextView T2 = TutorView.FindViewById<TextView>(Resource.Id.textView3);
            T2.SetTextSize(ComplexUnitType.Sp, 15);
            T2.SetTypeface(Exo, TypefaceStyle.Bold);
            TextView Butt1 = TutorView.FindViewById<TextView>(Resource.Id.butt1);
            Butt1.SetTextSize(ComplexUnitType.Sp, 13);
            Butt1.SetTypeface(Exo, TypefaceStyle.Bold);
            TextView Butt2 = TutorView.FindViewById<TextView>(Resource.Id.butt2);
            Butt2.SetTextSize(ComplexUnitType.Sp, 13);
            Butt2.SetTypeface(Exo, TypefaceStyle.Bold);
            LinearLayout HolderToAnimate = TutorView.FindViewById<LinearLayout>(Resource.Id.TutHolder);
            LanvinixUtilities.AnimWatcher SolveUiAnimWatcher = new LanvinixUtilities.AnimWatcher();
            HolderToAnimate.Animate().SetListener(SolveUiAnimWatcher);
            // Posted so the holder's Width is measured. ScreenWidth stays 0 until this runs, so a
            // button press before then slides by 0.
            TutorView.FindViewById<LinearLayout>(Resource.Id.TutHolder).Post(() => {
                ScreenWidth = HolderToAnimate.Width;
                HolderToAnimate.LayoutParameters.Width = ScreenWidth * 3;
                HolderToAnimate.RequestLayout();
            });
            Butt2.Click += (a, b) => {
                // While the AnimWatcher's Animating flag is set, taps are ignored, so a slide cannot
                // start on top of one already running.
                if (SolveUiAnimWatcher.Animating)
                    return;
                // Page k sits at x offset -k * ScreenWidth. Step 0 shows Back and moves to page 2.
                // Step 1 moves to page 3 and relabels the button OK. Step 2 records that the
                // tutorial was completed, saves and dismisses.
                if (Step == 0) {
                    Butt1.Visibility = ViewStates.Visible;
                    HolderToAnimate.Animate().XBy(-ScreenWidth).SetDuration(350).Start();
                    Tip.Text = "2/3";
                    Step++;
                    return;
                } else if (Step == 1) {
                    HolderToAnimate.Animate().XBy(-ScreenWidth).SetDuration(350).Start();
                    Butt2.Text = Resources.GetString(Resource.String.OK);
                    Tip.Text = "3/3";
                    Step++;
                    return;
                } else if (Step == 2) {
                    Settings.Stats.SolveTutored = true;
                    try { Settings.Save(); } catch { }
                    if (!IsFinishing)
                        Dialog.Dismiss();
                }
            };
            // Back reverses one step. From page 3 it restores the Next label. From page 2 it hides
            // Back again. On page 1 it does nothing.
            Butt1.Click += (a, b) => {
                if (SolveUiAnimWatcher.Animating)
                    return;
                if (Step == 2) {
                    Butt2.Text = Resources.GetString(Resource.String.Next);
                    Tip.Text = "2/3";
                    HolderToAnimate.Animate().XBy(ScreenWidth).SetDuration(350).Start();
                    Step--;
                    return;
                } else if (Step == 1) {
                    Tip.Text = "1/3";
                    Butt1.Visibility = ViewStates.Gone;
                    HolderToAnimate.Animate().XBy(ScreenWidth).SetDuration(350).Start();
                    Step--;
                }
            };
            // B keeps the autoplay state for the dismiss handler. Clearing Playing makes the
            // running loop in StartPlay stop before its next move.
            B = Playing;
            Playing = false;
            // After a 750 ms sleep on a worker thread, StartPlay runs on the UI thread. If the old
            // loop is still waiting, PlayLoopRunning is set, so StartPlay flips Playing back to
            // true and that same loop continues. Otherwise a new loop starts.
            Dialog.DismissEvent += (a, b) => {
                if (B) {
                    Task.Factory.StartNew(() => {
                        Thread.Sleep(750);
                    }).ContinueWith((c) => {
                        RunOnUiThread(() => StartPlay(null));
                    });
                }
            };
            if (!IsFinishing)
                Dialog.Show();
        }

        /// <summary>
        /// Jumps to the seek bar position. Programmatic Progress changes from the step buttons
        /// return at once because they are not FromUser. The twist duration is set to 0 so the
        /// queued twists apply instantly. The strip moves to -Progress tile widths, and the moves
        /// between MovesDone and Progress are replayed.
        /// </summary>
        private void SeekBar_ProgressChanged(object sender, SeekBar.ProgressChangedEventArgs e) {
            if (!e.FromUser)
                return;
            CubeView.EvaluateJavascript("cube.setDuration(0);", null);
            Animator.Animate().X(-seekBar.Progress * SolutionHolder.Width).SetDuration(300).Start();
            if (Playing)
                AutoplayStat.Text = Resources.GetString(Resource.String.Playing) + " • " + SpeedString();
            else {
                AutoplayStat.Text = Resources.GetString(Resource.String.Paused);
                StartBlinkStatusText();
            }
            // A positive Offset means moving back. MovesDone 5 and Progress 2 give Offset 3 and X
            // = Solution[2..4], undone as the inverse of [4], then [3], then [2]. MovesDone 2 and
            // Progress 5 replay Solution[2..4] forward. Offset 0 copies an empty array.
            int Offset = MovesDone - seekBar.Progress;
            CurrentMove = "x";
            if (Offset > 0) {
                string[] X = SubArray(Solution, seekBar.Progress, Offset);
                for (int i = X.Length - 1; i >= 0; i--) {
                    // Each move updates CubeState through Rotate, which also repaints the map, and
                    // is queued to the 3D cube in CmMove form.
                    string AA = InvertMove(X[i]);
                    Rotate(AA);
                    string v = CmMove(AA);
                    CubeView.EvaluateJavascript("cube.twistQueue.add('" + v + "');", null);
                }
            } else {
                foreach (string i in SubArray(Solution, MovesDone, -Offset)) {
                    Rotate(i);
                    string v = CmMove(i);
                    CubeView.EvaluateJavascript("cube.twistQueue.add('" + v + "');", null);
                }
            }
            // MovesDone follows the drag only after all the replayed moves have been queued.
            MovesDone = seekBar.Progress;
            if (TextProgress != null && PercentProgress != null) {
                TextProgress.Text = seekBar.Progress.ToString() + "/" + Length.ToString();
                // Integer percent, rounded down: 2 of 7 gives 200 / 7 = 28.
                PercentProgress.Text = ((seekBar.Progress * 100) / Length).ToString() + "%";
            }
            if (NextMoveButton != null && PreviousMoveButton != null) {
                // Reaching Length disables Next and sets the status to Solved, which also ends the
                // blink loop. Leaving 0 enables Previous and slides the tip panel away. This
                // handler never opens the finish popup.
                if (MovesDone == Length) {
                    NextMoveButton.Enabled = false;
                    NextMoveButton.ImageAlpha = 55;
                    AutoplayStat.Text = Resources.GetString(Resource.String.Solved);
                } else if (!NextMoveButton.Enabled) {
                    NextMoveButton.Enabled = true;
                    NextMoveButton.ImageAlpha = 255;
                }
                if (MovesDone == 0) {
                    PreviousMoveButton.Enabled = false;
                    PreviousMoveButton.ImageAlpha = 55;
                } else if (!PreviousMoveButton.Enabled) {
                    PreviousMoveButton.Enabled = true;
                    PreviousMoveButton.ImageAlpha = 255;
                    TipAndGif.Animate().X(-Resources.DisplayMetrics.WidthPixels).SetDuration(200).Start();
                }
            }
        }

        /// <summary>
        /// Copies length entries starting at index into a new array. A length of 0 gives an empty
        /// array, and a range past the end makes Array.Copy throw.
        /// </summary>
        public static string[] SubArray(string[] data, int index, int length) {
            string[] result = new string[length];
            Array.Copy(data, index, result, 0, length);
            return result;
        }

        /// <summary>
        /// Blinks the status label with the off and on animations: a 200 ms initial wait, then 300
        /// ms after off and 600 ms after on, so 900 ms per cycle. The condition is checked once per
        /// cycle, so the blinking stops up to one cycle after Playing is set or the status becomes
        /// Solved.
        /// </summary>
        private async void StartBlinkStatusText() {
            if (Animating)
                return;
            Animating = true;
            Animation on = AnimationUtils.LoadAnimation(this, Resource.Animation.BlinkOn);
            Animation off = AnimationUtils.LoadAnimation(this, Resource.Animation.BlinkOff);
            await Task.Delay(200);
            while (!Playing && AutoplayStat.Text != Resources.GetString(Resource.String.Solved)) {
                AutoplayStat.StartAnimation(off);
                await Task.Delay(300);
                AutoplayStat.StartAnimation(on);
                await Task.Delay(600);
            }
            Animating = false;
        }
        /// <summary>
        /// Autoplay state when the speed dialog opened; the dismiss handler resumes play when it
        /// was true.
        /// </summary>
        private bool P;
        /// <summary>
        /// Speed dialog, opened by a tile long press or from the overflow menu with null arguments.
        /// It pauses autoplay, shows a slider where 0 means 250 ms, and on dismiss stores slider +
        /// 250 as the new duration, sends setDuration to the cube and resumes play if P.
        /// </summary>
        private void SolveUI_LongClick(object sender, View.LongClickEventArgs e) {
            P = Playing;
            Playing = false;
            View SpeeBoQube = LayoutInflater.Inflate(Resource.Layout.SpeeBoQ, null);
            AlertDialog.Builder Builder = new AlertDialog.Builder(this);
            Builder.SetView(SpeeBoQube);
            AlertDialog Dialog = Builder.Create();
            Dialog.Window.SetBackgroundDrawable(new ColorDrawable(Color.Transparent));
            Typeface Exo = Typeface.CreateFromAsset(Assets, "fonts/Sansation-Bold.ttf");

            TextView T0 = SpeeBoQube.FindViewById<TextView>(Resource.Id.SpeedTitle);
            T0.SetTextSize(ComplexUnitType.Sp, 20);
            T0.SetTypeface(Exo, TypefaceStyle.Bold);
            TextView T1 = SpeeBoQube.FindViewById<TextView>(Resource.Id.SpeedHint);
            T1.SetTextSize(ComplexUnitType.Sp, 13);
            T1.SetTypeface(Exo, TypefaceStyle.Bold);
            TextView but = SpeeBoQube.FindViewById<TextView>(Resource.Id.butt2);
            but.SetTextSize(ComplexUnitType.Sp, 13);
            but.SetTypeface(Exo, TypefaceStyle.Bold);
            but.Click += (a, b) => {
                if (!IsFinishing)
                    Dialog.Dismiss();
            };

            TextView msValue = SpeeBoQube.FindViewById<TextView>(Resource.Id.SpeedValue);
            msValue.SetTextSize(ComplexUnitType.Sp, 13);
            msValue.SetTypeface(Exo, TypefaceStyle.Bold);
            msValue.Text = Settings.UserPeferences.CubeSpeedDuration.ToString() + " ms";

            TextView speedLabel = SpeeBoQube.FindViewById<TextView>(Resource.Id.speedLabel);
            speedLabel.SetTextSize(ComplexUnitType.Sp, 13);
            speedLabel.SetTypeface(Exo, TypefaceStyle.Bold);
            // The opening label is based on the stored duration: under 500 is fast, under 1250 is
            // normal, otherwise slow.
            if (Settings.UserPeferences.CubeSpeedDuration < 500)
                speedLabel.Text = Resources.GetString(Resource.String.fast);
            else if (Settings.UserPeferences.CubeSpeedDuration < 1250)
                speedLabel.Text = Resources.GetString(Resource.String.normal);
            else speedLabel.Text = Resources.GetString(Resource.String.slow);
            SeekBar speedSeek = SpeeBoQube.FindViewById<SeekBar>(Resource.Id.seekBar22233);
            // SeekBackup takes the slider's layout value before the stored speed is applied.
            SeekBackup = speedSeek.Progress;
            speedSeek.Progress = Settings.UserPeferences.CubeSpeedDuration - 250;
            speedSeek.ProgressChanged += (ee, vv) => {
                if (!vv.FromUser)
                    return;
                // Snaps down to a multiple of 50 by integer division: 537 becomes 10 * 50 = 500,
                // shown as 750 ms. Setting Progress here raises ProgressChanged again with
                // FromUser false, which returns at the top.
                int Snapped = speedSeek.Progress;
                Snapped /= 50;
                Snapped *= 50;
                speedSeek.Progress = Snapped;
                // The label and vibration change only when the snapped step differs from the last
                // one, so moving within a step stays silent. These thresholds use the slider
                // value: up to 250 (500 ms) is fast, and up to 1250 (1500 ms) is normal.
                if (SeekBackup != speedSeek.Progress) {
                    msValue.Text = (speedSeek.Progress + 250).ToString() + " ms";
                    if (speedSeek.Progress <= 250)
                        speedLabel.Text = Resources.GetString(Resource.String.fast);
                    else if (speedSeek.Progress <= 1250)
                        speedLabel.Text = Resources.GetString(Resource.String.normal);
                    else speedLabel.Text = Resources.GetString(Resource.String.slow);
                    LanvinixUtilities.VibrateZZ(this, 50);
                }
                SeekBackup = Snapped;
            };
            // DismissEvent fires on the OK button and also on back or an outside tap, so the speed
            // is saved and sent to the cube however the dialog closes.
            Dialog.DismissEvent += (a, b) => {
                Settings.UserPeferences.CubeSpeedDuration = speedSeek.Progress + 250;
                try { Settings.Save(); } catch { }
                CubeView.EvaluateJavascript("cube.setDuration(" + Settings.UserPeferences.CubeSpeedDuration.ToString() + ");", null);
                if (P)
                    StartPlay(null);
            };
            SpeeBoQube.FindViewById<LinearLayout>(Resource.Id.InfoDia2).RequestLayout();
            if (!IsFinishing)
                Dialog.Show();
        }

        private void AddMove_Click(object sender, EventArgs e) {
            StartPlay(null);
        }
        /// <summary>
        /// The Export attribute makes StartPlay reachable from Java under this name, which is why
        /// it takes a View argument that is never used.
        /// </summary>
        [Java.Interop.Export("StartPlay")]
        public async void StartPlay(View v) {
            if (MovesDone == Length)
                return;
            if (PlayLoopRunning) {
                Playing = !Playing;
                if (Playing)
                    AutoplayStat.Text = Resources.GetString(Resource.String.Playing) + " • " + SpeedString();
                else {
                    AutoplayStat.Text = Resources.GetString(Resource.String.Paused);
                    StartBlinkStatusText();
                }
                return;
            }
            PlayLoopRunning = true;
            if (!Playing) {
                Playing = true;
                AutoplayStat.Text = Resources.GetString(Resource.String.Playing) + " • " + SpeedString();
                await Task.Delay(650);
                while (NextMoveButton.Enabled && Playing) {
                    NextButton_Click();
                    try {
                        // After NextButton_Click, AlgHoldList[MovesDone] is the tile of the move
                        // just queued. A trailing "2" marks a half turn, which gets two animation
                        // durations. At 500 ms, "R" waits 1500 ms and "R2" waits 2000 ms.
                        if (AlgHoldList[MovesDone].Text.EndsWith("2"))
                            await Task.Delay((Settings.UserPeferences.CubeSpeedDuration * 2) + 1000);
                        else await Task.Delay(Settings.UserPeferences.CubeSpeedDuration + 1000);
                    } catch { }
                }
                // If Next is still enabled when the loop ends, the user paused. Otherwise the last
                // move was played, so autoplay is switched off and the finish popup opens unless
                // it was already scheduled.
                if (NextMoveButton.Enabled) {
                    AutoplayStat.Text = Resources.GetString(Resource.String.Paused);
                    StartBlinkStatusText();
                } else {
                    Playing = false;
                    if (!NoRateFlag) {
                        NoRateFlag = true;
                        DisplayFinished();
                    }
                }
            } else {
                Playing = false;
                AutoplayStat.Text = Resources.GetString(Resource.String.Paused);
                StartBlinkStatusText();
            }
            // Cleared only after the loop exits, so toggles during the loop's final wait are still
            // taken by this loop.
            PlayLoopRunning = false;
        }
        /// <summary>
        /// Shows the finish popup after a 1650 ms delay. The same gif bytes feed both gif views,
        /// and a load failure leaves them empty. The title depends on the "PAT" extra and on
        /// UseKociemba, and the move-count line uses the singular string only when Length is
        /// exactly 1.
        /// </summary>
        private async void DisplayFinished() {
            await Task.Delay(1650);
            View DonePopupView = LayoutInflater.Inflate(Resource.Layout.SolveFinishPopup, null);
            AlertDialog.Builder Builder = new AlertDialog.Builder(this);
            Builder.SetView(DonePopupView);
            AlertDialog Dialog = Builder.Create();
            Dialog.Window.SetBackgroundDrawable(new ColorDrawable(Color.Transparent));
            Dialog.Window.Attributes.WindowAnimations = Resource.Style.Popup;
            try {
                byte[] DoneGifData = ConvertFileToByteArray(Android.App.Application.Context.Assets.Open("gifs/done.gif"));
                GifImageView GifImg = DonePopupView.FindViewById<GifImageView>(Resource.Id.ycYt);
                GifImg.SetBytes(DoneGifData);
                GifImg.StartAnimation();
                GifImg = DonePopupView.FindViewById<GifImageView>(Resource.Id.ycYt1);
                GifImg.SetBytes(DoneGifData);
                GifImg.StartAnimation();
            } catch { }
            Typeface Exo = Typeface.CreateFromAsset(Application.Context.Assets, "fonts/Exo-ExtraBold.ttf");
            Typeface.CreateFromAsset(Application.Context.Assets, "fonts/Exo-ExtraBold.ttf");
            TextView T0 = DonePopupView.FindViewById<TextView>(Resource.Id.DoneTitle);
            T0.SetTextSize(ComplexUnitType.Sp, 35);
            T0.SetTypeface(Exo, TypefaceStyle.Bold);
            TextView T1 = DonePopupView.FindViewById<TextView>(Resource.Id.TheSeekBca);
            T1.SetTextSize(ComplexUnitType.Sp, 13);
            T1.SetTypeface(Exo, TypefaceStyle.Bold);
            TextView T2 = DonePopupView.FindViewById<TextView>(Resource.Id.DoneSubtitle);
            T2.SetTextSize(ComplexUnitType.Sp, 13);
            T2.SetTypeface(Exo, TypefaceStyle.Bold);
            TextView T3 = DonePopupView.FindViewById<TextView>(Resource.Id.textView4);
            // With "PAT" set, the pattern title is used. Otherwise the standard title is used,
            // with an extra phrase appended when UseKociemba is on.
            if (Intent.GetBooleanExtra("PAT", false))
                T3.Text = Application.Context.Resources.GetString(Resource.String.rate_title_pattern);
            else
                T3.Text = Application.Context.Resources.GetString(Resource.String.rate_title1) + (Settings.UserPeferences.UseKociemba ? Application.Context.Resources.GetString(Resource.String.rate_title4) + " " : " ");
            TextView T4 = DonePopupView.FindViewById<TextView>(Resource.Id.textView5);
            T4.Text = Length.ToString() + " " + Application.Context.Resources.GetString(Length == 1 ? Resource.String.rate_title2 : Resource.String.rate_title3) + "!";
            T4.SetTextSize(ComplexUnitType.Sp, 30);
            T4.SetTypeface(Exo, TypefaceStyle.Bold);
            T3.SetTextSize(ComplexUnitType.Sp, 14);
            T3.SetTypeface(Exo, TypefaceStyle.Normal);
            DonePopupView.FindViewById<LinearLayout>(Resource.Id.RateHolder).SetOnTouchListener(new ButtonAnimator(this, () => {
                try {
                    // Tries the store app link first. If no activity can open it, StartActivity
                    // throws, and the catch opens the store web page. The dialog is dismissed in
                    // either case.
                    StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse("market://details?id=lanvinix.cubex")));
                } catch { StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse("https://play.google.com/store/apps/details?id=lanvinix.cubex"))); }
                if (!IsFinishing)
                    Dialog.Dismiss();
            }, ButtonAnimator.AnimaionStyles.Spotify));
            // The second button closes the popup and finishes the activity.
            DonePopupView.FindViewById<LinearLayout>(Resource.Id.HalloMugerenet).SetOnTouchListener(new ButtonAnimator(this, () => {
                if (!IsFinishing)
                    Dialog.Dismiss();
                Finish();
            }, ButtonAnimator.AnimaionStyles.Spotify));
            if (!IsFinishing)
                Dialog.Show();
        }

        /// <summary>
        /// Speed word for the "Playing •" status: a duration up to 500 is fast, up to 1250 is
        /// normal, otherwise slow.
        /// </summary>
        private string SpeedString() {
            if (Settings.UserPeferences.CubeSpeedDuration <= 500)
                return Resources.GetString(Resource.String.fast);
            else if (Settings.UserPeferences.CubeSpeedDuration <= 1250)
                return Resources.GetString(Resource.String.normal);
            return Resources.GetString(Resource.String.slow);
        }

        /// <summary>
        /// Looks up the 48 non-centre sticker views. The centres (_5, _14, _23, _32, _41, _50) get
        /// no fields because UpdateState never repaints them. With a custom scheme, each centre is
        /// painted once here, with scheme entries 0 to 5 in block order, the same indices
        /// CharToColor uses for g, o, b, r, y and w. Otherwise the centres keep their layout
        /// colours.
        /// </summary>
        private void FillsCube() {
            _1 = FindViewById<ImageView>(Resource.Id._1);
            _2 = FindViewById<ImageView>(Resource.Id._2);
            _3 = FindViewById<ImageView>(Resource.Id._3);
            _4 = FindViewById<ImageView>(Resource.Id._4);

            _6 = FindViewById<ImageView>(Resource.Id._6);
            _7 = FindViewById<ImageView>(Resource.Id._7);
            _8 = FindViewById<ImageView>(Resource.Id._8);
            _9 = FindViewById<ImageView>(Resource.Id._9);

            _10 = FindViewById<ImageView>(Resource.Id._10);
            _11 = FindViewById<ImageView>(Resource.Id._11);
            _12 = FindViewById<ImageView>(Resource.Id._12);
            _13 = FindViewById<ImageView>(Resource.Id._13);

            _15 = FindViewById<ImageView>(Resource.Id._15);
            _16 = FindViewById<ImageView>(Resource.Id._16);
            _17 = FindViewById<ImageView>(Resource.Id._17);
            _18 = FindViewById<ImageView>(Resource.Id._18);
            _19 = FindViewById<ImageView>(Resource.Id._19);
            _20 = FindViewById<ImageView>(Resource.Id._20);
            _21 = FindViewById<ImageView>(Resource.Id._21);
            _22 = FindViewById<ImageView>(Resource.Id._22);

            _24 = FindViewById<ImageView>(Resource.Id._24);
            _25 = FindViewById<ImageView>(Resource.Id._25);
            _26 = FindViewById<ImageView>(Resource.Id._26);
            _27 = FindViewById<ImageView>(Resource.Id._27);
            _28 = FindViewById<ImageView>(Resource.Id._28);
            _29 = FindViewById<ImageView>(Resource.Id._29);
            _30 = FindViewById<ImageView>(Resource.Id._30);
            _31 = FindViewById<ImageView>(Resource.Id._31);

            _33 = FindViewById<ImageView>(Resource.Id._33);
            _34 = FindViewById<ImageView>(Resource.Id._34);
            _35 = FindViewById<ImageView>(Resource.Id._35);
            _36 = FindViewById<ImageView>(Resource.Id._36);
            _37 = FindViewById<ImageView>(Resource.Id._37);
            _38 = FindViewById<ImageView>(Resource.Id._38);
            _39 = FindViewById<ImageView>(Resource.Id._39);
            _40 = FindViewById<ImageView>(Resource.Id._40);

            _42 = FindViewById<ImageView>(Resource.Id._42);
            _43 = FindViewById<ImageView>(Resource.Id._43);
            _44 = FindViewById<ImageView>(Resource.Id._44);
            _45 = FindViewById<ImageView>(Resource.Id._45);
            _46 = FindViewById<ImageView>(Resource.Id._46);
            _47 = FindViewById<ImageView>(Resource.Id._47);
            _48 = FindViewById<ImageView>(Resource.Id._48);
            _49 = FindViewById<ImageView>(Resource.Id._49);

            _51 = FindViewById<ImageView>(Resource.Id._51);
            _52 = FindViewById<ImageView>(Resource.Id._52);
            _53 = FindViewById<ImageView>(Resource.Id._53);
            _54 = FindViewById<ImageView>(Resource.Id._54);
            if (Settings.UserPeferences.CustomSchemeEnabled) {
                FindViewById<ImageView>(Resource.Id._14).SetBackgroundColor(Color.ParseColor(Settings.Properties.SchemeColors[1]));
                FindViewById<ImageView>(Resource.Id._5).SetBackgroundColor(Color.ParseColor(Settings.Properties.SchemeColors[0]));
                FindViewById<ImageView>(Resource.Id._23).SetBackgroundColor(Color.ParseColor(Settings.Properties.SchemeColors[2]));
                FindViewById<ImageView>(Resource.Id._32).SetBackgroundColor(Color.ParseColor(Settings.Properties.SchemeColors[3]));
                FindViewById<ImageView>(Resource.Id._41).SetBackgroundColor(Color.ParseColor(Settings.Properties.SchemeColors[4]));
                FindViewById<ImageView>(Resource.Id._50).SetBackgroundColor(Color.ParseColor(Settings.Properties.SchemeColors[5]));
            }
            UpdateState();
        }

        /// <summary>
        /// Maps a sticker character to a colour. With a custom scheme it uses entries g=0, o=1,
        /// b=2, r=3, y=4, w=5; otherwise it uses fixed colours. Any other character is shown as
        /// Silver.
        /// </summary>
        private Color CharToColor(char v) {
            switch (v) {
                case 'g': return Settings.UserPeferences.CustomSchemeEnabled ? Color.ParseColor(Settings.Properties.SchemeColors[0]) : Color.Rgb(0, 170, 0);
                case 'o': return Settings.UserPeferences.CustomSchemeEnabled ? Color.ParseColor(Settings.Properties.SchemeColors[1]) : Color.Rgb(255, 102, 0);
                case 'b': return Settings.UserPeferences.CustomSchemeEnabled ? Color.ParseColor(Settings.Properties.SchemeColors[2]) : Color.Rgb(0, 97, 255);
                case 'r': return Settings.UserPeferences.CustomSchemeEnabled ? Color.ParseColor(Settings.Properties.SchemeColors[3]) : Color.Red;
                case 'y': return Settings.UserPeferences.CustomSchemeEnabled ? Color.ParseColor(Settings.Properties.SchemeColors[4]) : Color.Rgb(238, 221, 0);
                case 'w': return Settings.UserPeferences.CustomSchemeEnabled ? Color.ParseColor(Settings.Properties.SchemeColors[5]) : Color.White;
                default: return Color.Silver;
            }
        }

        /// <summary>
        /// Applies the next move. If the AnimWatcher's Animating flag is set, the tap is ignored, so a
        /// new move never starts during the strip slide.
        /// </summary>
        private void NextButton_Click() {
            if (AlgHolderWatcher.Animating)
                return;
            // Any forward step leaves at least one move to undo, so Previous is enabled.
            if (!PreviousMoveButton.Enabled) {
                PreviousMoveButton.Enabled = true;
                PreviousMoveButton.ImageAlpha = 255;
            }
            // This is checked before MovesDone is incremented. MovesDone == Length - 1 means this
            // call plays the last move, so Next is disabled, the status becomes Solved, and the
            // finish popup is scheduled once through NoRateFlag.
            if (MovesDone == Length - 1) {
                NextMoveButton.Enabled = false;
                NextMoveButton.ImageAlpha = 55;
                AutoplayStat.Text = Resources.GetString(Resource.String.Solved);
                if (!NoRateFlag) {
                    NoRateFlag = true;
                    DisplayFinished();
                }
            }
            // The strip slides one holder width to the left over 200 ms, and AlgHolderWatcher
            // blocks further steps until it finishes.
            Animator.Animate().XBy(-SolutionHolder.Width).SetDuration(200).Start();
            CurrentMove = Solution[MovesDone];
            // AlgHoldList[MovesDone + 1] holds Solution[MovesDone]. Its text, in CmMove form, is
            // queued at the current speed.
            CubeView.EvaluateJavascript("cube.setDuration(" + Settings.UserPeferences.CubeSpeedDuration.ToString() + ");cube.twistQueue.add('" + CmMove(AlgHoldList[MovesDone + 1].Text) + "');", null);
            // MovesDone is incremented here, so every line below sees the new count.
            TextProgress.Text = (++MovesDone).ToString() + "/" + Length.ToString();
            PercentProgress.Text = ((MovesDone * 100) / Length).ToString() + "%";
            // This programmatic change reaches SeekBar_ProgressChanged with FromUser false and is
            // ignored there.
            seekBar.Progress = MovesDone;
            // Solution[MovesDone - 1] is the move just queued, so CubeState matches the 3D cube.
            Rotate(Solution[MovesDone - 1]);
        }

        /// <summary>
        /// Undoes the last applied move, mirroring NextButton_Click. It reads the indices before
        /// decrementing and applies the inverse of the move both to the cube and to CubeState.
        /// </summary>
        private void Previous_Click() {
            if (AlgHolderWatcher.Animating)
                return;
            // Leaving the solved end re-enables Next, switches the status from Solved to Paused
            // and restarts the blinking.
            if (!NextMoveButton.Enabled) {
                NextMoveButton.Enabled = true;
                NextMoveButton.ImageAlpha = 255;
                AutoplayStat.Text = Resources.GetString(Resource.String.Paused);
                StartBlinkStatusText();
            }
            // With MovesDone at 1, this undo returns to the start, so Previous is disabled.
            if (MovesDone == 1) {
                PreviousMoveButton.Enabled = false;
                PreviousMoveButton.ImageAlpha = 55;
            }
            CurrentMove = Solution[MovesDone - 1];
            // AlgHoldList[MovesDone] holds Solution[MovesDone - 1], the last applied move; its
            // inverse is queued.
            CubeView.EvaluateJavascript("cube.setDuration(" + Settings.UserPeferences.CubeSpeedDuration.ToString() + ");cube.twistQueue.add('" + CmMove(InvertMove(AlgHoldList[MovesDone].Text)) + "');", null);
            Animator.Animate().XBy(SolutionHolder.Width).SetDuration(200).Start();
            TextProgress.Text = (--MovesDone).ToString() + "/" + Length.ToString();
            PercentProgress.Text = ((MovesDone * 100) / Length).ToString() + "%";
            seekBar.Progress = MovesDone;
            // After the decrement, Solution[MovesDone] is the move just undone, and its inverse is
            // applied to CubeState.
            Rotate(InvertMove(Solution[MovesDone]));
        }

        /// <summary>
        /// Reads the stream to the end in 16 KB chunks and returns the collected bytes. The input
        /// stream is not disposed here.
        /// </summary>
        private byte[] ConvertFileToByteArray(Stream input) {
            byte[] buffer = new byte[16 * 1024];
            using (MemoryStream ms = new MemoryStream()) {
                int read;
                while ((read = input.Read(buffer, 0, buffer.Length)) > 0) {
                    ms.Write(buffer, 0, read);
                }

                return ms.ToArray();
            }
        }

        /// <summary>
        /// Converts a move token into the form queued to the WebView cube. A single letter stays as
        /// is ("R" gives "R"). A primed move becomes the lowercase letter ("R'" gives "r").
        /// Otherwise the "2" is replaced by the face letter ("R2" gives "RR").
        /// </summary>
        public string CmMove(string Move) {
            if (Move.Length == 1)
                return Move;
            if (Move[1] == '\'')
                return Move.ToLower()[0].ToString();
            return Move.Replace('2', Move[0]);
        }

        /// <summary>
        /// Returns the inverse move. A bare letter gets a prime ("R" gives "R'"), and a prime is
        /// removed ("R'" gives "R"). Anything else, such as the half turn "R2", is returned
        /// unchanged, since a half turn is its own inverse.
        /// </summary>
        public string InvertMove(string Move) {
            if (Move.Length == 1)
                return Move + "'";
            if (Move[1] == '\'')
                return Move[0].ToString();
            return Move;
        }

        /// <summary>
        /// Repaints every non-centre sticker: view _n shows CubeState[n - 1]. Indices 4, 13, 22,
        /// 31, 40 and 49 (the block centres) are never repainted.
        /// </summary>
        private void UpdateState() {
            _1.SetBackgroundColor(CharToColor(CubeState[0]));
            _2.SetBackgroundColor(CharToColor(CubeState[1]));
            _3.SetBackgroundColor(CharToColor(CubeState[2]));
            _4.SetBackgroundColor(CharToColor(CubeState[3]));
            _6.SetBackgroundColor(CharToColor(CubeState[5]));
            _7.SetBackgroundColor(CharToColor(CubeState[6]));
            _8.SetBackgroundColor(CharToColor(CubeState[7]));
            _9.SetBackgroundColor(CharToColor(CubeState[8]));
            _10.SetBackgroundColor(CharToColor(CubeState[9]));
            _11.SetBackgroundColor(CharToColor(CubeState[10]));
            _12.SetBackgroundColor(CharToColor(CubeState[11]));
            _13.SetBackgroundColor(CharToColor(CubeState[12]));
            _15.SetBackgroundColor(CharToColor(CubeState[14]));
            _16.SetBackgroundColor(CharToColor(CubeState[15]));
            _17.SetBackgroundColor(CharToColor(CubeState[16]));
            _18.SetBackgroundColor(CharToColor(CubeState[17]));
            _19.SetBackgroundColor(CharToColor(CubeState[18]));
            _20.SetBackgroundColor(CharToColor(CubeState[19]));
            _21.SetBackgroundColor(CharToColor(CubeState[20]));
            _22.SetBackgroundColor(CharToColor(CubeState[21]));
            _24.SetBackgroundColor(CharToColor(CubeState[23]));
            _25.SetBackgroundColor(CharToColor(CubeState[24]));
            _26.SetBackgroundColor(CharToColor(CubeState[25]));
            _27.SetBackgroundColor(CharToColor(CubeState[26]));
            _28.SetBackgroundColor(CharToColor(CubeState[27]));
            _29.SetBackgroundColor(CharToColor(CubeState[28]));
            _30.SetBackgroundColor(CharToColor(CubeState[29]));
            _31.SetBackgroundColor(CharToColor(CubeState[30]));

            _33.SetBackgroundColor(CharToColor(CubeState[32]));
            _34.SetBackgroundColor(CharToColor(CubeState[33]));
            _35.SetBackgroundColor(CharToColor(CubeState[34]));
            _36.SetBackgroundColor(CharToColor(CubeState[35]));
            _37.SetBackgroundColor(CharToColor(CubeState[36]));
            _38.SetBackgroundColor(CharToColor(CubeState[37]));
            _39.SetBackgroundColor(CharToColor(CubeState[38]));
            _40.SetBackgroundColor(CharToColor(CubeState[39]));

            _42.SetBackgroundColor(CharToColor(CubeState[41]));
            _43.SetBackgroundColor(CharToColor(CubeState[42]));
            _44.SetBackgroundColor(CharToColor(CubeState[43]));
            _45.SetBackgroundColor(CharToColor(CubeState[44]));
            _46.SetBackgroundColor(CharToColor(CubeState[45]));
            _47.SetBackgroundColor(CharToColor(CubeState[46]));
            _48.SetBackgroundColor(CharToColor(CubeState[47]));
            _49.SetBackgroundColor(CharToColor(CubeState[48]));


            _51.SetBackgroundColor(CharToColor(CubeState[50]));
            _52.SetBackgroundColor(CharToColor(CubeState[51]));
            _53.SetBackgroundColor(CharToColor(CubeState[52]));
            _54.SetBackgroundColor(CharToColor(CubeState[53]));
        }

        /// <summary>
        /// Applies one move to CubeState, then repaints. The first character picks a face only if
        /// it is one of the uppercase letters R, U, F, L, B or D (Row 1-6). Anything else leaves
        /// Row at 0, so no sticker moves, but the map is still repainted.
        /// </summary>
        private void Rotate(string Move) {
            int Row = 0;
            if (Move[0] == 'R' || Move[0] == 'U' || Move[0] == 'F' || Move[0] == 'B' || Move[0] == 'D' || Move[0] == 'L')
                switch (char.ToLower(Move[0])) {
                    case 'r': Row = 1; break;
                    case 'u': Row = 2; break;
                    case 'f': Row = 3; break;
                    case 'l': Row = 4; break;
                    case 'b': Row = 5; break;
                    case 'd': Row = 6; break;
                }

            int Direction = 0;
            int Round = 0;
            try {
                // A ' means a counter-clockwise quarter turn, and 2 means a half turn. Any other
                // second character, or none at all (the caught IndexOutOfRangeException), means a
                // clockwise quarter turn.
                if (Move[1] == '\'') {
                    Direction = -1;
                    Round = 1;
                } else if (Move[1] == '2') {
                    Direction = 1;
                    Round = 2;
                } else {
                    Direction = 1;
                    Round = 1;
                }
            } catch (IndexOutOfRangeException) {
                Direction = 1;
                Round = 1;
            }
            char t0;
            char t1;
            char t2;
            // Each face case moves four three-sticker strips on the neighbouring blocks in a
            // cycle, then turns the face's own nine-sticker block by cycling corners and edges.
            // The half-turn branch writes the clockwise quarter turn out twice.
            switch (Row) {
                // R turns block 9-17. Clockwise, the value at 8 moves to 38, 38's value to 18,
                // 18's to 51 and 51's back to 8. The other two strip positions follow the same
                // pattern.
                case 1:
                    switch (Round) {
                        case 1:
                            if (Direction == 1) {
                                t0 = CubeState[8];
                                t1 = CubeState[5];
                                t2 = CubeState[2];
                                CubeState[8] = CubeState[51];
                                CubeState[5] = CubeState[52];
                                CubeState[2] = CubeState[53];
                                CubeState[51] = CubeState[18];
                                CubeState[52] = CubeState[21];
                                CubeState[53] = CubeState[24];
                                CubeState[18] = CubeState[38];
                                CubeState[21] = CubeState[37];
                                CubeState[24] = CubeState[36];
                                CubeState[38] = t0;
                                CubeState[37] = t1;
                                CubeState[36] = t2;

                                t0 = CubeState[9];
                                t1 = CubeState[10];
                                CubeState[9] = CubeState[15];
                                CubeState[10] = CubeState[12];
                                CubeState[15] = CubeState[17];
                                CubeState[12] = CubeState[16];
                                CubeState[17] = CubeState[11];
                                CubeState[16] = CubeState[14];
                                CubeState[11] = t0;
                                CubeState[14] = t1;
                            } else if (Direction == -1) {
                                t0 = CubeState[2];
                                t1 = CubeState[5];
                                t2 = CubeState[8];
                                CubeState[2] = CubeState[36];
                                CubeState[5] = CubeState[37];
                                CubeState[8] = CubeState[38];
                                CubeState[36] = CubeState[24];
                                CubeState[37] = CubeState[21];
                                CubeState[38] = CubeState[18];
                                CubeState[24] = CubeState[53];
                                CubeState[21] = CubeState[52];
                                CubeState[18] = CubeState[51];
                                CubeState[53] = t0;
                                CubeState[52] = t1;
                                CubeState[51] = t2;

                                t1 = CubeState[10];
                                t0 = CubeState[9];
                                CubeState[10] = CubeState[14];
                                CubeState[9] = CubeState[11];
                                CubeState[14] = CubeState[16];
                                CubeState[11] = CubeState[17];
                                CubeState[16] = CubeState[12];
                                CubeState[17] = CubeState[15];
                                CubeState[12] = t1;
                                CubeState[15] = t0;
                            }
                            break;
                        // Half turn: the clockwise R cycle applied twice, so the value at 8 ends
                        // at 18.
                        case 2:
                            t0 = CubeState[8];
                            t1 = CubeState[5];
                            t2 = CubeState[2];
                            CubeState[8] = CubeState[51];
                            CubeState[5] = CubeState[52];
                            CubeState[2] = CubeState[53];
                            CubeState[51] = CubeState[18];
                            CubeState[52] = CubeState[21];
                            CubeState[53] = CubeState[24];
                            CubeState[18] = CubeState[38];
                            CubeState[21] = CubeState[37];
                            CubeState[24] = CubeState[36];
                            CubeState[38] = t0;
                            CubeState[37] = t1;
                            CubeState[36] = t2;

                            t0 = CubeState[9];
                            t1 = CubeState[10];
                            CubeState[9] = CubeState[15];
                            CubeState[10] = CubeState[12];
                            CubeState[15] = CubeState[17];
                            CubeState[12] = CubeState[16];
                            CubeState[17] = CubeState[11];
                            CubeState[16] = CubeState[14];
                            CubeState[11] = t0;
                            CubeState[14] = t1;

                            t0 = CubeState[8];
                            t1 = CubeState[5];
                            t2 = CubeState[2];
                            CubeState[8] = CubeState[51];
                            CubeState[5] = CubeState[52];
                            CubeState[2] = CubeState[53];
                            CubeState[51] = CubeState[18];
                            CubeState[52] = CubeState[21];
                            CubeState[53] = CubeState[24];
                            CubeState[18] = CubeState[38];
                            CubeState[21] = CubeState[37];
                            CubeState[24] = CubeState[36];
                            CubeState[38] = t0;
                            CubeState[37] = t1;
                            CubeState[36] = t2;

                            t0 = CubeState[9];
                            t1 = CubeState[10];
                            CubeState[9] = CubeState[15];
                            CubeState[10] = CubeState[12];
                            CubeState[15] = CubeState[17];
                            CubeState[12] = CubeState[16];
                            CubeState[17] = CubeState[11];
                            CubeState[16] = CubeState[14];
                            CubeState[11] = t0;
                            CubeState[14] = t1;
                            break;
                    }
                    break;

                // U turns block 36-44 and cycles the first row of the four side blocks. Clockwise,
                // the value at 2 moves to 29, 29's to 20, 20's to 11 and 11's back to 2.
                case 2:
                    switch (Round) {
                        case 1:
                            if (Direction == 1) {
                                t0 = CubeState[2];
                                t1 = CubeState[1];
                                t2 = CubeState[0];
                                CubeState[2] = CubeState[11];
                                CubeState[1] = CubeState[10];
                                CubeState[0] = CubeState[9];
                                CubeState[11] = CubeState[20];
                                CubeState[10] = CubeState[19];
                                CubeState[9] = CubeState[18];
                                CubeState[20] = CubeState[29];
                                CubeState[19] = CubeState[28];
                                CubeState[18] = CubeState[27];
                                CubeState[29] = t0;
                                CubeState[28] = t1;
                                CubeState[27] = t2;

                                t0 = CubeState[42];
                                t1 = CubeState[39];
                                CubeState[42] = CubeState[44];
                                CubeState[39] = CubeState[43];
                                CubeState[44] = CubeState[38];
                                CubeState[43] = CubeState[41];
                                CubeState[38] = CubeState[36];
                                CubeState[41] = CubeState[37];
                                CubeState[36] = t0;
                                CubeState[37] = t1;
                            } else if (Direction == -1) {
                                t0 = CubeState[0];
                                t1 = CubeState[1];
                                t2 = CubeState[2];
                                CubeState[0] = CubeState[27];
                                CubeState[1] = CubeState[28];
                                CubeState[2] = CubeState[29];
                                CubeState[27] = CubeState[18];
                                CubeState[28] = CubeState[19];
                                CubeState[29] = CubeState[20];
                                CubeState[18] = CubeState[9];
                                CubeState[19] = CubeState[10];
                                CubeState[20] = CubeState[11];
                                CubeState[9] = t0;
                                CubeState[10] = t1;
                                CubeState[11] = t2;

                                t0 = CubeState[42];
                                t1 = CubeState[39];
                                CubeState[42] = CubeState[36];
                                CubeState[39] = CubeState[37];
                                CubeState[36] = CubeState[38];
                                CubeState[37] = CubeState[41];
                                CubeState[38] = CubeState[44];
                                CubeState[41] = CubeState[43];
                                CubeState[44] = t0;
                                CubeState[43] = t1;
                            }
                            break;
                        case 2:
                            t0 = CubeState[2];
                            t1 = CubeState[1];
                            t2 = CubeState[0];
                            CubeState[2] = CubeState[11];
                            CubeState[1] = CubeState[10];
                            CubeState[0] = CubeState[9];
                            CubeState[11] = CubeState[20];
                            CubeState[10] = CubeState[19];
                            CubeState[9] = CubeState[18];
                            CubeState[20] = CubeState[29];
                            CubeState[19] = CubeState[28];
                            CubeState[18] = CubeState[27];
                            CubeState[29] = t0;
                            CubeState[28] = t1;
                            CubeState[27] = t2;

                            t0 = CubeState[42];
                            t1 = CubeState[39];
                            CubeState[42] = CubeState[44];
                            CubeState[39] = CubeState[43];
                            CubeState[44] = CubeState[38];
                            CubeState[43] = CubeState[41];
                            CubeState[38] = CubeState[36];
                            CubeState[41] = CubeState[37];
                            CubeState[36] = t0;
                            CubeState[37] = t1;

                            t0 = CubeState[2];
                            t1 = CubeState[1];
                            t2 = CubeState[0];
                            CubeState[2] = CubeState[11];
                            CubeState[1] = CubeState[10];
                            CubeState[0] = CubeState[9];
                            CubeState[11] = CubeState[20];
                            CubeState[10] = CubeState[19];
                            CubeState[9] = CubeState[18];
                            CubeState[20] = CubeState[29];
                            CubeState[19] = CubeState[28];
                            CubeState[18] = CubeState[27];
                            CubeState[29] = t0;
                            CubeState[28] = t1;
                            CubeState[27] = t2;

                            t0 = CubeState[42];
                            t1 = CubeState[39];
                            CubeState[42] = CubeState[44];
                            CubeState[39] = CubeState[43];
                            CubeState[44] = CubeState[38];
                            CubeState[43] = CubeState[41];
                            CubeState[38] = CubeState[36];
                            CubeState[41] = CubeState[37];
                            CubeState[36] = t0;
                            CubeState[37] = t1;
                            break;
                    }
                    break;

                // F turns block 0-8. Clockwise, the value at 38 moves to 15, 15's to 47, 47's to
                // 29 and 29's back to 38.
                case 3:
                    switch (Round) {
                        case 1:
                            if (Direction == 1) {
                                t0 = CubeState[38];
                                t1 = CubeState[41];
                                t2 = CubeState[44];
                                CubeState[38] = CubeState[29];
                                CubeState[41] = CubeState[32];
                                CubeState[44] = CubeState[35];
                                CubeState[29] = CubeState[47];
                                CubeState[32] = CubeState[50];
                                CubeState[35] = CubeState[53];
                                CubeState[47] = CubeState[15];
                                CubeState[50] = CubeState[12];
                                CubeState[53] = CubeState[9];
                                CubeState[15] = t0;
                                CubeState[12] = t1;
                                CubeState[9] = t2;

                                t0 = CubeState[0];
                                t1 = CubeState[1];
                                CubeState[0] = CubeState[6];
                                CubeState[1] = CubeState[3];
                                CubeState[6] = CubeState[8];
                                CubeState[3] = CubeState[7];
                                CubeState[8] = CubeState[2];
                                CubeState[7] = CubeState[5];
                                CubeState[2] = t0;
                                CubeState[5] = t1;
                            } else if (Direction == -1) {
                                t0 = CubeState[38];
                                t1 = CubeState[41];
                                t2 = CubeState[44];
                                CubeState[38] = CubeState[15];
                                CubeState[41] = CubeState[12];
                                CubeState[44] = CubeState[9];
                                CubeState[15] = CubeState[47];
                                CubeState[12] = CubeState[50];
                                CubeState[9] = CubeState[53];
                                CubeState[47] = CubeState[29];
                                CubeState[50] = CubeState[32];
                                CubeState[53] = CubeState[35];
                                CubeState[29] = t0;
                                CubeState[32] = t1;
                                CubeState[35] = t2;

                                t0 = CubeState[0];
                                t1 = CubeState[1];
                                CubeState[0] = CubeState[2];
                                CubeState[1] = CubeState[5];
                                CubeState[2] = CubeState[8];
                                CubeState[5] = CubeState[7];
                                CubeState[8] = CubeState[6];
                                CubeState[7] = CubeState[3];
                                CubeState[6] = t0;
                                CubeState[3] = t1;
                            }
                            break;
                        case 2:
                            t0 = CubeState[38];
                            t1 = CubeState[41];
                            t2 = CubeState[44];
                            CubeState[38] = CubeState[29];
                            CubeState[41] = CubeState[32];
                            CubeState[44] = CubeState[35];
                            CubeState[29] = CubeState[47];
                            CubeState[32] = CubeState[50];
                            CubeState[35] = CubeState[53];
                            CubeState[47] = CubeState[15];
                            CubeState[50] = CubeState[12];
                            CubeState[53] = CubeState[9];
                            CubeState[15] = t0;
                            CubeState[12] = t1;
                            CubeState[9] = t2;

                            t0 = CubeState[0];
                            t1 = CubeState[1];
                            CubeState[0] = CubeState[6];
                            CubeState[1] = CubeState[3];
                            CubeState[6] = CubeState[8];
                            CubeState[3] = CubeState[7];
                            CubeState[8] = CubeState[2];
                            CubeState[7] = CubeState[5];
                            CubeState[2] = t0;
                            CubeState[5] = t1;

                            t0 = CubeState[38];
                            t1 = CubeState[41];
                            t2 = CubeState[44];
                            CubeState[38] = CubeState[29];
                            CubeState[41] = CubeState[32];
                            CubeState[44] = CubeState[35];
                            CubeState[29] = CubeState[47];
                            CubeState[32] = CubeState[50];
                            CubeState[35] = CubeState[53];
                            CubeState[47] = CubeState[15];
                            CubeState[50] = CubeState[12];
                            CubeState[53] = CubeState[9];
                            CubeState[15] = t0;
                            CubeState[12] = t1;
                            CubeState[9] = t2;

                            t0 = CubeState[0];
                            t1 = CubeState[1];
                            CubeState[0] = CubeState[6];
                            CubeState[1] = CubeState[3];
                            CubeState[6] = CubeState[8];
                            CubeState[3] = CubeState[7];
                            CubeState[8] = CubeState[2];
                            CubeState[7] = CubeState[5];
                            CubeState[2] = t0;
                            CubeState[5] = t1;
                            break;
                    }
                    break;

                // L turns block 27-35. Clockwise, the value at 0 moves to 47, 47's to 26, 26's to
                // 42 and 42's back to 0.
                case 4:
                    switch (Round) {
                        case 1:
                            if (Direction == 1) {
                                t0 = CubeState[0];
                                t1 = CubeState[3];
                                t2 = CubeState[6];
                                CubeState[0] = CubeState[42];
                                CubeState[3] = CubeState[43];
                                CubeState[6] = CubeState[44];
                                CubeState[42] = CubeState[26];
                                CubeState[43] = CubeState[23];
                                CubeState[44] = CubeState[20];
                                CubeState[26] = CubeState[47];
                                CubeState[23] = CubeState[46];
                                CubeState[20] = CubeState[45];
                                CubeState[47] = t0;
                                CubeState[46] = t1;
                                CubeState[45] = t2;

                                t0 = CubeState[27];
                                t1 = CubeState[28];
                                CubeState[27] = CubeState[33];
                                CubeState[28] = CubeState[30];
                                CubeState[33] = CubeState[35];
                                CubeState[30] = CubeState[34];
                                CubeState[35] = CubeState[29];
                                CubeState[34] = CubeState[32];
                                CubeState[29] = t0;
                                CubeState[32] = t1;
                            } else if (Direction == -1) {
                                t0 = CubeState[6];
                                t1 = CubeState[3];
                                t2 = CubeState[0];
                                CubeState[6] = CubeState[45];
                                CubeState[3] = CubeState[46];
                                CubeState[0] = CubeState[47];
                                CubeState[45] = CubeState[20];
                                CubeState[46] = CubeState[23];
                                CubeState[47] = CubeState[26];
                                CubeState[20] = CubeState[44];
                                CubeState[23] = CubeState[43];
                                CubeState[26] = CubeState[42];
                                CubeState[44] = t0;
                                CubeState[43] = t1;
                                CubeState[42] = t2;

                                t0 = CubeState[27];
                                t1 = CubeState[28];
                                CubeState[27] = CubeState[29];
                                CubeState[28] = CubeState[32];
                                CubeState[29] = CubeState[35];
                                CubeState[32] = CubeState[34];
                                CubeState[35] = CubeState[33];
                                CubeState[34] = CubeState[30];
                                CubeState[33] = t0;
                                CubeState[30] = t1;
                            }
                            break;
                        case 2:
                            t0 = CubeState[0];
                            t1 = CubeState[3];
                            t2 = CubeState[6];
                            CubeState[0] = CubeState[42];
                            CubeState[3] = CubeState[43];
                            CubeState[6] = CubeState[44];
                            CubeState[42] = CubeState[26];
                            CubeState[43] = CubeState[23];
                            CubeState[44] = CubeState[20];
                            CubeState[26] = CubeState[47];
                            CubeState[23] = CubeState[46];
                            CubeState[20] = CubeState[45];
                            CubeState[47] = t0;
                            CubeState[46] = t1;
                            CubeState[45] = t2;

                            t0 = CubeState[27];
                            t1 = CubeState[28];
                            CubeState[27] = CubeState[33];
                            CubeState[28] = CubeState[30];
                            CubeState[33] = CubeState[35];
                            CubeState[30] = CubeState[34];
                            CubeState[35] = CubeState[29];
                            CubeState[34] = CubeState[32];
                            CubeState[29] = t0;
                            CubeState[32] = t1;

                            t0 = CubeState[0];
                            t1 = CubeState[3];
                            t2 = CubeState[6];
                            CubeState[0] = CubeState[42];
                            CubeState[3] = CubeState[43];
                            CubeState[6] = CubeState[44];
                            CubeState[42] = CubeState[26];
                            CubeState[43] = CubeState[23];
                            CubeState[44] = CubeState[20];
                            CubeState[26] = CubeState[47];
                            CubeState[23] = CubeState[46];
                            CubeState[20] = CubeState[45];
                            CubeState[47] = t0;
                            CubeState[46] = t1;
                            CubeState[45] = t2;

                            t0 = CubeState[27];
                            t1 = CubeState[28];
                            CubeState[27] = CubeState[33];
                            CubeState[28] = CubeState[30];
                            CubeState[33] = CubeState[35];
                            CubeState[30] = CubeState[34];
                            CubeState[35] = CubeState[29];
                            CubeState[34] = CubeState[32];
                            CubeState[29] = t0;
                            CubeState[32] = t1;
                            break;
                    }
                    break;

                // B turns block 18-26. Clockwise, the value at 36 moves to 27, 27's to 45, 45's to
                // 17 and 17's back to 36.
                case 5:
                    switch (Round) {
                        case 1:
                            if (Direction == 1) {
                                t0 = CubeState[36];
                                t1 = CubeState[39];
                                t2 = CubeState[42];
                                CubeState[36] = CubeState[17];
                                CubeState[39] = CubeState[14];
                                CubeState[42] = CubeState[11];
                                CubeState[17] = CubeState[45];
                                CubeState[14] = CubeState[48];
                                CubeState[11] = CubeState[51];
                                CubeState[45] = CubeState[27];
                                CubeState[48] = CubeState[30];
                                CubeState[51] = CubeState[33];
                                CubeState[27] = t0;
                                CubeState[30] = t1;
                                CubeState[33] = t2;

                                t0 = CubeState[18];
                                t1 = CubeState[19];
                                CubeState[18] = CubeState[24];
                                CubeState[19] = CubeState[21];
                                CubeState[24] = CubeState[26];
                                CubeState[21] = CubeState[25];
                                CubeState[26] = CubeState[20];
                                CubeState[25] = CubeState[23];
                                CubeState[20] = t0;
                                CubeState[23] = t1;
                            } else if (Direction == -1) {
                                t0 = CubeState[42];
                                t1 = CubeState[39];
                                t2 = CubeState[36];
                                CubeState[42] = CubeState[33];
                                CubeState[39] = CubeState[30];
                                CubeState[36] = CubeState[27];
                                CubeState[33] = CubeState[51];
                                CubeState[30] = CubeState[48];
                                CubeState[27] = CubeState[45];
                                CubeState[51] = CubeState[11];
                                CubeState[48] = CubeState[14];
                                CubeState[45] = CubeState[17];
                                CubeState[11] = t0;
                                CubeState[14] = t1;
                                CubeState[17] = t2;

                                t1 = CubeState[19];
                                t0 = CubeState[18];
                                CubeState[19] = CubeState[23];
                                CubeState[18] = CubeState[20];
                                CubeState[23] = CubeState[25];
                                CubeState[20] = CubeState[26];
                                CubeState[25] = CubeState[21];
                                CubeState[26] = CubeState[24];
                                CubeState[21] = t1;
                                CubeState[24] = t0;
                            }
                            break;
                        case 2:
                            t0 = CubeState[36];
                            t1 = CubeState[39];
                            t2 = CubeState[42];
                            CubeState[36] = CubeState[17];
                            CubeState[39] = CubeState[14];
                            CubeState[42] = CubeState[11];
                            CubeState[17] = CubeState[45];
                            CubeState[14] = CubeState[48];
                            CubeState[11] = CubeState[51];
                            CubeState[45] = CubeState[27];
                            CubeState[48] = CubeState[30];
                            CubeState[51] = CubeState[33];
                            CubeState[27] = t0;
                            CubeState[30] = t1;
                            CubeState[33] = t2;

                            t0 = CubeState[18];
                            t1 = CubeState[19];
                            CubeState[18] = CubeState[24];
                            CubeState[19] = CubeState[21];
                            CubeState[24] = CubeState[26];
                            CubeState[21] = CubeState[25];
                            CubeState[26] = CubeState[20];
                            CubeState[25] = CubeState[23];
                            CubeState[20] = t0;
                            CubeState[23] = t1;

                            t0 = CubeState[36];
                            t1 = CubeState[39];
                            t2 = CubeState[42];
                            CubeState[36] = CubeState[17];
                            CubeState[39] = CubeState[14];
                            CubeState[42] = CubeState[11];
                            CubeState[17] = CubeState[45];
                            CubeState[14] = CubeState[48];
                            CubeState[11] = CubeState[51];
                            CubeState[45] = CubeState[27];
                            CubeState[48] = CubeState[30];
                            CubeState[51] = CubeState[33];
                            CubeState[27] = t0;
                            CubeState[30] = t1;
                            CubeState[33] = t2;

                            t0 = CubeState[18];
                            t1 = CubeState[19];
                            CubeState[18] = CubeState[24];
                            CubeState[19] = CubeState[21];
                            CubeState[24] = CubeState[26];
                            CubeState[21] = CubeState[25];
                            CubeState[26] = CubeState[20];
                            CubeState[25] = CubeState[23];
                            CubeState[20] = t0;
                            CubeState[23] = t1;
                            break;
                    }
                    break;

                // D turns block 45-53 and cycles the last row of the side blocks. Clockwise, the
                // value at 6 moves to 15, 15's to 24, 24's to 33 and 33's back to 6.
                case 6:
                    switch (Round) {
                        case 1:
                            if (Direction == 1) {
                                t0 = CubeState[6];
                                t1 = CubeState[7];
                                t2 = CubeState[8];
                                CubeState[6] = CubeState[33];
                                CubeState[7] = CubeState[34];
                                CubeState[8] = CubeState[35];
                                CubeState[33] = CubeState[24];
                                CubeState[34] = CubeState[25];
                                CubeState[35] = CubeState[26];
                                CubeState[24] = CubeState[15];
                                CubeState[25] = CubeState[16];
                                CubeState[26] = CubeState[17];
                                CubeState[15] = t0;
                                CubeState[16] = t1;
                                CubeState[17] = t2;

                                t0 = CubeState[47];
                                t1 = CubeState[50];
                                CubeState[47] = CubeState[45];
                                CubeState[50] = CubeState[46];
                                CubeState[45] = CubeState[51];
                                CubeState[46] = CubeState[48];
                                CubeState[51] = CubeState[53];
                                CubeState[48] = CubeState[52];
                                CubeState[53] = t0;
                                CubeState[52] = t1;
                            } else if (Direction == -1) {
                                t0 = CubeState[8];
                                t1 = CubeState[7];
                                t2 = CubeState[6];
                                CubeState[8] = CubeState[17];
                                CubeState[7] = CubeState[16];
                                CubeState[6] = CubeState[15];
                                CubeState[17] = CubeState[26];
                                CubeState[16] = CubeState[25];
                                CubeState[15] = CubeState[24];
                                CubeState[26] = CubeState[35];
                                CubeState[25] = CubeState[34];
                                CubeState[24] = CubeState[33];
                                CubeState[35] = t0;
                                CubeState[34] = t1;
                                CubeState[33] = t2;

                                t1 = CubeState[50];
                                t0 = CubeState[47];
                                CubeState[50] = CubeState[52];
                                CubeState[47] = CubeState[53];
                                CubeState[52] = CubeState[48];
                                CubeState[53] = CubeState[51];
                                CubeState[48] = CubeState[46];
                                CubeState[51] = CubeState[45];
                                CubeState[46] = t1;
                                CubeState[45] = t0;
                            }
                            break;
                        case 2:
                            t0 = CubeState[6];
                            t1 = CubeState[7];
                            t2 = CubeState[8];
                            CubeState[6] = CubeState[33];
                            CubeState[7] = CubeState[34];
                            CubeState[8] = CubeState[35];
                            CubeState[33] = CubeState[24];
                            CubeState[34] = CubeState[25];
                            CubeState[35] = CubeState[26];
                            CubeState[24] = CubeState[15];
                            CubeState[25] = CubeState[16];
                            CubeState[26] = CubeState[17];
                            CubeState[15] = t0;
                            CubeState[16] = t1;
                            CubeState[17] = t2;

                            t0 = CubeState[47];
                            t1 = CubeState[50];
                            CubeState[47] = CubeState[45];
                            CubeState[50] = CubeState[46];
                            CubeState[45] = CubeState[51];
                            CubeState[46] = CubeState[48];
                            CubeState[51] = CubeState[53];
                            CubeState[48] = CubeState[52];
                            CubeState[53] = t0;
                            CubeState[52] = t1;

                            t0 = CubeState[6];
                            t1 = CubeState[7];
                            t2 = CubeState[8];
                            CubeState[6] = CubeState[33];
                            CubeState[7] = CubeState[34];
                            CubeState[8] = CubeState[35];
                            CubeState[33] = CubeState[24];
                            CubeState[34] = CubeState[25];
                            CubeState[35] = CubeState[26];
                            CubeState[24] = CubeState[15];
                            CubeState[25] = CubeState[16];
                            CubeState[26] = CubeState[17];
                            CubeState[15] = t0;
                            CubeState[16] = t1;
                            CubeState[17] = t2;

                            t0 = CubeState[47];
                            t1 = CubeState[50];
                            CubeState[47] = CubeState[45];
                            CubeState[50] = CubeState[46];
                            CubeState[45] = CubeState[51];
                            CubeState[46] = CubeState[48];
                            CubeState[51] = CubeState[53];
                            CubeState[48] = CubeState[52];
                            CubeState[53] = t0;
                            CubeState[52] = t1;
                            break;
                    }
                    break;
            }
            // Every call ends with a repaint, even when the move was not recognised.
            UpdateState();
        }

        /// <summary>
        /// Sizes the sticker map and the move strip once layout is done. The cell size starts at
        /// imageView8's height and drops by 1 until 9 cells + 2 fit the holder's height and 12
        /// cells + 2 fit its width. For a 300×380 holder and a start of 40, the height fits at 33
        /// (299) but the width needs 31 (374), so 31 is used.
        /// </summary>
        private void ViewTreeObserver_GlobalLayout() {
            View Wed = FindViewById(Resource.Id.imageView8);
            int Cx = Wed.Height;
            while (Cx * 9 + 2 > CubeStateHolder.Height || Cx * 12 + 2 > CubeStateHolder.Width)
                Cx--;
            FixCubeletSize(Cx);
            // Every tile, including index 0, is one SolutionHolder wide, and the Animator is
            // (Length + 1) tiles wide. A slide of one holder width therefore moves exactly one
            // tile, and a seek to position p lands at -p tiles.
            for (int i = 0; i < Length + 1; i++) {
                AlgHoldList[i].LayoutParameters.Width = SolutionHolder.Width;
                AlgHoldList[i].LayoutParameters.Height = ViewGroup.LayoutParams.MatchParent;
            }
            Ready.LayoutParameters.Width = SolutionHolder.Width;
            Animator.LayoutParameters.Width = (Length + 1) * SolutionHolder.Width;
            // The tip panel is two screens wide, so sliding it left by one screen width shows its
            // second half.
            TipAndGif.LayoutParameters.Width = Resources.DisplayMetrics.WidthPixels * 2;
            Animator.RequestLayout();
            Wed.RequestLayout();
        }

        /// <summary>
        /// Sets the four holders in cells: three are 3×3, and holder 1 is 3 wide by 9 tall.
        /// Together that is 12 cells across and 9 down, the grid the caller fits to the screen.
        /// </summary>
        private void FixCubeletSize(int Size) {
            ViewGroup.LayoutParams Layout0 = FindViewById(Resource.Id.CubeletHolder0).LayoutParameters;
            ViewGroup.LayoutParams Layout1 = FindViewById(Resource.Id.CubeletHolder1).LayoutParameters;
            ViewGroup.LayoutParams Layout2 = FindViewById(Resource.Id.CubeletHolder2).LayoutParameters;
            ViewGroup.LayoutParams Layout3 = FindViewById(Resource.Id.CubeletHolder3).LayoutParameters;
            Layout0.Height = Size * 3;
            Layout1.Height = Size * 9;
            Layout2.Height = Size * 3;
            Layout3.Height = Size * 3;
            Layout0.Width = Size * 3;
            Layout1.Width = Size * 3;
            Layout2.Width = Size * 3;
            Layout3.Width = Size * 3;
        }
        /// <summary>
        /// Listener for rewarded video ads. It finishes the activity when a reward is granted or
        /// the video is closed; the other callbacks do nothing. The base AdListener is built with
        /// this activity and false.
        /// </summary>
        private class RewardedVideoAd : AdListener, Android.Gms.Ads.Reward.IRewardedVideoAdListener {
            private SolveUI that;
            public RewardedVideoAd(SolveUI that):base(that, false) {
                this.that = that;
            }

            public void OnRewarded(Android.Gms.Ads.Reward.IRewardItem reward) {
                that.Finish();
            }

            public void OnRewardedVideoAdClosed() {
                that.Finish();
            }

            public void OnRewardedVideoAdFailedToLoad(int errorCode) {
            }

            public void OnRewardedVideoAdLeftApplication() {
            }

            public void OnRewardedVideoAdLoaded() {
            }

            public void OnRewardedVideoAdOpened() {
            }

            public void OnRewardedVideoStarted() {
            }
        }
        /// <summary>
        /// Next is handled by touch, not click. Down dims the button. Up fires a move unless the
        /// finger left the button's bounds during the press. Moving out restores the button and
        /// sets NextCancelled, which cancels that press. Returning true consumes every event.
        /// </summary>
        private class NextTouchListen : Java.Lang.Object, View.IOnTouchListener {
            private readonly Context mContext;
            /// <summary>
            /// Static, so it is shared by all instances. It holds the button's bounds in parent
            /// coordinates, taken on the last Down.
            /// </summary>
            private static Rect rect;
            public NextTouchListen(Context C) {
                mContext = C;
            }
            public bool OnTouch(View v, MotionEvent e) {
                switch (e.Action) {
                    case MotionEventActions.Down:
                        ((SolveUI)mContext).NextMoveButton.StartAnimation(AnimationUtils.LoadAnimation(((SolveUI)mContext).ApplicationContext, Resource.Animation.LightOff));
                        rect = new Rect(v.Left, v.Top, v.Right, v.Bottom);
                        break;
                    case MotionEventActions.Up:
                        // A manual step clears Playing first, so the autoplay loop stops at its
                        // next check instead of stepping again.
                        if (!NextCancelled) {
                            ((SolveUI)mContext).NextMoveButton.StartAnimation(AnimationUtils.LoadAnimation(((SolveUI)mContext).ApplicationContext, Resource.Animation.LightOn));
                            ((SolveUI)mContext).Playing = false;
                            ((SolveUI)mContext).NextButton_Click();
                        } else NextCancelled = false;
                        break;
                    case MotionEventActions.Move:
                        // The event's coordinates are relative to the view, so adding Left and Top
                        // puts them in the same parent coordinates as rect. Only the first exit
                        // restores the button; the flag is cleared on the next Up.
                        if (!NextCancelled && !rect.Contains(v.Left + (int)e.GetX(), v.Top + (int)e.GetY())) {
                            ((SolveUI)mContext).NextMoveButton.StartAnimation(AnimationUtils.LoadAnimation(((SolveUI)mContext).ApplicationContext, Resource.Animation.LightOn));
                            NextCancelled = true;
                        }
                        break;
                }
                return true;
            }
        }

        /// <summary>
        /// Same press, drag-out and cancel rules as NextTouchListen, using PreviousCancelled.
        /// </summary>
        private class PreviousTouchListen : Java.Lang.Object, View.IOnTouchListener {
            private readonly Context mContext;
            private static Rect rect;
            public PreviousTouchListen(Context C) {
                mContext = C;
            }
            public bool OnTouch(View v, MotionEvent e) {
                switch (e.Action) {
                    case MotionEventActions.Down:
                        ((SolveUI)mContext).PreviousMoveButton.StartAnimation(AnimationUtils.LoadAnimation(((SolveUI)mContext).ApplicationContext, Resource.Animation.LightOff));
                        // Bounds are taken on Down, in the same shared static form as in
                        // NextTouchListen.
                        rect = new Rect(v.Left, v.Top, v.Right, v.Bottom);
                        break;
                    case MotionEventActions.Up:
                        // Clears Playing before undoing, so a running autoplay loop does not step
                        // forward again after the undo.
                        if (!PreviousCancelled) {
                            ((SolveUI)mContext).PreviousMoveButton.StartAnimation(AnimationUtils.LoadAnimation(((SolveUI)mContext).ApplicationContext, Resource.Animation.LightOn));
                            ((SolveUI)mContext).Playing = false;
                            ((SolveUI)mContext).Previous_Click();
                        } else PreviousCancelled = false;
                                        break;
                    case MotionEventActions.Move:
                        if (!PreviousCancelled && !rect.Contains(v.Left + (int)e.GetX(), v.Top + (int)e.GetY())) {
                            ((SolveUI)mContext).PreviousMoveButton.StartAnimation(AnimationUtils.LoadAnimation(((SolveUI)mContext).ApplicationContext, Resource.Animation.LightOn));
                            PreviousCancelled = true;
                        }
                        break;
                }
                return true;
            }
        }
        /// <summary>
        /// Sticker views filled in by FillsCube. Field _n is painted from CubeState[n - 1], and the
        /// block centres have no field.
        /// </summary>
        ImageView _1;
        ImageView _2;
        ImageView _3;
        ImageView _4;
        ImageView _6;
        ImageView _7;
        ImageView _8;
        ImageView _9;
        ImageView _10;
        ImageView _11;
        ImageView _12;
        ImageView _13;
        ImageView _15;
        ImageView _16;
        ImageView _17;
        ImageView _18;
        ImageView _19;
        ImageView _20;
        ImageView _21;
        ImageView _22;
        ImageView _24;
        ImageView _25;
        ImageView _26;
        ImageView _27;
        ImageView _28;
        ImageView _29;
        ImageView _30;
        ImageView _31;
        ImageView _33;
        ImageView _34;
        ImageView _35;
        ImageView _36;
        ImageView _37;
        ImageView _38;
        ImageView _39;
        ImageView _40;
        ImageView _42;
        ImageView _43;
        ImageView _44;
        ImageView _45;
        ImageView _46;
        ImageView _47;
        ImageView _48;
        ImageView _49;
        ImageView _51;
        ImageView _52;
        ImageView _53;
        ImageView _54;
        /// <summary>
        /// Stays null unless AdManager's session and NoAd conditions are met.
        /// </summary>
        protected InterstitialAd mInterstitialAd;
        /// <summary>
        /// Autoplay state saved when the tutorial opened, read by its dismiss handler.
        /// </summary>
        private bool B;
        /// <summary>
        /// Static, so one flag is shared by every NextTouchListen and every SolveUI instance. A
        /// drag out of the button sets it, and the following Up clears it instead of stepping.
        /// </summary>
        private static bool NextCancelled;
        private static bool PreviousCancelled;

        /// <summary>
        /// If an interstitial is loaded, back shows it instead of leaving. If there is no ad or it
        /// has not loaded, back behaves normally. When the ad is shown, this method does not leave
        /// the activity itself.
        /// </summary>
        public override void OnBackPressed() {
            if (mInterstitialAd == null)
                base.OnBackPressed();
            else {
                if (mInterstitialAd.IsLoaded)
                    mInterstitialAd.Show();
                else base.OnBackPressed();
            }
        }
    }
}
