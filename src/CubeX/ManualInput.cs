/*
 * Collects a cube's colors: after a palette pick, each sticker tap tints both views of that
 * sticker and writes a face letter into the 54-character CubeState. When no blank cell remains, a
 * button appears whose press runs a solver on a background task, retrying over every orientation
 * of the six entered faces if the first attempt fails. A solvable state goes by intent to an
 * activity chosen from the "To", "From" and "New" extras, which back navigation also follows.
 * Faces page sideways, and the static IntroAnimating flag blocks taps while a holder slides.
 */
using System;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Media;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Views.Animations;
using Android.Content.Res;
using Android.Support.V4.View;
using CubeX.Resources.layout;
using Android.Util;
using Plugin.InAppBilling;
using System.Linq;
using System.Threading.Tasks;
using static CubeX.Resources.layout.Settings;
using CubeXdotNET;
using Android.Animation;
using System.Threading;
using Android.Runtime;
using Color = System.Drawing.Color;

namespace CubeX
{
    [Activity(Label = "Manual Input")]

    public class ManualInput : Activity
    {
        /// <summary>
        /// Each number n from 1 to 54 names one sticker: OPn sits in one view and FAn in the other,
        /// and handler _nOnClick tints both and writes CubeState[n-1]. Numbers 5, 14, 23, 32, 41
        /// and 50 are absent because those are the fixed center cells, which leaves 48 pairs.
        /// </summary>
        private ImageView OP1, OP2, OP3, OP4, OP6, OP7, OP8, OP9,
            OP10, OP11, OP12, OP13, OP15, OP16, OP17, OP18,
            OP19, OP20, OP21, OP22, OP24, OP25, OP26, OP27,
            OP28, OP29, OP30, OP31, OP33, OP34, OP35, OP36,
            OP37, OP38, OP39, OP40, OP42, OP43, OP44, OP45,
            OP46, OP47, OP48, OP49, OP51, OP52, OP53, OP54,

            FA1, FA2, FA3, FA4, FA6, FA7, FA8, FA9,
            FA10, FA11, FA12, FA13, FA15, FA16, FA17, FA18,
            FA19, FA20, FA21, FA22, FA24, FA25, FA26, FA27,
            FA28, FA29, FA30, FA31, FA33, FA34, FA35, FA36,
            FA37, FA38, FA39, FA40, FA42, FA43, FA44, FA45,
            FA46, FA47, FA48, FA49, FA51, FA52, FA53, FA54,

            ChangeView;
        /// <summary>
        /// The six face layouts are each made one screen wide and are paged by shifting their X by
        /// that width. NextButton and PreviousButton are LinearLayouts driven by touch listeners
        /// rather than Click events, and HolderToAnimate is the block ChangeView_Click slides up
        /// and down.
        /// </summary>
        private LinearLayout GreenFace, OrangeFace, BlueFace, RedFace,
            YellowFace, WhiteFace, HolderToAnimate,
            NextButton, PreviousButton;
        private Button GreenButton, OrangeButton, BlueButton, RedButton,
            YellowButton, WhiteButton;
        /// <summary>
        /// SolveButton stays null until ShowButtonIfFilled builds it; ListenSolve, which animates
        /// it, is attached only after that assignment.
        /// </summary>
        private TextView NextButtonTV, PreviousButtonTV, SolveButton;
        /// <summary>
        /// Silver means no color picked yet. The sticker handlers refuse taps while it holds, and
        /// only the six palette handlers change it, always to one of the six values ColorToChar
        /// recognises, so it never returns to Silver.
        /// </summary>
        private Color SelectedColor = Color.Silver;
        /// <summary>
        /// HighLighter marks the picked palette button. mScanFaceCup is one sixth of the screen
        /// wide and moves by its own width per page, so its slot tracks which of the six faces is
        /// shown.
        /// </summary>
        private View HighLighter, mScanFaceCup;
        /// <summary>
        /// Six blocks of nine in the order of their centers g, o, b, r, y, w (indexes 0-8, 9-17,
        /// 18-26, 27-35, 36-44, 45-53). Each center at offset 4 is preset, and every other cell
        /// starts as 's', a letter outside "gobryw", so ShowButtonIfFilled treats the cube as
        /// incomplete until all 48 editable cells have been tapped.
        /// </summary>
        private char[] CubeState = "ssssgssssssssossssssssbssssssssrssssssssysssssssswssss".ToCharArray();
        /// <summary>
        /// DialogOpen is set while a result dialog is open, so repeated taps cannot stack dialogs. T is
        /// true while the facelet view is shown. ToPattern, FromPattern and NewPattern come from
        /// the intent extras and choose where a finished state is sent.
        /// </summary>
        private bool Filled, DialogOpen, ToPattern, FromPattern, T, NewPattern;
        /// <summary>
        /// Static, so the ListenIntro listeners on this activity's holder and on the tutorial
        /// dialog's holder raise and clear one shared flag, which ChangeView_Click and both
        /// tutorial buttons read.
        /// </summary>
        public static bool IntroAnimating = false;
        /// <summary>
        /// Counts failure dialogs shown by this activity instance; the dialog text grows longer as
        /// it rises.
        /// </summary>
        private int  fcount = 0;
        /// <summary>
        /// Static and shared by every instance of each touch listener. A flag is set when the
        /// finger leaves the button during a press and cleared on the next release, so that release
        /// is not treated as a click.
        /// </summary>
        private static bool NextCancelled, PreviousCancelled, SolveCancelled;

        /// <summary>
        /// Routes back navigation by the same extras SolveButton_Click uses. Pattern modes return
        /// to PatternSolver with FromState and ToState exactly as they arrived, so leaving
        /// mid-entry changes neither. NewPattern returns to PreDefinedPatterns with To and GotoCust
        /// set. Finish follows each StartActivity so this screen is not kept beneath the target,
        /// and with none of the three flags set the default back handling applies.
        /// </summary>
        public override void OnBackPressed()
        {
            if (FromPattern || ToPattern)
            {
                StartActivity(new Intent(this, typeof(PatternSolver))
                    .PutExtra("WithData", true)
                    .PutExtra("FromState", Intent.GetStringExtra("FromState"))
                    .PutExtra("ToState", Intent.GetStringExtra("ToState")));

                Finish();
            }
            else if (NewPattern)
            {
                StartActivity(new Intent(this, typeof(PreDefinedPatterns))
                    .PutExtra("ToState", Intent.GetStringExtra("ToState"))
                    .PutExtra("FromState", Intent.GetStringExtra("FromState"))
                    .PutExtra("To", true)
                    .PutExtra("GotoCust", true));

                Finish();
            }
            else
            {
                base.OnBackPressed();
            }
        }


        /// <summary>
        /// Setup order matters. The palette buttons and faces are looked up before GetReferences,
        /// which tints those buttons when a custom scheme is on, and the post to
        /// ViewTreeObserver_GlobalLayout is queued near the end so sizing runs after the first
        /// layout has measured the views.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.ManualInput);
            ActionBar.Hide();
            RequestedOrientation = ScreenOrientation.Portrait;
            Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);

            Window.SetStatusBarColor(Android.Graphics.Color.ParseColor("#101010")); 

            // If both "To" and "From" are true, SolveButton_Click treats the entry as the From
            // state, because it tests FromPattern first.
            ToPattern = Intent.GetBooleanExtra("To", false);
            FromPattern = Intent.GetBooleanExtra("From", false);
            NewPattern = Intent.GetBooleanExtra("New",false);

            HighLighter = FindViewById<View>(Resource.Id.highlightSelected);

            HolderToAnimate = FindViewById<LinearLayout>(Resource.Id.Honeyholder);
            // The listener raises IntroAnimating for the length of every holder animation, including
            // the view-switch slide.
            HolderToAnimate.Animate().SetListener(new ListenIntro());

            ChangeView = FindViewById<ImageView>(Resource.Id.ChangeView);
            ChangeView.Click += ChangeView_Click;

            // When the background is not a RippleDrawable the cast throws and the empty catch
            // keeps the layout's own look. The single empty state set matches every state, so this
            // green ripple applies whatever the view's state.
            try
            {
                ((RippleDrawable)ChangeView.Background).SetColor(
                    new ColorStateList(new[] { new int[] { } },
                    new[] { (int)Android.Graphics.Color.Rgb(106, 227, 104) }));
            }
            catch
            { }

            // A long press shows a hint toast just below ChangeView, its text chosen by the
            // current value of T, the flag ChangeView_Click flips.
            ChangeView.LongClick += (a, b) =>
            {
                var Toster = Toast.MakeText(this, T ? "Facelet View" : "Open Cube View", ToastLength.Long);
                // Offset -Width+5 shifts the centered toast left by almost one ChangeView width,
                // and -5 lifts it slightly; the arithmetic is in PositionToast.
                PositionToast(Toster, ChangeView, Window, -ChangeView.Width + 5, -5);
                Toster.Show();
            };

            // pick color button palette reference
            GreenButton = FindViewById<Button>(Resource.Id.greenSelected);
            OrangeButton = FindViewById<Button>(Resource.Id.orangeSelected);
            BlueButton = FindViewById<Button>(Resource.Id.blueSelected);
            RedButton = FindViewById<Button>(Resource.Id.redSelected);
            YellowButton = FindViewById<Button>(Resource.Id.yellowSelected);
            WhiteButton = FindViewById<Button>(Resource.Id.whiteSelected);

            // face references
            GreenFace = FindViewById<LinearLayout>(Resource.Id.greenFace);
            OrangeFace = FindViewById<LinearLayout>(Resource.Id.BackFace);
            BlueFace = FindViewById<LinearLayout>(Resource.Id.blueFace);
            RedFace = FindViewById<LinearLayout>(Resource.Id.redFace);
            YellowFace = FindViewById<LinearLayout>(Resource.Id.yellowFace);
            WhiteFace = FindViewById<LinearLayout>(Resource.Id.whiteFace);

            //palette button event handlers
            GreenButton.Click += GreenSelected;
            OrangeButton.Click += OrangeSelected;
            BlueButton.Click += BlueSelected;
            RedButton.Click += RedSelected;
            YellowButton.Click += YellowSelected;
            WhiteButton.Click += WhiteSelected;

            NextButton = FindViewById<LinearLayout>(Resource.Id.nextButton);
            PreviousButton = FindViewById<LinearLayout>(Resource.Id.prevButton);
            mScanFaceCup = FindViewById<View>(Resource.Id.scanFaceCup);

            // One typeface, loaded from the app assets, is shared by the heading and both nav
            // labels.
            Typeface TF = Typeface.CreateFromAsset(Assets, "fonts/Sansation-Bold.ttf");

            var backbutton = FindViewById<ImageView>(Resource.Id.BackButton);
            // The on-screen back arrow calls OnBackPressed, so it follows the same mode-based
            // routing as the system back key.
            backbutton.SetOnTouchListener(new SpotifyAnimListener(this,
                () => OnBackPressed()));

            TextView HeadText = FindViewById<TextView>(Resource.Id.NameInput);
            HeadText.SetTypeface(TF, TypefaceStyle.Bold);
            HeadText.SetTextSize(ComplexUnitType.Sp, 20);

            NextButtonTV = FindViewById<TextView>(Resource.Id.nextButtonTextView);
            NextButtonTV.SetTypeface(TF, TypefaceStyle.Bold);
            NextButtonTV.SetTextSize(ComplexUnitType.Sp, 16);
            PreviousButtonTV = FindViewById<TextView>(Resource.Id.prevButtonTextView);
            PreviousButtonTV.SetTypeface(TF, TypefaceStyle.Bold);
            PreviousButtonTV.SetTextSize(ComplexUnitType.Sp, 16);
            // These are touch listeners, not Click handlers. They play the press and release
            // animations and call Next_Click or Previous_Click only when the finger lifts inside
            // the button.
            NextButton.SetOnTouchListener(new ListenNext(this));
            PreviousButton.SetOnTouchListener(new ListenPrevious(this));

            // Must run after the palette buttons are assigned, since it tints them when a custom
            // scheme is on. It must also run before any palette tap, because SetRipple reads every
            // OP and FA field it fills.
            GetReferences();

            var vto = FindViewById<LinearLayout>(Resource.Id.picker_palette);
            // Post defers the size pass until after the first layout, when widths and heights are
            // known; the method posts itself again if its reference views still report zero.
            vto.Post(ViewTreeObserver_GlobalLayout);

            // Skipped once Stats.ManIPTutored is set, and also in the To and From pattern modes.
            // The 850 ms wait runs on a pool thread so the UI keeps responding, and the dialog is
            // then built back on the UI thread.
            if (!Stats.ManIPTutored && !ToPattern && !FromPattern) {
                Task.Factory.StartNew(() => {
                    Thread.Sleep(850);
                }).ContinueWith((a) => {
                    this.RunOnUiThread(() => ManTutor());
                });
            }

            // Paging starts on the green face, which has nothing before it; Next_Click enables
            // Previous after the first step.
            PreviousButton.Enabled = false;
            PreviousButton.Alpha = 0.5f;
        }


        /// <summary>
        /// Places a toast just under a view, centered horizontally on it, then nudges it by the
        /// given offsets. It converts the view's window position into the visible frame's
        /// coordinates, measures the toast's view without constraints to learn its width, and pins
        /// the result with top-left gravity so x and y act as absolute offsets.
        /// </summary>
        public static void PositionToast(Toast toast, View view, Window window, int offsetX, int offsetY)
        {
            Rect rect = new Rect();

            // Content area of the window: width and height
            window.DecorView.GetWindowVisibleDisplayFrame(rect);

            int[] location = new int[2];

            // Find view's position in window
            view.GetLocationInWindow(location);

            // Substract this value to obtain the coordinates of the view in the window
            int xPositionOfViewInWindow = location[0] - rect.Left;
            int yPositionOfViewInWindow = location[1] - rect.Top;

            // Determine the size of the window
            DisplayMetrics metrics = new DisplayMetrics();
            window.WindowManager.DefaultDisplay.GetMetrics(metrics);

            // Specification mode is MeasureSpec.UNSPECIFIED, no constraints
            int widthSpec = View.MeasureSpec.MakeMeasureSpec(metrics.WidthPixels, MeasureSpecMode.Unspecified);
            int heightSpec = View.MeasureSpec.MakeMeasureSpec(metrics.HeightPixels, MeasureSpecMode.Unspecified);

            // Size of the Toast
            toast.View.Measure(widthSpec, heightSpec);

            int xOffsetOfToastInWindow = toast.View.MeasuredWidth;

            // Example: a view at window x 900 that is 100 wide, a toast 300 wide and offsetX -95
            // give 900 + (100-300)/2 - 95 = 705. y is the view's bottom edge plus offsetY.
            int x = xPositionOfViewInWindow + (view.Width - xOffsetOfToastInWindow) / 2 + offsetX;
            int y = yPositionOfViewInWindow + view.Height + offsetY;

            toast.SetGravity(GravityFlags.Top | GravityFlags.Left, x, y);
        }


        /// <summary>
        /// Switches between the two views. While T is true both nav buttons are disabled; on the
        /// way back each one is re-enabled only if the pager is not at that end. Both slides take
        /// 300 ms, during which HolderToAnimate's listener holds IntroAnimating up, so the early
        /// return drops taps until the slide ends.
        /// </summary>
        private void ChangeView_Click(object sender, EventArgs e)
        {
            if (IntroAnimating)
                return; // Haven't animated the ManualIP Intro Yet

            // This is an assignment inside the test: T is flipped first and the branch follows the
            // new value.
            if (T = !T)
            {
                // A disabled view does not pass touches to its OnTouchListener, so ListenNext and
                // ListenPrevious go quiet; the 0.5 alpha only dims the buttons.
                NextButton.Enabled = false;
                NextButton.Alpha = 0.5f;
                PreviousButton.Enabled = false;
                PreviousButton.Alpha = 0.5f;
                ChangeView.SetImageResource(Resource.Drawable.Open_Cube_View_Icon);
                // The holder moves by half its height and the scan cup by its full height, and the
                // else branch moves them back by the same integer amounts. With an odd height such
                // as 601, both directions use 300, so repeated toggles return to the same place.
                HolderToAnimate.Animate().YBy(-HolderToAnimate.Height / 2).SetDuration(300).Start();
                mScanFaceCup.Animate().YBy(mScanFaceCup.Height).SetDuration(300).Start();
            }
            else
            {
                // Green at X 0 means the first face is showing, so Previous stays disabled; White
                // at X 0 means the last face is showing, so Next stays disabled. On any middle
                // face both buttons come back.
                if (GreenFace.GetX() != 0)
                {
                    PreviousButton.Enabled = true;
                    PreviousButton.Alpha = 1f;
                }
                if (WhiteFace.GetX() != 0)
                {
                    NextButton.Enabled = true;
                    NextButton.Alpha = 1f;
                }
                ChangeView.SetImageResource(Resource.Drawable.Facelet_View_Icon);
                HolderToAnimate.Animate().YBy(HolderToAnimate.Height / 2).SetDuration(300).Start();
                mScanFaceCup.Animate().YBy(-mScanFaceCup.Height).SetDuration(300).Start();
            }
        }


        /// <summary>
        /// Builds and shows a three-page tip dialog that cannot be cancelled; pages change by
        /// sliding one inner holder sideways. The page index i is captured by both button lambdas:
        /// Next steps 0, 1, 2 and then dismisses, and Prev steps back. Afterwards it sets
        /// Stats.ManIPTutored and saves settings, so OnCreate skips the dialog later.
        /// </summary>
        private void ManTutor()
        {
            Typeface TF = Typeface.CreateFromAsset(Assets, "fonts/Sansation-Regular.ttf");
            ColorStateList myList = new ColorStateList(new[] { new int[] { } },
                    new[] { (int)Android.Graphics.Color.Rgb(106, 227, 104) });

            View view = LayoutInflater.Inflate(Resource.Layout._4x4WarningLayout, null);
            
           
            AlertDialog.Builder Building = new AlertDialog.Builder(this);
            Building.SetView(view);
            // The dialog is not cancelable, so back and outside taps do nothing; the only way out
            // is the Dismiss button on the third page.
            Building.SetCancelable(false);
            AlertDialog build = Building.Create();
            build.Window.SetBackgroundDrawable(new ColorDrawable(Android.Graphics.Color.Transparent));

            TextView Tip = view.FindViewById<TextView>(Resource.Id.Cool);
                Tip.SetTextSize(ComplexUnitType.Sp, 16);
            Tip.SetTypeface(TF, TypefaceStyle.Bold);

                // Tip is reused for the page counter; the Click lambdas below update this second
                // view, not the title.
                Tip = view.FindViewById<TextView>(Resource.Id.TextTip);
                    Tip.SetTextSize(ComplexUnitType.Sp, 13);
            Tip.SetTypeface(TF, TypefaceStyle.Bold);

            TextView Tip1 = view.FindViewById<TextView>(Resource.Id.firstonethird);
            Tip1.SetTextSize(ComplexUnitType.Sp, 15);
            Tip1.SetTypeface(TF, TypefaceStyle.Bold);
            TextView Tip2 = view.FindViewById<TextView>(Resource.Id.secondonethird);
            Tip2.SetTextSize(ComplexUnitType.Sp, 15);
            Tip2.SetTypeface(TF, TypefaceStyle.Bold);
            TextView Tip3 = view.FindViewById<TextView>(Resource.Id.thirdonethird);
            Tip3.SetTextSize(ComplexUnitType.Sp, 15);
            Tip3.SetTypeface(TF, TypefaceStyle.Bold);

            TextView Butt1 = view.FindViewById<TextView>(Resource.Id.Prev);
            try
            { ((RippleDrawable)(Butt1.Background)).SetColor(myList); }
            catch { }
            Butt1.SetTextSize(ComplexUnitType.Sp, 13);
            Butt1.SetTypeface(TF, TypefaceStyle.Bold);
            TextView Butt2 = view.FindViewById<TextView>(Resource.Id.Next);
            try
            { ((RippleDrawable)(Butt2.Background)).SetColor(myList); }
            catch { }
            Butt2.SetTextSize(ComplexUnitType.Sp, 13);
            Butt2.SetTypeface(TF, TypefaceStyle.Bold);

            // This local shadows the activity's HolderToAnimate field; only the dialog's holder is
            // moved by the page buttons.
            LinearLayout HolderToAnimate = view.FindViewById<LinearLayout>(Resource.Id.Honeyholder);
            // Shares the static IntroAnimating guard, so a tap during a page slide is ignored instead
            // of moving the holder twice.
            HolderToAnimate.Animate().SetListener(new ManualInput.ListenIntro());

            int wi = 0;

            // The width is known only after layout, so it is read in a post and the holder is
            // widened to three pages. For example, 900 px becomes 2700, and each slide moves by
            // 900.
            view.FindViewById<LinearLayout>(Resource.Id.Honeyholder)
            .Post(() =>
            {
                wi = HolderToAnimate.Width;
                HolderToAnimate.LayoutParameters.Width = wi * 3;
            });

            // Current page, 0 to 2. It lives in the closure, so each button sees the other's
            // changes.
            int i = 0;

            Butt2.Click += (a, b) =>
            {
                if (IntroAnimating)
                    return; // Haven't animated the ManualIP Intro Yet

                // Raised before the slide starts, so a second quick tap is rejected even before
                // the listener's start callback runs.
                IntroAnimating = true;

                // Leaving page 1 is the first moment Prev has somewhere to go, so it is shown
                // here; returning to page 1 hides it again.
                if (i == 0)
                {
                    Butt1.Visibility = ViewStates.Visible;

                    HolderToAnimate.Animate().XBy(-wi).SetDuration(350).Start();
                    Tip.Text = "2/3";
                    i++;
                }
                else if (i == 1)
                {


                    HolderToAnimate.Animate().XBy(-wi).SetDuration(350).Start();
                    Butt2.Text = "Dismiss";
                    Tip.Text = "3/3";
                    i++;
                }
                else if (i == 2)
                {
                    // Dialog calls are skipped once the activity is finishing.
                    if (!IsFinishing)
                        build.Dismiss();
                    
                    // No animation runs on this path, so the listener would never clear the flag.
                    // Clearing it here keeps ChangeView_Click and later taps from being ignored.
                    IntroAnimating = false;
                }
            };

            Butt1.Click += (a, b) =>
            {
                if (IntroAnimating)
                    return; // Haven't animated the ManualIP Intro Yet

                IntroAnimating = true;

                // Stepping back from the last page restores the Next label that page 3 replaced
                // with Dismiss.
                if (i == 2)
                {
                    Butt2.Text = "Next";
                    Tip.Text = "2/3";
                    HolderToAnimate.Animate().XBy(wi).SetDuration(350).Start();
                    i--;
                }
                else if (i == 1)
                {
                    Tip.Text = "1/3";
                    Butt1.Visibility = ViewStates.Gone;
                    HolderToAnimate.Animate().XBy(wi).SetDuration(350).Start();
                    i--;
                }
            };

            // Cleared before showing, so the first tap is accepted even if a cancelled holder
            // animation left the flag raised.
            IntroAnimating = false;

            if (!IsFinishing)
                build.Show();
            // Set before saving, so even when Save throws and the error is swallowed, the
            // in-memory flag still suppresses the tutorial.
            Stats.ManIPTutored = true;
            try
            {
                CubeX.Resources.layout.Settings.Save();
            }
            catch { }
        }

        /// <summary>
        /// Pages all six faces one screen width to the left with a spin and moves the scan cup one
        /// slot right. The guard accepts a tap only when WhiteFace sits on a whole multiple of the
        /// screen width. Mid-slide its X is off that grid, so taps during the 500 ms animation are
        /// dropped instead of stacking targets computed from a moving X.
        /// </summary>
        private void Next_Click()
        {
            // Example with a 1080 px screen: White at 3240 gives (3240 + 1080) % 1080 = 0, so the
            // tap proceeds; at 2900, partway through a slide, the remainder is 740 and the method
            // returns.
            if ((WhiteFace.GetX() + Resources.DisplayMetrics.WidthPixels) % Resources.DisplayMetrics.WidthPixels != 0)
                 return;


            // The cup moves right by its own width, one sixth of the screen, so it advances one
            // slot per face.
            mScanFaceCup.Animate().XBy(mScanFaceCup.Width).SetDuration(500).Start();
            PreviousButton.Enabled = true;
            PreviousButton.Alpha = 1f;
            // Yellow at X 0 means the fifth face is showing, so after this step White, the last
            // face, will be at 0 and Next is disabled.
            if (YellowFace.GetX() == 0)
            {
                NextButton.Enabled = false;
                NextButton.Alpha = 0.5f;
            }

            // Targets are computed from the current X, which is why the guard requires a settled
            // position. A full -360 spin ends at the original angle.
            GreenFace.Animate().X(GreenFace.GetX() - Resources.DisplayMetrics.WidthPixels).SetDuration(500).RotationBy(-360).Start();
            OrangeFace.Animate().X(OrangeFace.GetX() - Resources.DisplayMetrics.WidthPixels).SetDuration(500).RotationBy(-360).Start();
            BlueFace.Animate().X(BlueFace.GetX() - Resources.DisplayMetrics.WidthPixels).SetDuration(500).RotationBy(-360).Start();
            RedFace.Animate().X(RedFace.GetX() - Resources.DisplayMetrics.WidthPixels).SetDuration(500).RotationBy(-360).Start();
            YellowFace.Animate().X(YellowFace.GetX() - Resources.DisplayMetrics.WidthPixels).SetDuration(500).RotationBy(-360).Start();
            WhiteFace.Animate().X(WhiteFace.GetX() - Resources.DisplayMetrics.WidthPixels).SetDuration(500).RotationBy(-360).Start();
            FindViewById<LinearLayout>(Resource.Id.greenFace1).PostInvalidate();
        }

        /// <summary>
        /// Mirror of Next_Click: the same settled-position guard applies, the faces move one width
        /// right with a +360 spin, and the scan cup moves one slot left.
        /// </summary>
        private void Previous_Click()
        {
            if ((WhiteFace.GetX() + Resources.DisplayMetrics.WidthPixels) % Resources.DisplayMetrics.WidthPixels != 0)
                return;

            mScanFaceCup.Animate().XBy(-mScanFaceCup.Width).SetDuration(500).Start();
            NextButton.Enabled = true;
            NextButton.Alpha = 1f;
            // Orange at X 0 means the second face is showing, so this step lands on Green, the
            // first face, and Previous is disabled.
            if (OrangeFace.GetX() == 0)
            {
                PreviousButton.Enabled = false;
                PreviousButton.Alpha = 0.5f;
            }

            GreenFace.Animate().X(GreenFace.GetX() + Resources.DisplayMetrics.WidthPixels).SetDuration(500).RotationBy(360).Start();
            OrangeFace.Animate().X(OrangeFace.GetX() + Resources.DisplayMetrics.WidthPixels).SetDuration(500).RotationBy(360).Start();
            BlueFace.Animate().X(BlueFace.GetX() + Resources.DisplayMetrics.WidthPixels).SetDuration(500).RotationBy(360).Start();
            RedFace.Animate().X(RedFace.GetX() + Resources.DisplayMetrics.WidthPixels).SetDuration(500).RotationBy(360).Start();
            YellowFace.Animate().X(YellowFace.GetX() + Resources.DisplayMetrics.WidthPixels).SetDuration(500).RotationBy(360).Start();
            WhiteFace.Animate().X(WhiteFace.GetX() + Resources.DisplayMetrics.WidthPixels).SetDuration(500).RotationBy(360).Start();

        }

        /// <summary>
        /// Sizes the pager and the flexible cube layout from measured view sizes. The first block
        /// runs on every call. If the two reference views have not been laid out yet, the method
        /// posts itself again and returns before the size-dependent widths, so it may take several
        /// passes to finish.
        /// </summary>
        private void ViewTreeObserver_GlobalLayout()
        {
            // Twice one row's height; ChangeView_Click slides this holder by half its height, that
            // is, by one row.
            HolderToAnimate.LayoutParameters.Height = FindViewById(Resource.Id.cuberow).Height * 2;

            // Each face is made exactly one screen wide, so the positions Next_Click and
            // Previous_Click test are whole multiples of WidthPixels.
            FindViewById(Resource.Id.greenFace).LayoutParameters.Width = Resources.DisplayMetrics.WidthPixels;
            FindViewById(Resource.Id.BackFace).LayoutParameters.Width = Resources.DisplayMetrics.WidthPixels;
            FindViewById(Resource.Id.blueFace).LayoutParameters.Width = Resources.DisplayMetrics.WidthPixels;
            FindViewById(Resource.Id.redFace).LayoutParameters.Width = Resources.DisplayMetrics.WidthPixels;
            FindViewById(Resource.Id.yellowFace).LayoutParameters.Width = Resources.DisplayMetrics.WidthPixels;
            FindViewById(Resource.Id.whiteFace).LayoutParameters.Width = Resources.DisplayMetrics.WidthPixels;

            // The highlighter takes the width of one palette button so it can sit exactly under
            // whichever button is picked.
            HighLighter.LayoutParameters.Width = WhiteButton.Width;
            // One sixth of the screen per face; for example, 1080 px gives 180, and six slots span
            // the whole width.
            mScanFaceCup.LayoutParameters.Width = Resources.DisplayMetrics.WidthPixels / 6;
            // Starts one own width to the left, where it marks no palette button, until a palette
            // tap moves it under the tapped button.
            HighLighter.SetX(-HighLighter.Width);
            HighLighter.RequestLayout();
            FindViewById(Resource.Id.ScanFaceCupHolder).RequestLayout();


            //flexible layout code
            var FlexLayoutView = (FindViewById(Resource.Id.greenRow1));
            var mainFacePattern = (FindViewById(Resource.Id.BelowBack));
            // Layout runs on this same thread, so until both views report a size this is posted
            // again for a later pass.
            if (mainFacePattern.Width == 0 || FlexLayoutView.Height == 0)
            {
                mainFacePattern.Post(ViewTreeObserver_GlobalLayout);
                return;
            }
            // Example: a row height of 100 and a reference width of 50 give (100*3 + 50*2 + 8)*2 =
            // 816 px for each of the eighteen row views set below.
            FindViewById(Resource.Id.greenRow1).LayoutParameters.Width = (FlexLayoutView.Height * 3 + mainFacePattern.Width * 2 + 8) * 2;
            FindViewById(Resource.Id.greenRow2).LayoutParameters.Width = (FlexLayoutView.Height * 3 + mainFacePattern.Width * 2 + 8) * 2;
            FindViewById(Resource.Id.greenRow3).LayoutParameters.Width = (FlexLayoutView.Height * 3 + mainFacePattern.Width * 2 + 8) * 2;
            // Side strips use 2.25 times the reference view's height, truncated: a height of 40
            // gives 90, and 41 gives 92.
            FindViewById(Resource.Id.BelowGreen).LayoutParameters.Width = (int)(mainFacePattern.Height * 2.25);
            FindViewById(Resource.Id.belowgreen).LayoutParameters.Width = (int)(mainFacePattern.Height * 2.25);
            FindViewById(Resource.Id.orangeRow1).LayoutParameters.Width = (FlexLayoutView.Height * 3 + mainFacePattern.Width * 2 + 8) * 2;
            FindViewById(Resource.Id.orangeRow2).LayoutParameters.Width = (FlexLayoutView.Height * 3 + mainFacePattern.Width * 2 + 8) * 2;
            FindViewById(Resource.Id.orangeRow3).LayoutParameters.Width = (FlexLayoutView.Height * 3 + mainFacePattern.Width * 2 + 8) * 2;
            FindViewById(Resource.Id.afterbelowgreen).LayoutParameters.Width = (int)(mainFacePattern.Height * 2.25);
            FindViewById(Resource.Id.belowblue).LayoutParameters.Width = (int)(mainFacePattern.Height * 2.25);
            FindViewById(Resource.Id.blueRow1).LayoutParameters.Width = (FlexLayoutView.Height * 3 + mainFacePattern.Width * 2 + 8) * 2;
            FindViewById(Resource.Id.blueRow2).LayoutParameters.Width = (FlexLayoutView.Height * 3 + mainFacePattern.Width * 2 + 8) * 2;
            FindViewById(Resource.Id.blueRow3).LayoutParameters.Width = (FlexLayoutView.Height * 3 + mainFacePattern.Width * 2 + 8) * 2;
            FindViewById(Resource.Id.belowblueback).LayoutParameters.Width = (int)(mainFacePattern.Height * 2.25);
            FindViewById(Resource.Id.BelowWhiteBackTwo).LayoutParameters.Width = (int)(mainFacePattern.Height * 2.25);
            FindViewById(Resource.Id.redRow1).LayoutParameters.Width = (FlexLayoutView.Height * 3 + mainFacePattern.Width * 2 + 8) * 2;
            FindViewById(Resource.Id.redRow2).LayoutParameters.Width = (FlexLayoutView.Height * 3 + mainFacePattern.Width * 2 + 8) * 2;
            FindViewById(Resource.Id.redRow3).LayoutParameters.Width = (FlexLayoutView.Height * 3 + mainFacePattern.Width * 2 + 8) * 2;
            FindViewById(Resource.Id.belowwhiteback).LayoutParameters.Width = (int)(mainFacePattern.Height * 2.25);
            FindViewById(Resource.Id.WhiteBackBelowBackside).LayoutParameters.Width = (int)(mainFacePattern.Height * 2.25);
            FindViewById(Resource.Id.yellowRow1).LayoutParameters.Width = (FlexLayoutView.Height * 3 + mainFacePattern.Width * 2 + 8) * 2;
            FindViewById(Resource.Id.yellowRow2).LayoutParameters.Width = (FlexLayoutView.Height * 3 + mainFacePattern.Width * 2 + 8) * 2;
            FindViewById(Resource.Id.yellowRow3).LayoutParameters.Width = (FlexLayoutView.Height * 3 + mainFacePattern.Width * 2 + 8) * 2;
            FindViewById(Resource.Id.YellowTop).LayoutParameters.Width = (int)(mainFacePattern.Height * 2.25);
            FindViewById(Resource.Id.YellowBottom).LayoutParameters.Width = (int)(mainFacePattern.Height * 2.25);
            FindViewById(Resource.Id.whiteRow1).LayoutParameters.Width = (FlexLayoutView.Height * 3 + mainFacePattern.Width * 2 + 8) * 2;
            FindViewById(Resource.Id.whiteRow2).LayoutParameters.Width = (FlexLayoutView.Height * 3 + mainFacePattern.Width * 2 + 8) * 2;
            FindViewById(Resource.Id.whiteRow3).LayoutParameters.Width = (FlexLayoutView.Height * 3 + mainFacePattern.Width * 2 + 8) * 2;
            FindViewById(Resource.Id.WhiteTop).LayoutParameters.Width = (int)(mainFacePattern.Height * 2.25);
            FindViewById(Resource.Id.WhiteBottom).LayoutParameters.Width = (int)(mainFacePattern.Height * 2.25);
            var Centers = FindViewById(Resource.Id.ScanFaceCupCenter);
            var ClubToExceed = FindViewById(Resource.Id.ScanFaceCupCut);
            // Half the cut view's height less 5; a height of 60 gives 25. The two square views
            // below use this value as their side.
            int NewStrip = ClubToExceed.Height / 2 - 5;
            ClubToExceed.LayoutParameters.Width = NewStrip;
            var CopyHolder = FindViewById(Resource.Id.copyHolder);
            CopyHolder.LayoutParameters.Width = NewStrip;
            CopyHolder.LayoutParameters.Height = NewStrip;
            // Lifted by half its side plus one pixel; with a side of 25 that is -(25/2) - 1 = -13
            // in integer math.
            CopyHolder.SetY(- NewStrip/2 - 1);
            var LicenseViewer = FindViewById(Resource.Id.gerstneialoomsnevloc);
            LicenseViewer.LayoutParameters.Width = NewStrip;
            LicenseViewer.LayoutParameters.Height = NewStrip;
            LicenseViewer.SetY(- NewStrip / 2 - 1);
            Centers.RequestLayout();
        }

        /// <summary>
        /// Maps the palette color to the face letter stored in CubeState, matching the exact values
        /// the palette handlers assign. Anything else gives 'x', which is outside "gobryw", so such
        /// a cell would keep the cube from counting as full. Silver cannot reach here, because
        /// every sticker handler returns before calling this.
        /// </summary>
        private char ColorToChar(Color color)
        {
            if (SelectedColor == Color.FromArgb(0, 170, 0))
                return 'g';
            else if (SelectedColor == Color.FromArgb(255, 102, 0))
                return 'o';
            else if (SelectedColor == Color.FromArgb(0, 97, 255))
                return 'b';
            else if (SelectedColor == Color.Red)
                return 'r';
            else if (SelectedColor == Color.FromArgb(238, 221, 0))
                return 'y';
            else if (SelectedColor == Color.White)
                return 'w';
            else
                return 'x';
        }

        /// <summary>
        /// Looks up the user's custom scheme color for the picked face, reading SchemeColors in the
        /// order g, o, b, r, y, w (indexes 0 to 5), and falls back to white if SelectedColor
        /// matches none. The pressed and default states get the same value, so a held sticker shows
        /// no change.
        /// </summary>
        private ColorStateList MappedColorToStateList(Color color)
        {
            Android.Graphics.Color NewColor = Android.Graphics.Color.White;

            if(SelectedColor == Color.FromArgb(0, 170, 0))
                NewColor = Android.Graphics.Color.ParseColor(Settings.Properties.SchemeColors[0]);
            else if (SelectedColor == Color.FromArgb(255, 102, 0))
                NewColor = Android.Graphics.Color.ParseColor(Settings.Properties.SchemeColors[1]);
            else if (SelectedColor == Color.FromArgb(0, 97, 255))
                NewColor = Android.Graphics.Color.ParseColor(Settings.Properties.SchemeColors[2]);
            else if (SelectedColor == Color.Red)
                NewColor = Android.Graphics.Color.ParseColor(Settings.Properties.SchemeColors[3]);
            else if (SelectedColor == Color.FromArgb(238, 221, 0))
                NewColor = Android.Graphics.Color.ParseColor(Settings.Properties.SchemeColors[4]);
            else if (SelectedColor == Color.White)
                NewColor = Android.Graphics.Color.ParseColor(Settings.Properties.SchemeColors[5]);

            return new ColorStateList(
                            new int[][]
                                {
                                    new int[] { Android.Resource.Attribute.StatePressed },
                                    new int[] { }
                                },

                            new[] { (int)NewColor, (int)NewColor });
        }

        /// <summary>
        /// Adds the solve button once every cell holds one of the six face letters. For example,
        /// with 47 of the 48 editable cells tapped, one 's' remains and nothing happens; the 48th
        /// tap completes the cube. Re-tapping a cell only overwrites it, and no handler writes a
        /// blank back, so a full state stays full. Filled prevents a second button from being
        /// added.
        /// </summary>
        private void ShowButtonIfFilled()
        {
            bool FullCube = new string(CubeState).All(c => "gobryw".Contains(c));
            if(FullCube)
            {
                if (!Filled)
                {
                    SolveButton = new TextView(this);
                    // The label follows the mode: "Set" for a pattern endpoint, "Save" for a new
                    // pattern, otherwise "Solve!".
                    SolveButton.Text = (ToPattern || FromPattern) ? "Set" : NewPattern ? "Save" : "Solve!";
                    // Copies the Next button's layout; weight 2 with width 0 then gives it twice
                    // the weighted share of the panel's spare width.
                    SolveButton.LayoutParameters = new LinearLayout.LayoutParams(NextButton.LayoutParameters);
                    (SolveButton.LayoutParameters as LinearLayout.LayoutParams).Weight = 2;
                    SolveButton.LayoutParameters.Width = 0;
                    SolveButton.Clickable = true;
                    Typeface TF = Typeface.CreateFromAsset(Assets, "fonts/Sansation-Bold.ttf");
                    SolveButton.SetTypeface(TF, TypefaceStyle.Bold);
                    SolveButton.SetTextSize(ComplexUnitType.Sp, 20);
                    SolveButton.SetTextColor(Android.Graphics.Color.White);
                    SolveButton.Gravity = GravityFlags.Center;
                    SolveButton.SetOnTouchListener(new ListenSolve(this));
                    // The nav labels are blanked to make room; the nav buttons themselves stay in
                    // place.
                    NextButtonTV.Text = "";
                    PreviousButtonTV.Text = "";
                    Filled = true;
                    // Index 1 inserts the button after the panel's first child.
                    FindViewById<LinearLayout>(Resource.Id.buttonPanel).AddView(SolveButton, 1);
                }
            }
        }

        /// <summary>
        /// Handles a release on the solve button. An already solved entry in plain mode gets a
        /// congratulation dialog that restarts the screen blank. Otherwise a progress dialog shows
        /// while the solver runs on a pool thread; if that state fails, CorrectRotation searches
        /// face orientations and replaces CubeState with the first one that solves. The
        /// continuation then either hands the state on according to the mode or shows a failure
        /// dialog.
        /// </summary>
        private void SolveButton_Click()
        {
            Typeface TF = Typeface.CreateFromAsset(Assets, "fonts/Sansation-Regular.ttf");
            var OnceToApplyPattern = FromPattern || ToPattern;

            // Applies only in plain mode; in pattern modes a solved state is a valid endpoint and
            // goes through the solver path like any other.
            if (new string(CubeState).SequenceEqual(CubeXdotNET.Constants.SolvedCube) && !OnceToApplyPattern && !NewPattern)
            {
                // DialogOpen blocks a second dialog while one is showing; this dialog's button
                // clears it.
                if (DialogOpen)
                    return;
                DialogOpen = true;

                View view = LayoutInflater.Inflate(Resource.Layout._4x4CongoLayout, null);
                AlertDialog.Builder Building = new AlertDialog.Builder(this);
                Building.SetCancelable(false);
                Building.SetView(view);
                AlertDialog build = Building.Create();
                build.Window.SetBackgroundDrawable(new ColorDrawable(Android.Graphics.Color.Transparent));

                TextView Tip = view.FindViewById<TextView>(Resource.Id.LabOne);
                Tip.SetTextSize(ComplexUnitType.Sp, 20);
                Tip.SetTypeface(TF, TypefaceStyle.Bold);
                Tip = view.FindViewById<TextView>(Resource.Id.tipText);
                Tip.SetTextSize(ComplexUnitType.Sp, 14);
                Tip.SetTypeface(TF, TypefaceStyle.Bold);

                TextView Butt1 = view.FindViewById<TextView>(Resource.Id.Next);
                try
                {
                    ((RippleDrawable)(Butt1.Background)).SetColor(
                        new ColorStateList(new[] { new int[] { } },
                        new[] { (int)Android.Graphics.Color.Rgb(106, 227, 104) }));
                }
                catch
                { }
                Butt1.SetTextSize(ComplexUnitType.Sp, 13);
                Butt1.SetTypeface(TF, TypefaceStyle.Bold);
                // Finish followed by StartActivity replaces this screen with a fresh instance, so
                // every cell returns to blank and all flags reset.
                Butt1.Click += (a, h) =>
                {
                    if (!IsFinishing)
                        build.Dismiss();
                    Finish();
                    StartActivity(typeof(ManualInput));
                    DialogOpen = false;
                };

                if (!IsFinishing)
                    build.Show();
            }
            else
            {
                ProgressDialog Ayshu = new ProgressDialog(new ContextThemeWrapper(this, Resource.Style.Dialog));
                Ayshu.SetMessage("Wait a moment..");
                Ayshu.SetProgressStyle(ProgressDialogStyle.Spinner);
                Ayshu.Indeterminate = true;
                Ayshu.Show();
                // Built from a copy of CubeState taken now, on the UI thread.
                FridrichSolver Solver = new FridrichSolver(new string(CubeState));
               
                Task.Factory.StartNew(delegate ()
                {
                    Solver.Solve();
                    // A failed state may be one whose faces were entered turned. The retry only
                    // reorders stickers within each face, so mistakes of other kinds still fail.
                    if (!Solver.IsSolved)
                    {
                        this.RunOnUiThread(() => Ayshu.SetMessage("Invalid State. Attemting to Correct.."));
                        // This can take up to 4096 solver attempts, which is why all of this work
                        // stays off the UI thread. A null result means no orientation solved.
                        var CorrectCubeState = CorrectRotation(new string(CubeState));
                        if (CorrectCubeState != null)
                        {
                            Solver = new FridrichSolver(CorrectCubeState);
                            Solver.Solve();
                            // CubeState is replaced so every later hand-off carries the reoriented
                            // state; the tinted stickers on screen stay as entered.
                            CubeState = CorrectCubeState.ToCharArray();
                        }
                    }
                }).ContinueWith(delegate (Task a)
                {
                    // Runs once the task ends, whether or not it threw.
                    Ayshu.Dismiss();
                    this.RunOnUiThread(() =>
                    {
                        // Solver is a captured local, so when the retry succeeded this reads the
                        // solver built from the corrected state. If no orientation worked, it is
                        // still the first, failed solver.
                        if (Solver.IsSolved)
                        {
                            try
                            {
                                ((Vibrator)GetSystemService(Context.VibratorService)).Vibrate(100);
                            }
                            catch { }

                            // Pattern modes send the entered state back to PatternSolver as one
                            // endpoint and pass the other endpoint through unchanged from this
                            // activity's intent.
                            if (OnceToApplyPattern)
                            {
                                // FromPattern fills FromState and keeps ToState; the else branch
                                // is the To case and does the reverse.
                                if (FromPattern)
                                {
                                    StartActivity(new Intent(this, typeof(PatternSolver))
                                    .PutExtra("WithData", true)
                                    .PutExtra("FromState", new string(CubeState))
                                    .PutExtra("ToState", Intent.GetStringExtra("ToState")));
                                }
                                else
                                {
                                    StartActivity(new Intent(this, typeof(PatternSolver))
                                    .PutExtra("WithData", true)
                                    .PutExtra("FromState", Intent.GetStringExtra("FromState"))
                                    .PutExtra("ToState", new string(CubeState)));
                                }
                            }
                            else if (NewPattern)
                            {
                                // The name and state are appended to parallel lists, the count is
                                // raised and everything is saved. A failed save is swallowed,
                                // leaving the change only in memory.
                                Settings.Properties.PatternNames.Add(Intent.GetStringExtra("PatternName"));
                                Settings.Properties.PatternCodes.Add(new string(CubeState));
                                Settings.Properties.PatternCount++;
                                try
                                {
                                    Settings.Save();
                                }
                                catch { }
                                try
                                {
                                    // If reading or setting this static label throws, the update
                                    // is skipped and navigation continues.
                                    Settings_Activity.PatternCountLabel.Text =
                                        Settings.Properties.PatternCount.ToString() + " Saved";
                                }
                                catch { }

                                StartActivity(new Intent(this, typeof(PreDefinedPatterns))
                                    .PutExtra("ToState", Intent.GetStringExtra("ToState"))
                                    .PutExtra("FromState", Intent.GetStringExtra("FromState"))
                                    .PutExtra("To", true)
                                    .PutExtra("GotoCust", true));

                            }
                            else if (Settings.UserPeferences.UseKociemba)
                            {
                                // This path receives the solution as one string, while SolveUI
                                // below gets it split into moves.
                                StartActivity(new Intent(this, typeof(Kociemba_Solver))
                                .PutExtra("SOL", Solver.Solution)
                                .PutExtra("STAT", new string(CubeState)));
                            }
                            else
                            {
                                // Splitting on single spaces gives one array entry per move token;
                                // LEN carries the solver's own length value.
                                StartActivity(new Intent(this, typeof(SolveUI))
                                .PutExtra("SOL", Solver.Solution.Split(' '))
                                .PutExtra("LEN", Solver.Length)
                                .PutExtra("STAT", new string(CubeState)));
                            }
                            // Finish follows every success route, so back does not return to a
                            // completed entry.
                            Finish();
                        }
                        else
                        {
                            // Prevents a second failure dialog from opening on top of one that is
                            // already showing.
                            if (DialogOpen)
                                return;
                            DialogOpen = true;

                            // Counted only when the dialog is actually built, so taps swallowed by
                            // the guard above do not escalate the hints.
                            fcount++;
                            View view = LayoutInflater.Inflate(Resource.Layout._33WarningLayout, null);
                            AlertDialog.Builder Building = new AlertDialog.Builder(this);
                            Building.SetCancelable(false);
                            Building.SetView(view);
                            AlertDialog build = Building.Create();
                            build.Window.SetBackgroundDrawable(new ColorDrawable(Android.Graphics.Color.Transparent));

                            TextView Tip = view.FindViewById<TextView>(Resource.Id.LabOne);
                            Tip.SetTextSize(ComplexUnitType.Sp, 20);
                            Tip.SetTypeface(TF, TypefaceStyle.Bold);
                            Tip = view.FindViewById<TextView>(Resource.Id.tipText);
                            Tip.SetTextSize(ComplexUnitType.Sp, 14);
                            Tip.SetTypeface(TF, TypefaceStyle.Bold);
                            // On the first failure only the layout's base text shows; on the
                            // second and third the note about fixed center colors is added; from
                            // the fourth on the further-help note is added instead.
                            if (fcount > 1 && fcount < 4)
                                Tip.Text += System.Environment.NewLine + System.Environment.NewLine + "Please Note that the colors on the center are fixed. So find the face with corresponding center color on your cube and then fill in the colors.";
                            if (fcount > 3)
                                Tip.Text += System.Environment.NewLine + System.Environment.NewLine + "Still no luck? If you're sure that you're entering the colors correctly, Contact me over mail and I'll be sure to help you out.";

                            TextView Butt1 = view.FindViewById<TextView>(Resource.Id.Next);
                            try
                            {
                                ((RippleDrawable)(Butt1.Background)).SetColor(
                                    new ColorStateList(new[] { new int[] { } },
                                    new[] { (int)Android.Graphics.Color.Rgb(106, 227, 104) }));
                            }
                            catch
                            { }
                            Butt1.SetTextSize(ComplexUnitType.Sp, 14);
                            Butt1.SetTypeface(TF, TypefaceStyle.Bold);
                            Butt1.Click += (p, y) =>
                            {
                                // Cleared before dismissing, so the next failed attempt can show
                                // its own dialog.
                                DialogOpen = false;
                                if (!IsFinishing)
                                    build.Dismiss();
                            };

                            if (!IsFinishing)
                                build.Show();
                        }
                    });
                });
            }
        }

        /// <summary>
        /// Tries the 4^6 = 4096 combinations of turning each face's stickers by 0 to 3 quarter
        /// turns, builds a solver for each, and returns the first state it solves, or null when
        /// none does. The innermost loop changes fastest. The first combination, all zeros, is the
        /// unchanged input. It is called only from the background task in SolveButton_Click.
        /// </summary>
        private string CorrectRotation(string Current)
        {
            string CorrectState = null;

            for (int WhiteFace = 0; WhiteFace < 4; WhiteFace++)
            {
                for (int YellowFace = 0; YellowFace < 4; YellowFace++)
                {
                    for (int RedFace = 0; RedFace < 4; RedFace++)
                    {
                        for (int OrangeFace = 0; OrangeFace < 4; OrangeFace++)
                        {
                            for (int GreenFace = 0; GreenFace < 4; GreenFace++)
                            {
                                for (int BlueFace = 0; BlueFace < 4; BlueFace++)
                                {
                                    CorrectState = RotateFace(Current, BlueFace, GreenFace, OrangeFace, RedFace, YellowFace, WhiteFace);
                                    FridrichSolver Solver = new FridrichSolver(CorrectState);
                                    Solver.Solve();
                                    if (Solver.IsSolved)
                                    {
                                        return CorrectState;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns a copy of the state with each face's eight outer stickers reordered, treating
        /// each nine-cell block as a row-major 3x3 grid; the center at offset 4 and the other faces
        /// stay put. For each face, 1 is a quarter turn, 2 is two of them, 3 is the opposite
        /// quarter turn, and any other value leaves the face alone. Example on a block "abcdefghi":
        /// 1 gives "gdahebifc", 2 gives "ihgfedcba", 3 gives "cfibehadg".
        /// </summary>
        private string RotateFace(string CubeString, int greenFace, int orangeFace,
            int blueFace, int redFace, int yellowFace, int whiteFace)
        {
            char a, b;
            char[] l = CubeString.ToCharArray();

            // Green block, indexes 0 to 8.
            switch (greenFace)
            {
                // Two four-cycles, with a and b saving their first elements: corners 0<-6<-8<-2<-0
                // and edges 1<-3<-7<-5<-1, where each arrow means "takes the value of".
                case 1:

                    a = l[0];
                    b = l[1];
                    l[0] = l[6];
                    l[1] = l[3];
                    l[6] = l[8];
                    l[3] = l[7];
                    l[8] = l[2];
                    l[7] = l[5];
                    l[2] = a;
                    l[5] = b;

                    break;

                // The case 1 body twice in a row. a and b are re-read between passes, so the
                // second pass starts from the first pass's result.
                case 2:

                    a = l[0];
                    b = l[1];
                    l[0] = l[6];
                    l[1] = l[3];
                    l[6] = l[8];
                    l[3] = l[7];
                    l[8] = l[2];
                    l[7] = l[5];
                    l[2] = a;
                    l[5] = b;
                    a = l[0];
                    b = l[1];
                    l[0] = l[6];
                    l[1] = l[3];
                    l[6] = l[8];
                    l[3] = l[7];
                    l[8] = l[2];
                    l[7] = l[5];
                    l[2] = a;
                    l[5] = b;

                    break;
                // The cycles run the other way: 0<-2<-8<-6<-0 and 1<-5<-7<-3<-1.
                case 3:
                    a = l[0];
                    b = l[1];
                    l[0] = l[2];
                    l[1] = l[5];
                    l[2] = l[8];
                    l[5] = l[7];
                    l[8] = l[6];
                    l[7] = l[3];
                    l[6] = a;
                    l[3] = b;

                    break;

            }
            // Orange block, indexes 9 to 17, using the same cycles shifted by 9.
            switch (orangeFace)
            {
                // Corners 9<-15<-17<-11<-9 and edges 10<-12<-16<-14<-10.
                case 1:

                    a = l[9];
                    b = l[10];
                    l[9] = l[15];
                    l[10] = l[12];
                    l[15] = l[17];
                    l[12] = l[16];
                    l[17] = l[11];
                    l[16] = l[14];
                    l[11] = a;
                    l[14] = b;

                    break;

                case 2:

                    a = l[9];
                    b = l[10];
                    l[9] = l[15];
                    l[10] = l[12];
                    l[15] = l[17];
                    l[12] = l[16];
                    l[17] = l[11];
                    l[16] = l[14];
                    l[11] = a;
                    l[14] = b;
                    a = l[9];
                    b = l[10];
                    l[9] = l[15];
                    l[10] = l[12];
                    l[15] = l[17];
                    l[12] = l[16];
                    l[17] = l[11];
                    l[16] = l[14];
                    l[11] = a;
                    l[14] = b;

                    break;

                // Saves 10 before 9 and interleaves the edge and corner steps, but the result is
                // the same permutation as green's case 3: 9<-11<-17<-15<-9 and 10<-14<-16<-12<-10.
                case 3:


                    b = l[10];
                    a = l[9];
                    l[10] = l[14];
                    l[9] = l[11];
                    l[14] = l[16];
                    l[11] = l[17];
                    l[16] = l[12];
                    l[17] = l[15];
                    l[12] = b;
                    l[15] = a;

                    break;

            }
            // Blue block, indexes 18 to 26, shifted by 18.
            switch (blueFace)
            {
                case 1:

                    a = l[18];
                    b = l[19];
                    l[18] = l[24];
                    l[19] = l[21];
                    l[24] = l[26];
                    l[21] = l[25];
                    l[26] = l[20];
                    l[25] = l[23];
                    l[20] = a;
                    l[23] = b;

                    break;

                case 2:

                    a = l[18];
                    b = l[19];
                    l[18] = l[24];
                    l[19] = l[21];
                    l[24] = l[26];
                    l[21] = l[25];
                    l[26] = l[20];
                    l[25] = l[23];
                    l[20] = a;
                    l[23] = b;
                    a = l[18];
                    b = l[19];
                    l[18] = l[24];
                    l[19] = l[21];
                    l[24] = l[26];
                    l[21] = l[25];
                    l[26] = l[20];
                    l[25] = l[23];
                    l[20] = a;
                    l[23] = b;

                    break;

                // Blue reverse: 18<-20<-26<-24<-18 and 19<-23<-25<-21<-19.
                case 3:

                    b = l[19];
                    a = l[18];
                    l[19] = l[23];
                    l[18] = l[20];
                    l[23] = l[25];
                    l[20] = l[26];
                    l[25] = l[21];
                    l[26] = l[24];
                    l[21] = b;
                    l[24] = a;

                    break;

            }
            // Red block, indexes 27 to 35.
            switch (redFace)
            {
                case 1:

                    a = l[27];
                    b = l[28];
                    l[27] = l[33];
                    l[28] = l[30];
                    l[33] = l[35];
                    l[30] = l[34];
                    l[35] = l[29];
                    l[34] = l[32];
                    l[29] = a;
                    l[32] = b;

                    break;

                case 2:

                    a = l[27];
                    b = l[28];
                    l[27] = l[33];
                    l[28] = l[30];
                    l[33] = l[35];
                    l[30] = l[34];
                    l[35] = l[29];
                    l[34] = l[32];
                    l[29] = a;
                    l[32] = b;
                    a = l[27];
                    b = l[28];
                    l[27] = l[33];
                    l[28] = l[30];
                    l[33] = l[35];
                    l[30] = l[34];
                    l[35] = l[29];
                    l[34] = l[32];
                    l[29] = a;
                    l[32] = b;

                    break;

                // Red reverse: 27<-29<-35<-33<-27 and 28<-32<-34<-30<-28.
                case 3:

                    a = l[27];
                    b = l[28];
                    l[27] = l[29];
                    l[28] = l[32];
                    l[29] = l[35];
                    l[32] = l[34];
                    l[35] = l[33];
                    l[34] = l[30];
                    l[33] = a;
                    l[30] = b;

                    break;

            }
            // Yellow block, indexes 36 to 44.
            switch (yellowFace)
            {
                // Starts its cycles at offsets 6 and 3 instead of 0 and 1, but the mapping matches
                // green's case 1: 36<-42<-44<-38<-36 and 37<-39<-43<-41<-37, so the value at index
                // 36 ends at 38.
                case 1:

                    a = l[42];
                    b = l[39];
                    l[42] = l[44];
                    l[39] = l[43];
                    l[44] = l[38];
                    l[43] = l[41];
                    l[38] = l[36];
                    l[41] = l[37];
                    l[36] = a;
                    l[37] = b;

                    break;

                case 2:

                    a = l[42];
                    b = l[39];
                    l[42] = l[44];
                    l[39] = l[43];
                    l[44] = l[38];
                    l[43] = l[41];
                    l[38] = l[36];
                    l[41] = l[37];
                    l[36] = a;
                    l[37] = b;
                    a = l[42];
                    b = l[39];
                    l[42] = l[44];
                    l[39] = l[43];
                    l[44] = l[38];
                    l[43] = l[41];
                    l[38] = l[36];
                    l[41] = l[37];
                    l[36] = a;
                    l[37] = b;

                    break;

                // Yellow reverse: 42<-36<-38<-44<-42 and 39<-37<-41<-43<-39.
                case 3:

                    a = l[42];
                    b = l[39];
                    l[42] = l[36];
                    l[39] = l[37];
                    l[36] = l[38];
                    l[37] = l[41];
                    l[38] = l[44];
                    l[41] = l[43];
                    l[44] = a;
                    l[43] = b;

                    break;

            }
            // White block, indexes 45 to 53.
            switch (whiteFace)
            {
                // Starts at offsets 2 and 5, yet gives the same quarter turn: 47<-45<-51<-53<-47
                // and 50<-46<-48<-52<-50.
                case 1:

                    a = l[47];
                    b = l[50];
                    l[47] = l[45];
                    l[50] = l[46];
                    l[45] = l[51];
                    l[46] = l[48];
                    l[51] = l[53];
                    l[48] = l[52];
                    l[53] = a;
                    l[52] = b;

                    break;

                case 2:

                    a = l[47];
                    b = l[50];
                    l[47] = l[45];
                    l[50] = l[46];
                    l[45] = l[51];
                    l[46] = l[48];
                    l[51] = l[53];
                    l[48] = l[52];
                    l[53] = a;
                    l[52] = b;
                    a = l[47];
                    b = l[50];
                    l[47] = l[45];
                    l[50] = l[46];
                    l[45] = l[51];
                    l[46] = l[48];
                    l[51] = l[53];
                    l[48] = l[52];
                    l[53] = a;
                    l[52] = b;

                    break;
                // White reverse: 47<-53<-51<-45<-47 and 50<-52<-48<-46<-50.
                case 3:

                    b = l[50];
                    a = l[47];
                    l[50] = l[52];
                    l[47] = l[53];
                    l[52] = l[48];
                    l[53] = l[51];
                    l[48] = l[46];
                    l[51] = l[45];
                    l[46] = b;
                    l[45] = a;

                    break;
            }
            // The faces are applied in sequence to one array, but each touches only its own block,
            // so the order does not change the result.
            return new string(l);
        }

        /// <summary>
        /// Reads a stream to its end in 16 KB chunks and returns every byte read. Read may return
        /// fewer bytes than requested, so each write uses the returned count; a return of 0 ends
        /// the loop, and an empty stream yields an empty array. The input stream is not disposed
        /// here.
        /// </summary>
        private byte[] ConvertFileToByteArray(System.IO.Stream input)
        {
            byte[] buffer = new byte[16 * 1024];
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
            {
                int read;
                while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
                {
                    ms.Write(buffer, 0, read);
                }
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Sticker 54: exported under this name so the layout's click binding can reach it from the
        /// Java side. It writes CubeState index 53, offset 8 of the white block (45 to 53). Every
        /// handler below follows the same steps, with index n-1 for sticker n, because CubeState
        /// counts from zero while stickers count from one.
        /// </summary>
        [Java.Interop.Export("_54OnClick")]
        public void _54OnClick(View v)
        {
            // Silver holds only until the first palette pick, so this toast can appear only before
            // then, and CubeState is left unchanged.
            if (SelectedColor == Color.Silver)
                Toast.MakeText(this, "Pick A Color From The Color Picker First", ToastLength.Short).Show();
            else
            {
                // Both views of the same sticker get the same animation and tint, so the two views
                // stay in step whichever one is visible.
                OP54.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                FA54.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                ColorStateList AndroidColor;
                // With a custom scheme the stored scheme color for the picked face is shown;
                // otherwise the palette ARGB is converted straight into an Android color.
                if (UserPeferences.CustomSchemeEnabled)
                {
                    AndroidColor = MappedColorToStateList(SelectedColor);
                }
                else
                {
                    // ColorStateList picks the first state set that matches, so the pressed entry
                    // comes first and the empty catch-all last; both carry the same color.
                    AndroidColor = new ColorStateList(
                            new int[][]
                                {
                            new int[] { Android.Resource.Attribute.StatePressed },
                            new int[] { }
                                },

                            new[] { (int)new Android.Graphics.Color(SelectedColor.ToArgb()),
                    (int)new Android.Graphics.Color(SelectedColor.ToArgb()) });
                }

                OP54.BackgroundTintList = AndroidColor;
                FA54.BackgroundTintList = AndroidColor;

                OP54.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                FA54.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                // The letter comes from the same SelectedColor the tint used, so the screen and
                // the state agree; with white picked, index 53 becomes 'w'. In RotateFace, case 1
                // moves this cell to 51, case 3 to 47 and case 2 to 45.
                CubeState[53] = ColorToChar(SelectedColor);
                // Checked after every write, so the solve button appears on whichever tap fills
                // the last blank cell.
                ShowButtonIfFilled();
            }
        }

        /// <summary>
        /// Sticker 53 writes index 52, offset 7 of the white block.
        /// </summary>
        [Java.Interop.Export("_53OnClick")]
        public void _53OnClick(View v)
        {
            if (SelectedColor == Color.Silver)
                Toast.MakeText(this, "Pick A Color From The Color Picker First", ToastLength.Short).Show();
            else
            {
                OP53.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                FA53.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                ColorStateList AndroidColor;
                // The scheme setting is read on each tap, so the tint follows whatever setting is
                // current when the sticker is tapped.
                if (UserPeferences.CustomSchemeEnabled)
                {
                    AndroidColor = MappedColorToStateList(SelectedColor);
                }
                else
                {
                    AndroidColor = new ColorStateList(
                            new int[][]
                                {
                            new int[] { Android.Resource.Attribute.StatePressed },
                            new int[] { }
                                },

                            new[] { (int)new Android.Graphics.Color(SelectedColor.ToArgb()),
                    (int)new Android.Graphics.Color(SelectedColor.ToArgb()) });
                }

                OP53.BackgroundTintList = AndroidColor;
                FA53.BackgroundTintList = AndroidColor;

                OP53.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                FA53.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                // Case 1 in RotateFace moves this cell to index 48, case 3 to 50 and case 2 to 46.
                CubeState[52] = ColorToChar(SelectedColor);
                ShowButtonIfFilled();
            }
        }

        /// <summary>
        /// Sticker 52 writes index 51, offset 6 of the white block, the first cell of the block's
        /// last row in RotateFace's grid.
        /// </summary>
        [Java.Interop.Export("_52OnClick")]
        public void _52OnClick(View v)
        {
            if (SelectedColor == Color.Silver)
                Toast.MakeText(this, "Pick A Color From The Color Picker First", ToastLength.Short).Show();
            else
            {
                OP52.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                FA52.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                ColorStateList AndroidColor;
                if (UserPeferences.CustomSchemeEnabled)
                {
                    AndroidColor = MappedColorToStateList(SelectedColor);
                }
                else
                {
                    // The same two-entry list as above: the pressed state first, then the
                    // catch-all, both with the palette color, so the sticker looks the same
                    // pressed or not.
                    AndroidColor = new ColorStateList(
                            new int[][]
                                {
                            new int[] { Android.Resource.Attribute.StatePressed },
                            new int[] { }
                                },

                            new[] { (int)new Android.Graphics.Color(SelectedColor.ToArgb()),
                    (int)new Android.Graphics.Color(SelectedColor.ToArgb()) });
                }

                OP52.BackgroundTintList = AndroidColor;
                FA52.BackgroundTintList = AndroidColor;

                OP52.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                FA52.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                // Case 1 carries this cell to index 45, the white block's first cell; case 3 sends
                // it to 53, and case 2 to 47.
                CubeState[51] = ColorToChar(SelectedColor);
                ShowButtonIfFilled();
            }
        }

        /// <summary>
        /// Sticker 51 writes index 50, offset 5 of the white block. There is no _50OnClick, because
        /// index 49 is the preset 'w' center.
        /// </summary>
        [Java.Interop.Export("_51OnClick")]
        public void _51OnClick(View v)
        {
            if (SelectedColor == Color.Silver)
                Toast.MakeText(this, "Pick A Color From The Color Picker First", ToastLength.Short).Show();
            else
            {
                OP51.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                FA51.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                ColorStateList AndroidColor;
                if (UserPeferences.CustomSchemeEnabled)
                {
                    AndroidColor = MappedColorToStateList(SelectedColor);
                }
                else
                {
                    // ToArgb packs alpha, red, green and blue into one int in the same layout the
                    // Android color expects; for example, blue 0,97,255 becomes 0xFF0061FF.
                    AndroidColor = new ColorStateList(
                            new int[][]
                                {
                            new int[] { Android.Resource.Attribute.StatePressed },
                            new int[] { }
                                },

                            new[] { (int)new Android.Graphics.Color(SelectedColor.ToArgb()),
                    (int)new Android.Graphics.Color(SelectedColor.ToArgb()) });
                }

                OP51.BackgroundTintList = AndroidColor;
                FA51.BackgroundTintList = AndroidColor;

                OP51.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                FA51.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                // Case 1 moves this cell to 52, case 3 to 46 and case 2 to 48.
                CubeState[50] = ColorToChar(SelectedColor);
                ShowButtonIfFilled();
            }
        }

        /// <summary>
        /// Sticker 49 writes index 48, offset 3 of the white block, the cell just before the
        /// center.
        /// </summary>
        [Java.Interop.Export("_49OnClick")]
        public void _49OnClick(View v)
        {
            if (SelectedColor == Color.Silver)
                Toast.MakeText(this, "Pick A Color From The Color Picker First", ToastLength.Short).Show();
            else
            {
                OP49.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                FA49.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                ColorStateList AndroidColor;
                if (UserPeferences.CustomSchemeEnabled)
                {
                    AndroidColor = MappedColorToStateList(SelectedColor);
                }
                else
                {
                    AndroidColor = new ColorStateList(
                            new int[][]
                                {
                            new int[] { Android.Resource.Attribute.StatePressed },
                            new int[] { }
                                },

                            new[] { (int)new Android.Graphics.Color(SelectedColor.ToArgb()),
                    (int)new Android.Graphics.Color(SelectedColor.ToArgb()) });
                }

                // Both views of sticker 49 receive the same list object, so they always show the
                // identical color.
                OP49.BackgroundTintList = AndroidColor;
                FA49.BackgroundTintList = AndroidColor;

                OP49.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                FA49.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                // After a case 2 half turn this value sits at 50, across the center; case 1 puts
                // it at 46, and case 3 at 52.
                CubeState[48] = ColorToChar(SelectedColor);
                ShowButtonIfFilled();
            }
        }

        /// <summary>
        /// Sticker 48 writes index 47, offset 2 of the white block.
        /// </summary>
        [Java.Interop.Export("_48OnClick")]
        public void _48OnClick(View v)
        {
            if (SelectedColor == Color.Silver)
                Toast.MakeText(this, "Pick A Color From The Color Picker First", ToastLength.Short).Show();
            else
            {
                // LoadAnimation builds a new Animation on each call, so each view gets its own
                // instance and the two run independently.
                OP48.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                FA48.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                ColorStateList AndroidColor;
                if (UserPeferences.CustomSchemeEnabled)
                {
                    AndroidColor = MappedColorToStateList(SelectedColor);
                }
                else
                {
                    AndroidColor = new ColorStateList(
                            new int[][]
                                {
                            new int[] { Android.Resource.Attribute.StatePressed },
                            new int[] { }
                                },

                            new[] { (int)new Android.Graphics.Color(SelectedColor.ToArgb()),
                    (int)new Android.Graphics.Color(SelectedColor.ToArgb()) });
                }

                OP48.BackgroundTintList = AndroidColor;
                FA48.BackgroundTintList = AndroidColor;

                OP48.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                FA48.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                // Offset 2 is where RotateFace's white cycles begin: case 1 moves this cell to 53,
                // case 3 to 45 and case 2 to 51.
                CubeState[47] = ColorToChar(SelectedColor);
                ShowButtonIfFilled();
            }
        }

        /// <summary>
        /// Sticker 47 writes index 46, offset 1 of the white block.
        /// </summary>
        [Java.Interop.Export("_47OnClick")]
        public void _47OnClick(View v)
        {
            // Tapping before any palette pick only shows the toast; index 46 keeps its 's' until a
            // color is chosen.
            if (SelectedColor == Color.Silver)
                Toast.MakeText(this, "Pick A Color From The Color Picker First", ToastLength.Short).Show();
            else
            {
                OP47.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                FA47.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                ColorStateList AndroidColor;
                if (UserPeferences.CustomSchemeEnabled)
                {
                    AndroidColor = MappedColorToStateList(SelectedColor);
                }
                else
                {
                    AndroidColor = new ColorStateList(
                            new int[][]
                                {
                            new int[] { Android.Resource.Attribute.StatePressed },
                            new int[] { }
                                },

                            new[] { (int)new Android.Graphics.Color(SelectedColor.ToArgb()),
                    (int)new Android.Graphics.Color(SelectedColor.ToArgb()) });
                }

                OP47.BackgroundTintList = AndroidColor;
                FA47.BackgroundTintList = AndroidColor;

                OP47.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                FA47.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                // Case 1 moves this cell to 50, case 3 to 48 and case 2 to 52.
                CubeState[46] = ColorToChar(SelectedColor);
                ShowButtonIfFilled();
            }
        }

        /// <summary>
        /// Sticker 46 writes index 45, the white block's first cell; within this block, offsets are
        /// the index minus 45.
        /// </summary>
        [Java.Interop.Export("_46OnClick")]
        public void _46OnClick(View v)
        {
            if (SelectedColor == Color.Silver)
                Toast.MakeText(this, "Pick A Color From The Color Picker First", ToastLength.Short).Show();
            else
            {
                OP46.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                FA46.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                ColorStateList AndroidColor;
                if (UserPeferences.CustomSchemeEnabled)
                {
                    AndroidColor = MappedColorToStateList(SelectedColor);
                }
                else
                {
                    AndroidColor = new ColorStateList(
                            new int[][]
                                {
                            new int[] { Android.Resource.Attribute.StatePressed },
                            new int[] { }
                                },

                            new[] { (int)new Android.Graphics.Color(SelectedColor.ToArgb()),
                    (int)new Android.Graphics.Color(SelectedColor.ToArgb()) });
                }

                OP46.BackgroundTintList = AndroidColor;
                FA46.BackgroundTintList = AndroidColor;

                OP46.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                FA46.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                // Case 1 moves this cell to 47, case 3 to 51, and case 2 moves it diagonally to
                // 53.
                CubeState[45] = ColorToChar(SelectedColor);
                ShowButtonIfFilled();
            }
        }

        /// <summary>
        /// Sticker 45 writes index 44, offset 8 of the yellow block (36 to 44).
        /// </summary>
        [Java.Interop.Export("_45OnClick")]
        public void _45OnClick(View v)
        {
            if (SelectedColor == Color.Silver)
                Toast.MakeText(this, "Pick A Color From The Color Picker First", ToastLength.Short).Show();
            else
            {
                OP45.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                FA45.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                ColorStateList AndroidColor;
                if (UserPeferences.CustomSchemeEnabled)
                {
                    // With a custom scheme the color comes from the user's stored string for the
                    // picked face; yellow, for example, uses SchemeColors[4].
                    AndroidColor = MappedColorToStateList(SelectedColor);
                }
                else
                {
                    AndroidColor = new ColorStateList(
                            new int[][]
                                {
                            new int[] { Android.Resource.Attribute.StatePressed },
                            new int[] { }
                                },

                            new[] { (int)new Android.Graphics.Color(SelectedColor.ToArgb()),
                    (int)new Android.Graphics.Color(SelectedColor.ToArgb()) });
                }

                OP45.BackgroundTintList = AndroidColor;
                FA45.BackgroundTintList = AndroidColor;

                OP45.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                FA45.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                // Case 1 moves this cell to 42, case 3 to 38 and case 2 to 36.
                CubeState[44] = ColorToChar(SelectedColor);
                ShowButtonIfFilled();
            }
        }

        /// <summary>
        /// Sticker 44 writes index 43, offset 7 of the yellow block.
        /// </summary>
        [Java.Interop.Export("_44OnClick")]
        public void _44OnClick(View v)
        {
            if (SelectedColor == Color.Silver)
                Toast.MakeText(this, "Pick A Color From The Color Picker First", ToastLength.Short).Show();
            else
            {
                OP44.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                FA44.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                ColorStateList AndroidColor;
                if (UserPeferences.CustomSchemeEnabled)
                {
                    AndroidColor = MappedColorToStateList(SelectedColor);
                }
                else
                {
                    AndroidColor = new ColorStateList(
                            new int[][]
                                {
                            new int[] { Android.Resource.Attribute.StatePressed },
                            new int[] { }
                                },

                            new[] { (int)new Android.Graphics.Color(SelectedColor.ToArgb()),
                    (int)new Android.Graphics.Color(SelectedColor.ToArgb()) });
                }

                OP44.BackgroundTintList = AndroidColor;
                // FA44 sits in the other view; updating it here keeps that view current even while
                // it is out of sight.
                FA44.BackgroundTintList = AndroidColor;

                OP44.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                FA44.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                // Case 1 moves this cell to 39 and case 3 to 41. Yellow's case 1 starts its cycles
                // at 42 and 39, but this cell still lands where green's rule predicts; case 2
                // sends it to 37.
                CubeState[43] = ColorToChar(SelectedColor);
                ShowButtonIfFilled();
            }
        }

        /// <summary>
        /// Sticker 43 writes index 42, offset 6 of the yellow block, the value yellow's case 1
        /// saves in a before overwriting it.
        /// </summary>
        [Java.Interop.Export("_43OnClick")]
        public void _43OnClick(View v)
        {
            if (SelectedColor == Color.Silver)
                Toast.MakeText(this, "Pick A Color From The Color Picker First", ToastLength.Short).Show();
            else
            {
                OP43.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                FA43.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                ColorStateList AndroidColor;
                if (UserPeferences.CustomSchemeEnabled)
                {
                    AndroidColor = MappedColorToStateList(SelectedColor);
                }
                else
                {
                    AndroidColor = new ColorStateList(
                            new int[][]
                                {
                            new int[] { Android.Resource.Attribute.StatePressed },
                            new int[] { }
                                },

                            new[] { (int)new Android.Graphics.Color(SelectedColor.ToArgb()),
                    (int)new Android.Graphics.Color(SelectedColor.ToArgb()) });
                }

                OP43.BackgroundTintList = AndroidColor;
                FA43.BackgroundTintList = AndroidColor;

                OP43.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                FA43.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                // Case 1 moves this cell to 36, case 3 to 44 and case 2 to 38.
                CubeState[42] = ColorToChar(SelectedColor);
                ShowButtonIfFilled();
            }
        }

        /// <summary>
        /// Sticker 42 writes index 41, offset 5 of the yellow block. No _41OnClick exists, because
        /// index 40 is the preset 'y' center.
        /// </summary>
        [Java.Interop.Export("_42OnClick")]
        public void _42OnClick(View v)
        {
            if (SelectedColor == Color.Silver)
                Toast.MakeText(this, "Pick A Color From The Color Picker First", ToastLength.Short).Show();
            else
            {
                OP42.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                FA42.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                ColorStateList AndroidColor;
                if (UserPeferences.CustomSchemeEnabled)
                {
                    AndroidColor = MappedColorToStateList(SelectedColor);
                }
                else
                {
                    // Orange 255,102,0 packs to 0xFFFF6600 here, since System.Drawing's
                    // three-argument FromArgb sets full alpha.
                    AndroidColor = new ColorStateList(
                            new int[][]
                                {
                            new int[] { Android.Resource.Attribute.StatePressed },
                            new int[] { }
                                },

                            new[] { (int)new Android.Graphics.Color(SelectedColor.ToArgb()),
                    (int)new Android.Graphics.Color(SelectedColor.ToArgb()) });
                }

                OP42.BackgroundTintList = AndroidColor;
                FA42.BackgroundTintList = AndroidColor;

                OP42.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                FA42.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                // Case 1 moves this cell to 43, case 3 to 37 and case 2 to 39.
                CubeState[41] = ColorToChar(SelectedColor);
                ShowButtonIfFilled();
            }
        }

        /// <summary>
        /// Sticker 40 writes index 39, offset 3 of the yellow block, the other value yellow's case
        /// 1 saves, in b.
        /// </summary>
        [Java.Interop.Export("_40OnClick")]
        public void _40OnClick(View v)
        {
            // The guard compares against Silver only; any of the six palette colors passes.
            if (SelectedColor == Color.Silver)
                Toast.MakeText(this, "Pick A Color From The Color Picker First", ToastLength.Short).Show();
            else
            {
                OP40.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                FA40.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                ColorStateList AndroidColor;
                if (UserPeferences.CustomSchemeEnabled)
                {
                    AndroidColor = MappedColorToStateList(SelectedColor);
                }
                else
                {
                    AndroidColor = new ColorStateList(
                            new int[][]
                                {
                            new int[] { Android.Resource.Attribute.StatePressed },
                            new int[] { }
                                },

                            new[] { (int)new Android.Graphics.Color(SelectedColor.ToArgb()),
                    (int)new Android.Graphics.Color(SelectedColor.ToArgb()) });
                }

                OP40.BackgroundTintList = AndroidColor;
                FA40.BackgroundTintList = AndroidColor;

                OP40.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                FA40.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                // Case 1 moves this cell to 37, case 3 to 43 and case 2 to 41.
                CubeState[39] = ColorToChar(SelectedColor);
                ShowButtonIfFilled();
            }
        }

        /// <summary>
        /// Sticker 39 writes index 38, offset 2 of the yellow block.
        /// </summary>
        [Java.Interop.Export("_39OnClick")]
        public void _39OnClick(View v)
        {
            if (SelectedColor == Color.Silver)
                Toast.MakeText(this, "Pick A Color From The Color Picker First", ToastLength.Short).Show();
            else
            {
                OP39.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                FA39.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                ColorStateList AndroidColor;
                if (UserPeferences.CustomSchemeEnabled)
                {
                    AndroidColor = MappedColorToStateList(SelectedColor);
                }
                else
                {
                    AndroidColor = new ColorStateList(
                            new int[][]
                                {
                            new int[] { Android.Resource.Attribute.StatePressed },
                            new int[] { }
                                },

                            new[] { (int)new Android.Graphics.Color(SelectedColor.ToArgb()),
                    (int)new Android.Graphics.Color(SelectedColor.ToArgb()) });
                }

                OP39.BackgroundTintList = AndroidColor;
                FA39.BackgroundTintList = AndroidColor;

                OP39.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                FA39.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                // Case 1 moves this cell to 44, case 3 to 36 and case 2 to 42.
                CubeState[38] = ColorToChar(SelectedColor);
                ShowButtonIfFilled();
            }
        }

        /// <summary>
        /// Sticker 38 writes index 37, offset 1 of the yellow block.
        /// </summary>
        [Java.Interop.Export("_38OnClick")]
        public void _38OnClick(View v)
        {
            if (SelectedColor == Color.Silver)
                Toast.MakeText(this, "Pick A Color From The Color Picker First", ToastLength.Short).Show();
            else
            {
                OP38.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                FA38.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                ColorStateList AndroidColor;
                if (UserPeferences.CustomSchemeEnabled)
                {
                    AndroidColor = MappedColorToStateList(SelectedColor);
                }
                else
                {
                    AndroidColor = new ColorStateList(
                            new int[][]
                                {
                            new int[] { Android.Resource.Attribute.StatePressed },
                            new int[] { }
                                },

                            new[] { (int)new Android.Graphics.Color(SelectedColor.ToArgb()),
                    (int)new Android.Graphics.Color(SelectedColor.ToArgb()) });
                }

                OP38.BackgroundTintList = AndroidColor;
                FA38.BackgroundTintList = AndroidColor;

                OP38.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                FA38.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                // Case 1 moves this cell to 41, case 3 to 39 and case 2 to 43.
                CubeState[37] = ColorToChar(SelectedColor);
                // A re-tap with another color overwrites index 37 in place; the number of blanks
                // cannot rise, so a full cube stays full.
                ShowButtonIfFilled();
            }
        }

        /// <summary>
        /// Sticker 37 writes index 36, the yellow block's first cell.
        /// </summary>
        [Java.Interop.Export("_37OnClick")]
        public void _37OnClick(View v)
        {
            if (SelectedColor == Color.Silver)
                Toast.MakeText(this, "Pick A Color From The Color Picker First", ToastLength.Short).Show();
            else
            {
                OP37.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                FA37.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                ColorStateList AndroidColor;
                if (UserPeferences.CustomSchemeEnabled)
                {
                    AndroidColor = MappedColorToStateList(SelectedColor);
                }
                else
                {
                    AndroidColor = new ColorStateList(
                            new int[][]
                                {
                            new int[] { Android.Resource.Attribute.StatePressed },
                            new int[] { }
                                },

                            new[] { (int)new Android.Graphics.Color(SelectedColor.ToArgb()),
                    (int)new Android.Graphics.Color(SelectedColor.ToArgb()) });
                }

                OP37.BackgroundTintList = AndroidColor;
                FA37.BackgroundTintList = AndroidColor;

                OP37.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                FA37.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                // Case 1 moves this cell to 38, case 3 to 42 and case 2 to 44.
                CubeState[36] = ColorToChar(SelectedColor);
                ShowButtonIfFilled();
            }
        }

        /// <summary>
        /// Sticker 36 writes index 35, offset 8 of the red block (27 to 35).
        /// </summary>
        [Java.Interop.Export("_36OnClick")]
        public void _36OnClick(View v)
        {
            if (SelectedColor == Color.Silver)
                Toast.MakeText(this, "Pick A Color From The Color Picker First", ToastLength.Short).Show();
            else
            {
                OP36.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                FA36.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                ColorStateList AndroidColor;
                if (UserPeferences.CustomSchemeEnabled)
                {
                    AndroidColor = MappedColorToStateList(SelectedColor);
                }
                else
                {
                    // Green 0,170,0 packs to 0xFF00AA00 on this path.
                    AndroidColor = new ColorStateList(
                            new int[][]
                                {
                            new int[] { Android.Resource.Attribute.StatePressed },
                            new int[] { }
                                },

                            new[] { (int)new Android.Graphics.Color(SelectedColor.ToArgb()),
                    (int)new Android.Graphics.Color(SelectedColor.ToArgb()) });
                }

                OP36.BackgroundTintList = AndroidColor;
                FA36.BackgroundTintList = AndroidColor;

                OP36.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                FA36.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                // Case 1 moves this cell to 33, case 3 to 29 and case 2 to 27.
                CubeState[35] = ColorToChar(SelectedColor);
                ShowButtonIfFilled();
            }
        }

        /// <summary>
        /// Sticker 35 writes index 34, offset 7 of the red block.
        /// </summary>
        [Java.Interop.Export("_35OnClick")]
        public void _35OnClick(View v)
        {
            if (SelectedColor == Color.Silver)
                Toast.MakeText(this, "Pick A Color From The Color Picker First", ToastLength.Short).Show();
            else
            {
                OP35.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                FA35.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                ColorStateList AndroidColor;
                if (UserPeferences.CustomSchemeEnabled)
                {
                    AndroidColor = MappedColorToStateList(SelectedColor);
                }
                else
                {
                    AndroidColor = new ColorStateList(
                            new int[][]
                                {
                            new int[] { Android.Resource.Attribute.StatePressed },
                            new int[] { }
                                },

                            new[] { (int)new Android.Graphics.Color(SelectedColor.ToArgb()),
                    (int)new Android.Graphics.Color(SelectedColor.ToArgb()) });
                }

                // OP35 and FA35 are the same sticker in the two views, so both receive the same
                // tint.
                OP35.BackgroundTintList = AndroidColor;
                FA35.BackgroundTintList = AndroidColor;

                OP35.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                FA35.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                // Case 1 moves this cell to 30, case 3 to 32 and case 2 to 28.
                CubeState[34] = ColorToChar(SelectedColor);
                // Scans all 54 cells on each call, so duplicate taps on one cell cannot be
                // miscounted.
                ShowButtonIfFilled();
            }
        }

        /// <summary>
        /// Sticker 34 writes index 33, offset 6 of the red block.
        /// </summary>
        [Java.Interop.Export("_34OnClick")]
        public void _34OnClick(View v)
        {
            if (SelectedColor == Color.Silver)
                Toast.MakeText(this, "Pick A Color From The Color Picker First", ToastLength.Short).Show();
            else
            {
                OP34.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                FA34.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                ColorStateList AndroidColor;
                if (UserPeferences.CustomSchemeEnabled)
                {
                    AndroidColor = MappedColorToStateList(SelectedColor);
                }
                else
                {
                    AndroidColor = new ColorStateList(
                            new int[][]
                                {
                            new int[] { Android.Resource.Attribute.StatePressed },
                            new int[] { }
                                },

                            new[] { (int)new Android.Graphics.Color(SelectedColor.ToArgb()),
                    (int)new Android.Graphics.Color(SelectedColor.ToArgb()) });
                }

                OP34.BackgroundTintList = AndroidColor;
                FA34.BackgroundTintList = AndroidColor;

                OP34.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                FA34.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                // Case 1 moves this cell to 27, case 3 to 35 and case 2 to 29.
                CubeState[33] = ColorToChar(SelectedColor);
                ShowButtonIfFilled();
            }
        }

        /// <summary>
        /// Sticker 33 writes index 32, offset 5 of the red block. No _32OnClick exists, because
        /// index 31 is the preset 'r' center.
        /// </summary>
        [Java.Interop.Export("_33OnClick")]
        public void _33OnClick(View v)
        {
            if (SelectedColor == Color.Silver)
                Toast.MakeText(this, "Pick A Color From The Color Picker First", ToastLength.Short).Show();
            else
            {
                // The flip starts on both views before the tint changes; flipanimend is then
                // started on each view after the new tint is set, replacing the first animation.
                OP33.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                FA33.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                ColorStateList AndroidColor;
                if (UserPeferences.CustomSchemeEnabled)
                {
                    AndroidColor = MappedColorToStateList(SelectedColor);
                }
                else
                {
                    AndroidColor = new ColorStateList(
                            new int[][]
                                {
                            new int[] { Android.Resource.Attribute.StatePressed },
                            new int[] { }
                                },

                            new[] { (int)new Android.Graphics.Color(SelectedColor.ToArgb()),
                    (int)new Android.Graphics.Color(SelectedColor.ToArgb()) });
                }

                OP33.BackgroundTintList = AndroidColor;
                FA33.BackgroundTintList = AndroidColor;

                OP33.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                FA33.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                // Case 1 moves this cell to 34, case 3 to 28 and case 2 to 30.
                CubeState[32] = ColorToChar(SelectedColor);
                ShowButtonIfFilled();
            }
        }

        /// <summary>
        /// Sticker 31 writes index 30, offset 3 of the red block.
        /// </summary>
        [Java.Interop.Export("_31OnClick")]
        public void _31OnClick(View v)
        {
            if (SelectedColor == Color.Silver)
                Toast.MakeText(this, "Pick A Color From The Color Picker First", ToastLength.Short).Show();
            else
            {
                OP31.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                FA31.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                ColorStateList AndroidColor;
                // MappedColorToStateList falls back to white only when SelectedColor matches none
                // of the six palette values, which cannot happen after the guard above.
                if (UserPeferences.CustomSchemeEnabled)
                {
                    AndroidColor = MappedColorToStateList(SelectedColor);
                }
                else
                {
                    AndroidColor = new ColorStateList(
                            new int[][]
                                {
                            new int[] { Android.Resource.Attribute.StatePressed },
                            new int[] { }
                                },

                            new[] { (int)new Android.Graphics.Color(SelectedColor.ToArgb()),
                    (int)new Android.Graphics.Color(SelectedColor.ToArgb()) });
                }

                OP31.BackgroundTintList = AndroidColor;
                FA31.BackgroundTintList = AndroidColor;

                OP31.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                FA31.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                // Case 1 moves this cell to 28, case 3 to 34 and case 2 to 32.
                CubeState[30] = ColorToChar(SelectedColor);
                ShowButtonIfFilled();
            }
        }

        /// <summary>
        /// Sticker 30 writes index 29, offset 2 of the red block.
        /// </summary>
        [Java.Interop.Export("_30OnClick")]
        public void _30OnClick(View v)
        {
            if (SelectedColor == Color.Silver)
                Toast.MakeText(this, "Pick A Color From The Color Picker First", ToastLength.Short).Show();
            else
            {
                OP30.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                FA30.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                ColorStateList AndroidColor;
                if (UserPeferences.CustomSchemeEnabled)
                {
                    AndroidColor = MappedColorToStateList(SelectedColor);
                }
                else
                {
                    // Yellow 238,221,0 packs to 0xFFEEDD00 on this path.
                    AndroidColor = new ColorStateList(
                            new int[][]
                                {
                            new int[] { Android.Resource.Attribute.StatePressed },
                            new int[] { }
                                },

                            new[] { (int)new Android.Graphics.Color(SelectedColor.ToArgb()),
                    (int)new Android.Graphics.Color(SelectedColor.ToArgb()) });
                }

                OP30.BackgroundTintList = AndroidColor;
                FA30.BackgroundTintList = AndroidColor;

                OP30.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                FA30.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                // Case 1 moves this cell to 35, case 3 to 27 and case 2 to 33.
                CubeState[29] = ColorToChar(SelectedColor);
                ShowButtonIfFilled();
            }
        }

        /// <summary>
        /// Sticker 29 writes index 28, offset 1 of the red block, the edge that red's cycles save
        /// in b.
        /// </summary>
        [Java.Interop.Export("_29OnClick")]
        public void _29OnClick(View v)
        {
            if (SelectedColor == Color.Silver)
                Toast.MakeText(this, "Pick A Color From The Color Picker First", ToastLength.Short).Show();
            else
            {
                OP29.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                FA29.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                ColorStateList AndroidColor;
                if (UserPeferences.CustomSchemeEnabled)
                {
                    AndroidColor = MappedColorToStateList(SelectedColor);
                }
                else
                {
                    AndroidColor = new ColorStateList(
                            new int[][]
                                {
                            new int[] { Android.Resource.Attribute.StatePressed },
                            new int[] { }
                                },

                            new[] { (int)new Android.Graphics.Color(SelectedColor.ToArgb()),
                    (int)new Android.Graphics.Color(SelectedColor.ToArgb()) });
                }

                OP29.BackgroundTintList = AndroidColor;
                FA29.BackgroundTintList = AndroidColor;

                OP29.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                FA29.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                // Case 1 moves this cell to 32, case 3 to 30 and case 2 to 34.
                CubeState[28] = ColorToChar(SelectedColor);
                ShowButtonIfFilled();
            }
        }

        /// <summary>
        /// Sticker 28 writes index 27, the red block's first cell.
        /// </summary>
        [Java.Interop.Export("_28OnClick")]
        public void _28OnClick(View v)
        {
            if (SelectedColor == Color.Silver)
                Toast.MakeText(this, "Pick A Color From The Color Picker First", ToastLength.Short).Show();
            else
            {
                OP28.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                FA28.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                ColorStateList AndroidColor;
                if (UserPeferences.CustomSchemeEnabled)
                {
                    AndroidColor = MappedColorToStateList(SelectedColor);
                }
                else
                {
                    AndroidColor = new ColorStateList(
                            new int[][]
                                {
                            new int[] { Android.Resource.Attribute.StatePressed },
                            new int[] { }
                                },

                            new[] { (int)new Android.Graphics.Color(SelectedColor.ToArgb()),
                    (int)new Android.Graphics.Color(SelectedColor.ToArgb()) });
                }

                OP28.BackgroundTintList = AndroidColor;
                FA28.BackgroundTintList = AndroidColor;

                OP28.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                FA28.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                // Case 1 moves this cell to 29, case 3 to 33 and case 2 to 35. With red picked,
                // ColorToChar stores 'r' here.
                CubeState[27] = ColorToChar(SelectedColor);
                ShowButtonIfFilled();
            }
        }

        /// <summary>
        /// Sticker 27 writes index 26, offset 8 of the blue block (18 to 26).
        /// </summary>
        [Java.Interop.Export("_27OnClick")]
        public void _27OnClick(View v)
        {
            if (SelectedColor == Color.Silver)
                Toast.MakeText(this, "Pick A Color From The Color Picker First", ToastLength.Short).Show();
            else
            {
                OP27.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                FA27.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                ColorStateList AndroidColor;
                if (UserPeferences.CustomSchemeEnabled)
                {
                    AndroidColor = MappedColorToStateList(SelectedColor);
                }
                else
                {
                    AndroidColor = new ColorStateList(
                            new int[][]
                                {
                            new int[] { Android.Resource.Attribute.StatePressed },
                            new int[] { }
                                },

                            new[] { (int)new Android.Graphics.Color(SelectedColor.ToArgb()),
                    (int)new Android.Graphics.Color(SelectedColor.ToArgb()) });
                }

                OP27.BackgroundTintList = AndroidColor;
                FA27.BackgroundTintList = AndroidColor;

                OP27.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                FA27.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                // Case 1 moves this cell to 24, case 3 to 20 and case 2 to 18.
                CubeState[26] = ColorToChar(SelectedColor);
                ShowButtonIfFilled();
            }
        }

        /// <summary>
        /// Sticker 26 writes index 25, offset 7 of the blue block.
        /// </summary>
        [Java.Interop.Export("_26OnClick")]
        public void _26OnClick(View v)
        {
            if (SelectedColor == Color.Silver)
                Toast.MakeText(this, "Pick A Color From The Color Picker First", ToastLength.Short).Show();
            else
            {
                OP26.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                FA26.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                ColorStateList AndroidColor;
                if (UserPeferences.CustomSchemeEnabled)
                {
                    AndroidColor = MappedColorToStateList(SelectedColor);
                }
                else
                {
                    AndroidColor = new ColorStateList(
                            new int[][]
                                {
                            new int[] { Android.Resource.Attribute.StatePressed },
                            new int[] { }
                                },

                            new[] { (int)new Android.Graphics.Color(SelectedColor.ToArgb()),
                    (int)new Android.Graphics.Color(SelectedColor.ToArgb()) });
                }

                OP26.BackgroundTintList = AndroidColor;
                FA26.BackgroundTintList = AndroidColor;

                OP26.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                FA26.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                // Case 1 moves this cell to 21, case 3 to 23 and case 2 to 19.
                CubeState[25] = ColorToChar(SelectedColor);
                ShowButtonIfFilled();
            }
        }

        /// <summary>
        /// Sticker 25 writes index 24, offset 6 of the blue block.
        /// </summary>
        [Java.Interop.Export("_25OnClick")]
        public void _25OnClick(View v)
        {
            if (SelectedColor == Color.Silver)
                Toast.MakeText(this, "Pick A Color From The Color Picker First", ToastLength.Short).Show();
            else
            {
                OP25.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                FA25.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                ColorStateList AndroidColor;
                if (UserPeferences.CustomSchemeEnabled)
                {
                    AndroidColor = MappedColorToStateList(SelectedColor);
                }
                else
                {
                    AndroidColor = new ColorStateList(
                            new int[][]
                                {
                            new int[] { Android.Resource.Attribute.StatePressed },
                            new int[] { }
                                },

                            new[] { (int)new Android.Graphics.Color(SelectedColor.ToArgb()),
                    (int)new Android.Graphics.Color(SelectedColor.ToArgb()) });
                }

                OP25.BackgroundTintList = AndroidColor;
                FA25.BackgroundTintList = AndroidColor;

                OP25.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                FA25.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                // Case 1 moves this cell to 18, case 3 to 26 and case 2 to 20.
                CubeState[24] = ColorToChar(SelectedColor);
                ShowButtonIfFilled();
            }
        }

        /// <summary>
        /// Sticker 24 writes index 23, offset 5 of the blue block. No _23OnClick exists, because
        /// index 22 is the preset 'b' center.
        /// </summary>
        [Java.Interop.Export("_24OnClick")]
        public void _24OnClick(View v)
        {
            if (SelectedColor == Color.Silver)
                Toast.MakeText(this, "Pick A Color From The Color Picker First", ToastLength.Short).Show();
            else
            {
                OP24.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                FA24.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                ColorStateList AndroidColor;
                if (UserPeferences.CustomSchemeEnabled)
                {
                    AndroidColor = MappedColorToStateList(SelectedColor);
                }
                else
                {
                    AndroidColor = new ColorStateList(
                            new int[][]
                                {
                            new int[] { Android.Resource.Attribute.StatePressed },
                            new int[] { }
                                },

                            new[] { (int)new Android.Graphics.Color(SelectedColor.ToArgb()),
                    (int)new Android.Graphics.Color(SelectedColor.ToArgb()) });
                }

                OP24.BackgroundTintList = AndroidColor;
                FA24.BackgroundTintList = AndroidColor;

                OP24.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                FA24.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                // Case 1 moves this cell to 25, case 3 to 19 and case 2 to 21.
                CubeState[23] = ColorToChar(SelectedColor);
                ShowButtonIfFilled();
            }
        }

        /// <summary>
        /// Sticker 22 writes index 21, offset 3 of the blue block.
        /// </summary>
        [Java.Interop.Export("_22OnClick")]
        public void _22OnClick(View v)
        {
            if (SelectedColor == Color.Silver)
                Toast.MakeText(this, "Pick A Color From The Color Picker First", ToastLength.Short).Show();
            else
            {
                OP22.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                FA22.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                ColorStateList AndroidColor;
                if (UserPeferences.CustomSchemeEnabled)
                {
                    AndroidColor = MappedColorToStateList(SelectedColor);
                }
                else
                {
                    AndroidColor = new ColorStateList(
                            new int[][]
                                {
                            new int[] { Android.Resource.Attribute.StatePressed },
                            new int[] { }
                                },

                            new[] { (int)new Android.Graphics.Color(SelectedColor.ToArgb()),
                    (int)new Android.Graphics.Color(SelectedColor.ToArgb()) });
                }

                OP22.BackgroundTintList = AndroidColor;
                FA22.BackgroundTintList = AndroidColor;

                OP22.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                FA22.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                // Case 1 moves this cell to 19, case 3 to 25 and case 2 to 23.
                CubeState[21] = ColorToChar(SelectedColor);
                ShowButtonIfFilled();
            }
        }

        /// <summary>
        /// Sticker 21 writes index 20, offset 2 of the blue block.
        /// </summary>
        [Java.Interop.Export("_21OnClick")]
        public void _21OnClick(View v)
        {
            if (SelectedColor == Color.Silver)
                Toast.MakeText(this, "Pick A Color From The Color Picker First", ToastLength.Short).Show();
            else
            {
                OP21.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                FA21.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                ColorStateList AndroidColor;
                if (UserPeferences.CustomSchemeEnabled)
                {
                    AndroidColor = MappedColorToStateList(SelectedColor);
                }
                else
                {
                    AndroidColor = new ColorStateList(
                            new int[][]
                                {
                            new int[] { Android.Resource.Attribute.StatePressed },
                            new int[] { }
                                },

                            new[] { (int)new Android.Graphics.Color(SelectedColor.ToArgb()),
                    (int)new Android.Graphics.Color(SelectedColor.ToArgb()) });
                }

                OP21.BackgroundTintList = AndroidColor;
                FA21.BackgroundTintList = AndroidColor;

                OP21.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                FA21.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                // Case 1 moves this cell to 26, case 3 to 18 and case 2 to 24.
                CubeState[20] = ColorToChar(SelectedColor);
                ShowButtonIfFilled();
            }
        }

        /// <summary>
        /// Sticker 20 writes index 19, offset 1 of the blue block.
        /// </summary>
        [Java.Interop.Export("_20OnClick")]
        public void _20OnClick(View v)
        {
            if (SelectedColor == Color.Silver)
                Toast.MakeText(this, "Pick A Color From The Color Picker First", ToastLength.Short).Show();
            else
            {
                OP20.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                FA20.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                ColorStateList AndroidColor;
                if (UserPeferences.CustomSchemeEnabled)
                {
                    AndroidColor = MappedColorToStateList(SelectedColor);
                }
                else
                {
                    AndroidColor = new ColorStateList(
                            new int[][]
                                {
                            new int[] { Android.Resource.Attribute.StatePressed },
                            new int[] { }
                                },

                            new[] { (int)new Android.Graphics.Color(SelectedColor.ToArgb()),
                    (int)new Android.Graphics.Color(SelectedColor.ToArgb()) });
                }

                OP20.BackgroundTintList = AndroidColor;
                FA20.BackgroundTintList = AndroidColor;

                OP20.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                FA20.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                // Case 1 moves this cell to 23, case 3 to 21 and case 2 to 25.
                CubeState[19] = ColorToChar(SelectedColor);
                ShowButtonIfFilled();
            }
        }

        /// <summary>
        /// Sticker 19 writes index 18, the blue block's first cell.
        /// </summary>
        [Java.Interop.Export("_19OnClick")]
        public void _19OnClick(View v)
        {
            if (SelectedColor == Color.Silver)
                Toast.MakeText(this, "Pick A Color From The Color Picker First", ToastLength.Short).Show();
            else
            {
                OP19.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                FA19.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                ColorStateList AndroidColor;
                if (UserPeferences.CustomSchemeEnabled)
                {
                    AndroidColor = MappedColorToStateList(SelectedColor);
                }
                else
                {
                    AndroidColor = new ColorStateList(
                            new int[][]
                                {
                            new int[] { Android.Resource.Attribute.StatePressed },
                            new int[] { }
                                },

                            new[] { (int)new Android.Graphics.Color(SelectedColor.ToArgb()),
                    (int)new Android.Graphics.Color(SelectedColor.ToArgb()) });
                }

                OP19.BackgroundTintList = AndroidColor;
                FA19.BackgroundTintList = AndroidColor;

                OP19.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                FA19.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                // Case 1 moves this cell to 20, case 3 to 24 and case 2 to 26.
                CubeState[18] = ColorToChar(SelectedColor);
                ShowButtonIfFilled();
            }
        }

        /// <summary>
        /// Sticker 18 writes index 17, offset 8 of the orange block (9 to 17).
        /// </summary>
        [Java.Interop.Export("_18OnClick")]
        public void _18OnClick(View v)
        {
            if (SelectedColor == Color.Silver)
                Toast.MakeText(this, "Pick A Color From The Color Picker First", ToastLength.Short).Show();
            else
            {
                OP18.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                FA18.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                ColorStateList AndroidColor;
                if (UserPeferences.CustomSchemeEnabled)
                {
                    AndroidColor = MappedColorToStateList(SelectedColor);
                }
                else
                {
                    AndroidColor = new ColorStateList(
                            new int[][]
                                {
                            new int[] { Android.Resource.Attribute.StatePressed },
                            new int[] { }
                                },

                            new[] { (int)new Android.Graphics.Color(SelectedColor.ToArgb()),
                    (int)new Android.Graphics.Color(SelectedColor.ToArgb()) });
                }

                OP18.BackgroundTintList = AndroidColor;
                FA18.BackgroundTintList = AndroidColor;

                OP18.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                FA18.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                // Case 1 moves this cell to 15, case 3 to 11 and case 2 to 9.
                CubeState[17] = ColorToChar(SelectedColor);
                ShowButtonIfFilled();
            }
        }

        /// <summary>
        /// Sticker 17 writes index 16, offset 7 of the orange block.
        /// </summary>
        [Java.Interop.Export("_17OnClick")]
        public void _17OnClick(View v)
        {
            if (SelectedColor == Color.Silver)
                Toast.MakeText(this, "Pick A Color From The Color Picker First", ToastLength.Short).Show();
            else
            {
                OP17.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                FA17.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                ColorStateList AndroidColor;
                if (UserPeferences.CustomSchemeEnabled)
                {
                    AndroidColor = MappedColorToStateList(SelectedColor);
                }
                else
                {
                    AndroidColor = new ColorStateList(
                            new int[][]
                                {
                            new int[] { Android.Resource.Attribute.StatePressed },
                            new int[] { }
                                },

                            new[] { (int)new Android.Graphics.Color(SelectedColor.ToArgb()),
                    (int)new Android.Graphics.Color(SelectedColor.ToArgb()) });
                }

                OP17.BackgroundTintList = AndroidColor;
                FA17.BackgroundTintList = AndroidColor;

                OP17.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                FA17.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                // Case 1 moves this cell to 12, case 3 to 14 and case 2 to 10.
                CubeState[16] = ColorToChar(SelectedColor);
                ShowButtonIfFilled();
            }
        }

        /// <summary>
        /// Sticker 16 writes index 15, offset 6 of the orange block.
        /// </summary>
        [Java.Interop.Export("_16OnClick")]
        public void _16OnClick(View v)
        {
            if (SelectedColor == Color.Silver)
                Toast.MakeText(this, "Pick A Color From The Color Picker First", ToastLength.Short).Show();
            else
            {
                OP16.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                FA16.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                ColorStateList AndroidColor;
                if (UserPeferences.CustomSchemeEnabled)
                {
                    AndroidColor = MappedColorToStateList(SelectedColor);
                }
                else
                {
                    AndroidColor = new ColorStateList(
                            new int[][]
                                {
                            new int[] { Android.Resource.Attribute.StatePressed },
                            new int[] { }
                                },

                            new[] { (int)new Android.Graphics.Color(SelectedColor.ToArgb()),
                    (int)new Android.Graphics.Color(SelectedColor.ToArgb()) });
                }

                OP16.BackgroundTintList = AndroidColor;
                FA16.BackgroundTintList = AndroidColor;

                OP16.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                FA16.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                // Case 1 moves this cell to 9, case 3 to 17 and case 2 to 11.
                CubeState[15] = ColorToChar(SelectedColor);
                ShowButtonIfFilled();
            }
        }

        /// <summary>
        /// Sticker 15 writes index 14, offset 5 of the orange block. No _14OnClick exists, because
        /// index 13 is the preset 'o' center.
        /// </summary>
        [Java.Interop.Export("_15OnClick")]
        public void _15OnClick(View v)
        {
            if (SelectedColor == Color.Silver)
                Toast.MakeText(this, "Pick A Color From The Color Picker First", ToastLength.Short).Show();
            else
            {
                OP15.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                FA15.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                ColorStateList AndroidColor;
                if (UserPeferences.CustomSchemeEnabled)
                {
                    AndroidColor = MappedColorToStateList(SelectedColor);
                }
                else
                {
                    AndroidColor = new ColorStateList(
                            new int[][]
                                {
                            new int[] { Android.Resource.Attribute.StatePressed },
                            new int[] { }
                                },

                            new[] { (int)new Android.Graphics.Color(SelectedColor.ToArgb()),
                    (int)new Android.Graphics.Color(SelectedColor.ToArgb()) });
                }

                OP15.BackgroundTintList = AndroidColor;
                FA15.BackgroundTintList = AndroidColor;

                OP15.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                FA15.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                // Case 1 moves this cell to 16, case 3 to 10 and case 2 to 12.
                CubeState[14] = ColorToChar(SelectedColor);
                ShowButtonIfFilled();
            }
        }

        /// <summary>
        /// Sticker 13 writes index 12, offset 3 of the orange block.
        /// </summary>
        [Java.Interop.Export("_13OnClick")]
        public void _13OnClick(View v)
        {
            if (SelectedColor == Color.Silver)
                Toast.MakeText(this, "Pick A Color From The Color Picker First", ToastLength.Short).Show();
            else
            {
                OP13.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                FA13.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                ColorStateList AndroidColor;
                if (UserPeferences.CustomSchemeEnabled)
                {
                    AndroidColor = MappedColorToStateList(SelectedColor);
                }
                else
                {
                    AndroidColor = new ColorStateList(
                            new int[][]
                                {
                            new int[] { Android.Resource.Attribute.StatePressed },
                            new int[] { }
                                },

                            new[] { (int)new Android.Graphics.Color(SelectedColor.ToArgb()),
                    (int)new Android.Graphics.Color(SelectedColor.ToArgb()) });
                }

                OP13.BackgroundTintList = AndroidColor;
                FA13.BackgroundTintList = AndroidColor;

                OP13.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                FA13.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                // Case 1 moves this cell to 10, case 3 to 16 and case 2 to 14.
                CubeState[12] = ColorToChar(SelectedColor);
                ShowButtonIfFilled();
            }
        }

        /// <summary>
        /// Sticker 12 writes index 11, offset 2 of the orange block.
        /// </summary>
        [Java.Interop.Export("_12OnClick")]
        public void _12OnClick(View v)
        {
            if (SelectedColor == Color.Silver)
                Toast.MakeText(this, "Pick A Color From The Color Picker First", ToastLength.Short).Show();
            else
            {
                OP12.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                FA12.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                ColorStateList AndroidColor;
                if (UserPeferences.CustomSchemeEnabled)
                {
                    AndroidColor = MappedColorToStateList(SelectedColor);
                }
                else
                {
                    AndroidColor = new ColorStateList(
                            new int[][]
                                {
                            new int[] { Android.Resource.Attribute.StatePressed },
                            new int[] { }
                                },

                            new[] { (int)new Android.Graphics.Color(SelectedColor.ToArgb()),
                    (int)new Android.Graphics.Color(SelectedColor.ToArgb()) });
                }

                OP12.BackgroundTintList = AndroidColor;
                FA12.BackgroundTintList = AndroidColor;

                OP12.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                FA12.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                // Case 1 moves this cell to 17, case 3 to 9 and case 2 to 15.
                CubeState[11] = ColorToChar(SelectedColor);
                ShowButtonIfFilled();
            }
        }

        /// <summary>
        /// Sticker 11 writes index 10, offset 1 of the orange block.
        /// </summary>
        [Java.Interop.Export("_11OnClick")]
        public void _11OnClick(View v)
        {
            if (SelectedColor == Color.Silver)
                Toast.MakeText(this, "Pick A Color From The Color Picker First", ToastLength.Short).Show();
            else
            {
                OP11.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                FA11.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                ColorStateList AndroidColor;
                if (UserPeferences.CustomSchemeEnabled)
                {
                    AndroidColor = MappedColorToStateList(SelectedColor);
                }
                else
                {
                    AndroidColor = new ColorStateList(
                            new int[][]
                                {
                            new int[] { Android.Resource.Attribute.StatePressed },
                            new int[] { }
                                },

                            new[] { (int)new Android.Graphics.Color(SelectedColor.ToArgb()),
                    (int)new Android.Graphics.Color(SelectedColor.ToArgb()) });
                }

                OP11.BackgroundTintList = AndroidColor;
                FA11.BackgroundTintList = AndroidColor;

                OP11.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                FA11.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                // Case 1 moves this cell to 14, case 3 to 12 and case 2 to 16.
                CubeState[10] = ColorToChar(SelectedColor);
                ShowButtonIfFilled();
            }
        }

        /// <summary>
        /// Sticker 10 writes index 9, the orange block's first cell.
        /// </summary>
        [Java.Interop.Export("_10OnClick")]
        public void _10OnClick(View v)
        {
            if (SelectedColor == Color.Silver)
                Toast.MakeText(this, "Pick A Color From The Color Picker First", ToastLength.Short).Show();
            else
            {
                OP10.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                FA10.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                ColorStateList AndroidColor;
                if (UserPeferences.CustomSchemeEnabled)
                {
                    AndroidColor = MappedColorToStateList(SelectedColor);
                }
                else
                {
                    AndroidColor = new ColorStateList(
                            new int[][]
                                {
                            new int[] { Android.Resource.Attribute.StatePressed },
                            new int[] { }
                                },

                            new[] { (int)new Android.Graphics.Color(SelectedColor.ToArgb()),
                    (int)new Android.Graphics.Color(SelectedColor.ToArgb()) });
                }

                OP10.BackgroundTintList = AndroidColor;
                FA10.BackgroundTintList = AndroidColor;

                OP10.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                FA10.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                // Case 1 moves this cell to 11, case 3 to 15 and case 2 to 17.
                CubeState[9] = ColorToChar(SelectedColor);
                ShowButtonIfFilled();
            }
        }

        /// <summary>
        /// Sticker 9 writes index 8, offset 8 of the green block (0 to 8), where offsets equal
        /// indexes.
        /// </summary>
        [Java.Interop.Export("_9OnClick")]
        public void _9OnClick(View v)
        {
            if (SelectedColor == Color.Silver)
                Toast.MakeText(this, "Pick A Color From The Color Picker First", ToastLength.Short).Show();
            else
            {
                OP9.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                FA9.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                ColorStateList AndroidColor;
                if (UserPeferences.CustomSchemeEnabled)
                {
                    AndroidColor = MappedColorToStateList(SelectedColor);
                }
                else
                {
                    AndroidColor = new ColorStateList(
                            new int[][]
                                {
                            new int[] { Android.Resource.Attribute.StatePressed },
                            new int[] { }
                                },

                            new[] { (int)new Android.Graphics.Color(SelectedColor.ToArgb()),
                    (int)new Android.Graphics.Color(SelectedColor.ToArgb()) });
                }

                OP9.BackgroundTintList = AndroidColor;
                FA9.BackgroundTintList = AndroidColor;

                OP9.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                FA9.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                // Case 1 moves this cell to 6, case 3 to 2 and case 2 to 0.
                CubeState[8] = ColorToChar(SelectedColor);
                ShowButtonIfFilled();
            }
        }

        /// <summary>
        /// Sticker 8 writes index 7, offset 7 of the green block.
        /// </summary>
        [Java.Interop.Export("_8OnClick")]
        public void _8OnClick(View v)
        {
            if (SelectedColor == Color.Silver)
                Toast.MakeText(this, "Pick A Color From The Color Picker First", ToastLength.Short).Show();
            else
            {
                OP8.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                FA8.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                ColorStateList AndroidColor;
                if (UserPeferences.CustomSchemeEnabled)
                {
                    AndroidColor = MappedColorToStateList(SelectedColor);
                }
                else
                {
                    AndroidColor = new ColorStateList(
                            new int[][]
                                {
                            new int[] { Android.Resource.Attribute.StatePressed },
                            new int[] { }
                                },

                            new[] { (int)new Android.Graphics.Color(SelectedColor.ToArgb()),
                    (int)new Android.Graphics.Color(SelectedColor.ToArgb()) });
                }

                OP8.BackgroundTintList = AndroidColor;
                FA8.BackgroundTintList = AndroidColor;

                OP8.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                FA8.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                // Case 1 moves this cell to 3, case 3 to 5 and case 2 to 1.
                CubeState[7] = ColorToChar(SelectedColor);
                ShowButtonIfFilled();
            }
        }

        /// <summary>
        /// Sticker 7 writes index 6, offset 6 of the green block.
        /// </summary>
        [Java.Interop.Export("_7OnClick")]
        public void _7OnClick(View v)
        {
            if (SelectedColor == Color.Silver)
                Toast.MakeText(this, "Pick A Color From The Color Picker First", ToastLength.Short).Show();
            else
            {
                OP7.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                FA7.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                ColorStateList AndroidColor;
                if (UserPeferences.CustomSchemeEnabled)
                {
                    AndroidColor = MappedColorToStateList(SelectedColor);
                }
                else
                {
                    AndroidColor = new ColorStateList(
                            new int[][]
                                {
                            new int[] { Android.Resource.Attribute.StatePressed },
                            new int[] { }
                                },

                            new[] { (int)new Android.Graphics.Color(SelectedColor.ToArgb()),
                    (int)new Android.Graphics.Color(SelectedColor.ToArgb()) });
                }

                OP7.BackgroundTintList = AndroidColor;
                FA7.BackgroundTintList = AndroidColor;

                OP7.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                FA7.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                // Case 1 moves this cell to 0, case 3 to 8 and case 2 to 2.
                CubeState[6] = ColorToChar(SelectedColor);
                ShowButtonIfFilled();
            }
        }

        /// <summary>
        /// Sticker 6 writes index 5, offset 5 of the green block. No _5OnClick exists, because
        /// index 4 is the preset 'g' center.
        /// </summary>
        [Java.Interop.Export("_6OnClick")]
        public void _6OnClick(View v)
        {
            if (SelectedColor == Color.Silver)
                Toast.MakeText(this, "Pick A Color From The Color Picker First", ToastLength.Short).Show();
            else
            {
                OP6.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                FA6.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                ColorStateList AndroidColor;
                if (UserPeferences.CustomSchemeEnabled)
                {
                    AndroidColor = MappedColorToStateList(SelectedColor);
                }
                else
                {
                    AndroidColor = new ColorStateList(
                            new int[][]
                                {
                            new int[] { Android.Resource.Attribute.StatePressed },
                            new int[] { }
                                },

                            new[] { (int)new Android.Graphics.Color(SelectedColor.ToArgb()),
                    (int)new Android.Graphics.Color(SelectedColor.ToArgb()) });
                }

                OP6.BackgroundTintList = AndroidColor;
                FA6.BackgroundTintList = AndroidColor;

                OP6.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                FA6.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                // Case 1 moves this cell to 7, case 3 to 1 and case 2 to 3.
                CubeState[5] = ColorToChar(SelectedColor);
                ShowButtonIfFilled();
            }
        }

        /// <summary>
        /// Sticker 4 writes index 3, offset 3 of the green block.
        /// </summary>
        [Java.Interop.Export("_4OnClick")]
        public void _4OnClick(View v)
        {
            if (SelectedColor == Color.Silver)
                Toast.MakeText(this, "Pick A Color From The Color Picker First", ToastLength.Short).Show();
            else
            {
                OP4.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                FA4.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                ColorStateList AndroidColor;
                if (UserPeferences.CustomSchemeEnabled)
                {
                    AndroidColor = MappedColorToStateList(SelectedColor);
                }
                else
                {
                    AndroidColor = new ColorStateList(
                            new int[][]
                                {
                            new int[] { Android.Resource.Attribute.StatePressed },
                            new int[] { }
                                },

                            new[] { (int)new Android.Graphics.Color(SelectedColor.ToArgb()),
                    (int)new Android.Graphics.Color(SelectedColor.ToArgb()) });
                }

                OP4.BackgroundTintList = AndroidColor;
                FA4.BackgroundTintList = AndroidColor;

                OP4.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                FA4.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                // Case 1 moves this cell to 1, case 3 to 7 and case 2 to 5.
                CubeState[3] = ColorToChar(SelectedColor);
                ShowButtonIfFilled();
            }
        }

        /// <summary>
        /// Sticker 3 writes index 2, offset 2 of the green block.
        /// </summary>
        [Java.Interop.Export("_3OnClick")]
        public void _3OnClick(View v)
        {
            if (SelectedColor == Color.Silver)
                Toast.MakeText(this, "Pick A Color From The Color Picker First", ToastLength.Short).Show();
            else
            {
                OP3.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                FA3.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                ColorStateList AndroidColor;
                if (UserPeferences.CustomSchemeEnabled)
                {
                    AndroidColor = MappedColorToStateList(SelectedColor);
                }
                else
                {
                    AndroidColor = new ColorStateList(
                            new int[][]
                                {
                            new int[] { Android.Resource.Attribute.StatePressed },
                            new int[] { }
                                },

                            new[] { (int)new Android.Graphics.Color(SelectedColor.ToArgb()),
                    (int)new Android.Graphics.Color(SelectedColor.ToArgb()) });
                }

                OP3.BackgroundTintList = AndroidColor;
                FA3.BackgroundTintList = AndroidColor;

                OP3.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                FA3.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                // Case 1 moves this cell to 8, case 3 to 0 and case 2 to 6.
                CubeState[2] = ColorToChar(SelectedColor);
                ShowButtonIfFilled();
            }
        }

        /// <summary>
        /// Sticker 2 writes index 1, offset 1 of the green block.
        /// </summary>
        [Java.Interop.Export("_2OnClick")]
        public void _2OnClick(View v)
        {
            if (SelectedColor == Color.Silver)
                Toast.MakeText(this, "Pick A Color From The Color Picker First", ToastLength.Short).Show();
            else
            {
                OP2.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                FA2.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                ColorStateList AndroidColor;
                if (UserPeferences.CustomSchemeEnabled)
                {
                    AndroidColor = MappedColorToStateList(SelectedColor);
                }
                else
                {
                    AndroidColor = new ColorStateList(
                            new int[][]
                                {
                            new int[] { Android.Resource.Attribute.StatePressed },
                            new int[] { }
                                },

                            new[] { (int)new Android.Graphics.Color(SelectedColor.ToArgb()),
                    (int)new Android.Graphics.Color(SelectedColor.ToArgb()) });
                }

                OP2.BackgroundTintList = AndroidColor;
                FA2.BackgroundTintList = AndroidColor;

                OP2.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                FA2.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                // Case 1 moves this cell to 5, case 3 to 3 and case 2 to 7.
                CubeState[1] = ColorToChar(SelectedColor);
                ShowButtonIfFilled();
            }
        }

        /// <summary>
        /// Sticker 1 writes index 0, the first cell of the whole state.
        /// </summary>
        [Java.Interop.Export("_1OnClick")]
        public void _1OnClick(View v)
        {
            // Until a palette button is tapped, this is the only path taken, and the cell stays
            // 's'.
            if (SelectedColor == Color.Silver)
                Toast.MakeText(this, "Pick A Color From The Color Picker First", ToastLength.Short).Show();
            else
            {
                OP1.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                FA1.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanim));
                ColorStateList AndroidColor;
                if (UserPeferences.CustomSchemeEnabled)
                {
                    AndroidColor = MappedColorToStateList(SelectedColor);
                }
                else
                {
                    AndroidColor = new ColorStateList(
                            new int[][]
                                {
                            new int[] { Android.Resource.Attribute.StatePressed },
                            new int[] { }
                                },

                            new[] { (int)new Android.Graphics.Color(SelectedColor.ToArgb()),
                    (int)new Android.Graphics.Color(SelectedColor.ToArgb()) });
                }

                OP1.BackgroundTintList = AndroidColor;
                FA1.BackgroundTintList = AndroidColor;

                OP1.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                FA1.StartAnimation(AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.flipanimend));
                // Case 1 moves this cell to 2, case 3 to 6 and case 2 to 8.
                CubeState[0] = ColorToChar(SelectedColor);
                ShowButtonIfFilled();
            }
        }

        /// <summary>
        /// Slides HighLighter to the tapped button's Left offset in 250 ms, sets every sticker's
        /// ripple to the face color, then stores SelectedColor, the value ColorToChar and the
        /// sticker handlers read.
        /// </summary>
        void WhiteSelected(object sender, EventArgs e)
        {
            HighLighter.Animate().X(((Button)sender).Left).SetDuration(250).Start();
            SetRipple((UserPeferences.CustomSchemeEnabled ? Android.Graphics.Color.ParseColor(Settings.Properties.SchemeColors[5]) : Android.Graphics.Color.White));
            // System.Drawing's == also compares the named-color identity, so Color.White and
            // FromArgb(255,255,255) would not be equal. Assigning Color.White here is what lets
            // ColorToChar's Color.White test match and return 'w'.
            SelectedColor = Color.White;
        }

        /// <summary>
        /// The default ripple is pure yellow 255,255,0, while SelectedColor is 238,221,0. Only
        /// SelectedColor feeds ColorToChar and the sticker tint, so the ripple shade can differ
        /// from the painted one.
        /// </summary>
        void YellowSelected(object sender, EventArgs e)
        {
            HighLighter.Animate().X(((Button)sender).Left).SetDuration(250).Start();
            SetRipple((UserPeferences.CustomSchemeEnabled
                ? Android.Graphics.Color.ParseColor(Settings.Properties.SchemeColors[4]) : Android.Graphics.Color.Rgb(255, 255, 0)));
            SelectedColor = Color.FromArgb(238, 221, 0);
        }

        /// <summary>
        /// The default ripple is Crimson; SelectedColor is the named Red, which ColorToChar maps to
        /// 'r'.
        /// </summary>
        void RedSelected(object sender, EventArgs e)
        {
            HighLighter.Animate().X(((Button)sender).Left).SetDuration(250).Start();
            SetRipple(UserPeferences.CustomSchemeEnabled
                ? Android.Graphics.Color.ParseColor(Settings.Properties.SchemeColors[3]) : Android.Graphics.Color.Crimson);
            SelectedColor = Color.Red;
        }

        /// <summary>
        /// The default ripple is Android's Blue. The stored 0,97,255 must equal ColorToChar's value
        /// exactly, or taps would record 'x'.
        /// </summary>
        void BlueSelected(object sender, EventArgs e)
        {
            HighLighter.Animate().X(((Button)sender).Left).SetDuration(250).Start();
            SetRipple(UserPeferences.CustomSchemeEnabled
                ? Android.Graphics.Color.ParseColor(Settings.Properties.SchemeColors[2]) : Android.Graphics.Color.Blue);
            SelectedColor = Color.FromArgb(0, 97, 255);
        }

        /// <summary>
        /// Custom scheme index 1 is orange, the same index MappedColorToStateList uses for
        /// 255,102,0.
        /// </summary>
        void OrangeSelected(object sender, EventArgs e)
        {
            HighLighter.Animate().X(((Button)sender).Left).SetDuration(250).Start();
            SetRipple(UserPeferences.CustomSchemeEnabled
                ? Android.Graphics.Color.ParseColor(Settings.Properties.SchemeColors[1]) : Android.Graphics.Color.Orange);
            SelectedColor = Color.FromArgb(255, 102, 0);
        }

        /// <summary>
        /// Green is scheme index 0, and SelectedColor 0,170,0 maps to 'g'.
        /// </summary>
        void GreenSelected(object sender, EventArgs e)
        {
            HighLighter.Animate().X(((Button)sender).Left).SetDuration(250).Start();
            SetRipple(UserPeferences.CustomSchemeEnabled
                ? Android.Graphics.Color.ParseColor(Settings.Properties.SchemeColors[0]) : Android.Graphics.Color.Green);
            SelectedColor = Color.FromArgb(0, 170, 0);
        }

        /// <summary>
        /// Finds the 96 sticker views, pairing each OP id with the same id plus an x suffix for its
        /// FA twin, so both views of one sticker share a number. With a custom scheme it then
        /// recolors the palette buttons, two sets of six fixed views and the remaining guide views
        /// from SchemeColors, using indexes 0 to 5 for g, o, b, r, y, w as elsewhere.
        /// </summary>
        void GetReferences()
        {
            OP1 = (ImageView)FindViewById(Resource.Id.place1_0);
            OP2 = (ImageView)FindViewById(Resource.Id.place1_0_0);
            OP3 = (ImageView)FindViewById(Resource.Id.place1_0_0_0);
            OP4 = (ImageView)FindViewById(Resource.Id.place2_0_0_0_0);
            OP6 = (ImageView)FindViewById(Resource.Id.place2_0_0_0);
            OP7 = (ImageView)FindViewById(Resource.Id.place2_0_0);
            OP8 = (ImageView)FindViewById(Resource.Id.place2_0_0_0_0_0);
            OP9 = (ImageView)FindViewById(Resource.Id.place3_0);
            OP10 = (ImageView)FindViewById(Resource.Id.place4_0);
            OP11 = (ImageView)FindViewById(Resource.Id.place3_0_0);
            OP12 = (ImageView)FindViewById(Resource.Id.place4_0_0);
            OP13 = (ImageView)FindViewById(Resource.Id.place3_0_0_0);
            OP15 = (ImageView)FindViewById(Resource.Id.place2_0_0_0_0_0_0);
            OP16 = (ImageView)FindViewById(Resource.Id.place3_0_0_0_0_0);
            OP17 = (ImageView)FindViewById(Resource.Id.place1_0_0_0_0);
            OP18 = (ImageView)FindViewById(Resource.Id.place4_0_0_0);
            OP19 = (ImageView)FindViewById(Resource.Id.place4_0_0_0_0_0_0_0);
            OP20 = (ImageView)FindViewById(Resource.Id.place3_0_0_0_0_0_0_0);
            OP21 = (ImageView)FindViewById(Resource.Id.place2_0_0_0_0_0_1);
            OP22 = (ImageView)FindViewById(Resource.Id.place3_0_0_0_0_0_0);
            OP24 = (ImageView)FindViewById(Resource.Id.place1_0_0_0_0_0);
            OP25 = (ImageView)FindViewById(Resource.Id.place1_0_0_0_0_0_0);
            OP26 = (ImageView)FindViewById(Resource.Id.place2_0_0_0_0_0_0_0);
            OP27 = (ImageView)FindViewById(Resource.Id.place4_0_0_0_0_0_0);
            OP28 = (ImageView)FindViewById(Resource.Id.place4_0_0_1);
            OP29 = (ImageView)FindViewById(Resource.Id.place3_0_0_0_1);
            OP30 = (ImageView)FindViewById(Resource.Id.place4_0_0_0_1_3);
            OP31 = (ImageView)FindViewById(Resource.Id.place2_0_0_0_1_3);
            OP33 = (ImageView)FindViewById(Resource.Id.place2_0_0_0_1_0);
            OP34 = (ImageView)FindViewById(Resource.Id.place4_0_0_0_1_0);
            OP35 = (ImageView)FindViewById(Resource.Id.place3_0_0_0_1_0);
            OP36 = (ImageView)FindViewById(Resource.Id.place4_0_0_0_1_2);
            OP37 = (ImageView)FindViewById(Resource.Id.place4_0_0_0_1);
            OP38 = (ImageView)FindViewById(Resource.Id.place3_0_0_0_1_3);
            OP39 = (ImageView)FindViewById(Resource.Id.place4_0_0_0_1_4);
            OP40 = (ImageView)FindViewById(Resource.Id.place2_0_0_0_1_4);
            OP42 = (ImageView)FindViewById(Resource.Id.place2_0_0_0_1_2);
            OP43 = (ImageView)FindViewById(Resource.Id.place2_0_0_0_1);
            OP44 = (ImageView)FindViewById(Resource.Id.place3_0_0_0_1_2);
            OP45 = (ImageView)FindViewById(Resource.Id.place4_0_0_0_1_5);
            OP46 = (ImageView)FindViewById(Resource.Id.place5_0_0_0);
            OP47 = (ImageView)FindViewById(Resource.Id.place5_0_0_0_0);
            OP48 = (ImageView)FindViewById(Resource.Id.place5_0_0_0_1);
            OP49 = (ImageView)FindViewById(Resource.Id.place5_0_0_1_5);
            OP51 = (ImageView)FindViewById(Resource.Id.place5_0_0_1);
            OP52 = (ImageView)FindViewById(Resource.Id.place5_0_0_1_2);
            OP53 = (ImageView)FindViewById(Resource.Id.place5_0_0_1_0);
            OP54 = (ImageView)FindViewById(Resource.Id.place5_0_0_1_3);

            FA1 = (ImageView)FindViewById(Resource.Id.place1_0x);
            FA2 = (ImageView)FindViewById(Resource.Id.place1_0_0x);
            FA3 = (ImageView)FindViewById(Resource.Id.place1_0_0_0x);
            FA4 = (ImageView)FindViewById(Resource.Id.place2_0_0_0_0x);
            FA6 = (ImageView)FindViewById(Resource.Id.place2_0_0_0x);
            FA7 = (ImageView)FindViewById(Resource.Id.place2_0_0x);
            FA8 = (ImageView)FindViewById(Resource.Id.place2_0_0_0_0_0x);
            FA9 = (ImageView)FindViewById(Resource.Id.place3_0x);
            FA10 = (ImageView)FindViewById(Resource.Id.place4_0x);
            FA11 = (ImageView)FindViewById(Resource.Id.place3_0_0x);
            FA12 = (ImageView)FindViewById(Resource.Id.place4_0_0x);
            FA13 = (ImageView)FindViewById(Resource.Id.place3_0_0_0x);
            FA15 = (ImageView)FindViewById(Resource.Id.place2_0_0_0_0_0_0x);
            FA16 = (ImageView)FindViewById(Resource.Id.place3_0_0_0_0_0x);
            FA17 = (ImageView)FindViewById(Resource.Id.place1_0_0_0_0x);
            FA18 = (ImageView)FindViewById(Resource.Id.place4_0_0_0x);
            FA19 = (ImageView)FindViewById(Resource.Id.place4_0_0_0_0_0_0_0x);
            FA20 = (ImageView)FindViewById(Resource.Id.place3_0_0_0_0_0_0_0x);
            FA21 = (ImageView)FindViewById(Resource.Id.place2_0_0_0_0_0_1x);
            FA22 = (ImageView)FindViewById(Resource.Id.place3_0_0_0_0_0_0x);
            FA24 = (ImageView)FindViewById(Resource.Id.place1_0_0_0_0_0x);
            FA25 = (ImageView)FindViewById(Resource.Id.place1_0_0_0_0_0_0x);
            FA26 = (ImageView)FindViewById(Resource.Id.place2_0_0_0_0_0_0_0x);
            FA27 = (ImageView)FindViewById(Resource.Id.place4_0_0_0_0_0_0x);
            FA28 = (ImageView)FindViewById(Resource.Id.place4_0_0_1x);
            FA29 = (ImageView)FindViewById(Resource.Id.place3_0_0_0_1x);
            FA30 = (ImageView)FindViewById(Resource.Id.place4_0_0_0_1_3x);
            FA31 = (ImageView)FindViewById(Resource.Id.place2_0_0_0_1_3x);
            FA33 = (ImageView)FindViewById(Resource.Id.place2_0_0_0_1_0x);
            FA34 = (ImageView)FindViewById(Resource.Id.place4_0_0_0_1_0x);
            FA35 = (ImageView)FindViewById(Resource.Id.place3_0_0_0_1_0x);
            FA36 = (ImageView)FindViewById(Resource.Id.place4_0_0_0_1_2x);
            FA37 = (ImageView)FindViewById(Resource.Id.place4_0_0_0_1x);
            FA38 = (ImageView)FindViewById(Resource.Id.place3_0_0_0_1_3x);
            FA39 = (ImageView)FindViewById(Resource.Id.place4_0_0_0_1_4x);
            FA40 = (ImageView)FindViewById(Resource.Id.place2_0_0_0_1_4x);
            FA42 = (ImageView)FindViewById(Resource.Id.place2_0_0_0_1_2x);
            FA43 = (ImageView)FindViewById(Resource.Id.place2_0_0_0_1x);
            FA44 = (ImageView)FindViewById(Resource.Id.place3_0_0_0_1_2x);
            FA45 = (ImageView)FindViewById(Resource.Id.place4_0_0_0_1_5x);
            FA46 = (ImageView)FindViewById(Resource.Id.place5_0_0_0x);
            FA47 = (ImageView)FindViewById(Resource.Id.place5_0_0_0_0x);
            FA48 = (ImageView)FindViewById(Resource.Id.place5_0_0_0_1x);
            FA49 = (ImageView)FindViewById(Resource.Id.place5_0_0_1_5x);
            FA51 = (ImageView)FindViewById(Resource.Id.place5_0_0_1x);
            FA52 = (ImageView)FindViewById(Resource.Id.place5_0_0_1_2x);
            FA53 = (ImageView)FindViewById(Resource.Id.place5_0_0_1_0x);
            FA54 = (ImageView)FindViewById(Resource.Id.place5_0_0_1_3x);
            // Without a custom scheme nothing is recolored, and the layout's own colors stand.
            if (UserPeferences.CustomSchemeEnabled)
            {
                ViewCompat.SetBackgroundTintList(GreenButton, ColorStateList.ValueOf(Android.Graphics.Color.ParseColor(Settings.Properties.SchemeColors[0])));
                ViewCompat.SetBackgroundTintList(OrangeButton, ColorStateList.ValueOf(Android.Graphics.Color.ParseColor(Settings.Properties.SchemeColors[1])));
                ViewCompat.SetBackgroundTintList(BlueButton, ColorStateList.ValueOf(Android.Graphics.Color.ParseColor(Settings.Properties.SchemeColors[2])));
                ViewCompat.SetBackgroundTintList(RedButton, ColorStateList.ValueOf(Android.Graphics.Color.ParseColor(Settings.Properties.SchemeColors[3])));
                ViewCompat.SetBackgroundTintList(YellowButton, ColorStateList.ValueOf(Android.Graphics.Color.ParseColor(Settings.Properties.SchemeColors[4])));
                ViewCompat.SetBackgroundTintList(WhiteButton, ColorStateList.ValueOf(Android.Graphics.Color.ParseColor(Settings.Properties.SchemeColors[5])));

                // Each set of six takes the scheme colors in palette order, index 0 through 5.
                ViewCompat.SetBackgroundTintList(FindViewById(Resource.Id.place1_1), ColorStateList.ValueOf(Android.Graphics.Color.ParseColor(Settings.Properties.SchemeColors[0])));
                ViewCompat.SetBackgroundTintList(FindViewById(Resource.Id.place2_0_1), ColorStateList.ValueOf(Android.Graphics.Color.ParseColor(Settings.Properties.SchemeColors[1])));
                ViewCompat.SetBackgroundTintList(FindViewById(Resource.Id.place3_0_1), ColorStateList.ValueOf(Android.Graphics.Color.ParseColor(Settings.Properties.SchemeColors[2])));
                ViewCompat.SetBackgroundTintList(FindViewById(Resource.Id.place4_0_1), ColorStateList.ValueOf(Android.Graphics.Color.ParseColor(Settings.Properties.SchemeColors[3])));
                ViewCompat.SetBackgroundTintList(FindViewById(Resource.Id.place5_0_1), ColorStateList.ValueOf(Android.Graphics.Color.ParseColor(Settings.Properties.SchemeColors[4])));
                ViewCompat.SetBackgroundTintList(FindViewById(Resource.Id.place1_3), ColorStateList.ValueOf(Android.Graphics.Color.ParseColor(Settings.Properties.SchemeColors[5])));

                ViewCompat.SetBackgroundTintList(FindViewById(Resource.Id.place1_2), ColorStateList.ValueOf(Android.Graphics.Color.ParseColor(Settings.Properties.SchemeColors[0])));
                ViewCompat.SetBackgroundTintList(FindViewById(Resource.Id.place2_0_5), ColorStateList.ValueOf(Android.Graphics.Color.ParseColor(Settings.Properties.SchemeColors[1])));
                ViewCompat.SetBackgroundTintList(FindViewById(Resource.Id.place3_1), ColorStateList.ValueOf(Android.Graphics.Color.ParseColor(Settings.Properties.SchemeColors[2])));
                ViewCompat.SetBackgroundTintList(FindViewById(Resource.Id.place4_0_4), ColorStateList.ValueOf(Android.Graphics.Color.ParseColor(Settings.Properties.SchemeColors[3])));
                ViewCompat.SetBackgroundTintList(FindViewById(Resource.Id.place5_0_0_4), ColorStateList.ValueOf(Android.Graphics.Color.ParseColor(Settings.Properties.SchemeColors[4])));
                ViewCompat.SetBackgroundTintList(FindViewById(Resource.Id.place1_4), ColorStateList.ValueOf(Android.Graphics.Color.ParseColor(Settings.Properties.SchemeColors[5])));

                ((ImageView)FindViewById<ImageView>(Resource.Id.BelowGreen)).SetBackgroundColor(Android.Graphics.Color.ParseColor(Settings.Properties.SchemeColors[4]));
                ((ImageView)FindViewById<ImageView>(Resource.Id.BelowBack)).SetBackgroundColor(Android.Graphics.Color.ParseColor(Settings.Properties.SchemeColors[3]));
                ((ImageView)FindViewById<ImageView>(Resource.Id.GreenBack)).SetBackgroundColor(Android.Graphics.Color.ParseColor(Settings.Properties.SchemeColors[1]));
                ((ImageView)FindViewById<ImageView>(Resource.Id.belowgreen)).SetBackgroundColor(Android.Graphics.Color.ParseColor(Settings.Properties.SchemeColors[5]));
                ((ImageView)FindViewById<ImageView>(Resource.Id.afterbelowgreen)).SetBackgroundColor(Android.Graphics.Color.ParseColor(Settings.Properties.SchemeColors[4]));
                ((ImageView)FindViewById<ImageView>(Resource.Id.AfterBackFace)).SetBackgroundColor(Android.Graphics.Color.ParseColor(Settings.Properties.SchemeColors[0]));
                ((ImageView)FindViewById<ImageView>(Resource.Id.AfterBlue)).SetBackgroundColor(Android.Graphics.Color.ParseColor(Settings.Properties.SchemeColors[2]));
                ((ImageView)FindViewById<ImageView>(Resource.Id.belowblue)).SetBackgroundColor(Android.Graphics.Color.ParseColor(Settings.Properties.SchemeColors[5]));
                ((ImageView)FindViewById<ImageView>(Resource.Id.belowblueback)).SetBackgroundColor(Android.Graphics.Color.ParseColor(Settings.Properties.SchemeColors[4]));
                ((ImageView)FindViewById<ImageView>(Resource.Id.AfterWhite)).SetBackgroundColor(Android.Graphics.Color.ParseColor(Settings.Properties.SchemeColors[1]));
                ((ImageView)FindViewById<ImageView>(Resource.Id.belowwhite)).SetBackgroundColor(Android.Graphics.Color.ParseColor(Settings.Properties.SchemeColors[3]));
                ((ImageView)FindViewById<ImageView>(Resource.Id.BelowWhiteBackTwo)).SetBackgroundColor(Android.Graphics.Color.ParseColor(Settings.Properties.SchemeColors[5]));
                ((ImageView)FindViewById<ImageView>(Resource.Id.belowwhiteback)).SetBackgroundColor(Android.Graphics.Color.ParseColor(Settings.Properties.SchemeColors[4]));
                ((ImageView)FindViewById<ImageView>(Resource.Id.whitefacedown)).SetBackgroundColor(Android.Graphics.Color.ParseColor(Settings.Properties.SchemeColors[2]));
                ((ImageView)FindViewById<ImageView>(Resource.Id.WhiteBack)).SetBackgroundColor(Android.Graphics.Color.ParseColor(Settings.Properties.SchemeColors[0]));
                ((ImageView)FindViewById<ImageView>(Resource.Id.WhiteBackBelowBackside)).SetBackgroundColor(Android.Graphics.Color.ParseColor(Settings.Properties.SchemeColors[5]));
                ((ImageView)FindViewById<ImageView>(Resource.Id.YellowTop)).SetBackgroundColor(Android.Graphics.Color.ParseColor(Settings.Properties.SchemeColors[1]));
                ((ImageView)FindViewById<ImageView>(Resource.Id.YellowLeft)).SetBackgroundColor(Android.Graphics.Color.ParseColor(Settings.Properties.SchemeColors[2]));
                ((ImageView)FindViewById<ImageView>(Resource.Id.YellowRight)).SetBackgroundColor(Android.Graphics.Color.ParseColor(Settings.Properties.SchemeColors[0]));
                ((ImageView)FindViewById<ImageView>(Resource.Id.YellowBottom)).SetBackgroundColor(Android.Graphics.Color.ParseColor(Settings.Properties.SchemeColors[3]));
                ((ImageView)FindViewById<ImageView>(Resource.Id.WhiteTop)).SetBackgroundColor(Android.Graphics.Color.ParseColor(Settings.Properties.SchemeColors[3]));
                ((ImageView)FindViewById<ImageView>(Resource.Id.WhiteLeft)).SetBackgroundColor(Android.Graphics.Color.ParseColor(Settings.Properties.SchemeColors[2]));
                ((ImageView)FindViewById<ImageView>(Resource.Id.WhiteRight)).SetBackgroundColor(Android.Graphics.Color.ParseColor(Settings.Properties.SchemeColors[0]));
                ((ImageView)FindViewById<ImageView>(Resource.Id.WhiteBottom)).SetBackgroundColor(Android.Graphics.Color.ParseColor(Settings.Properties.SchemeColors[1]));
            }

        }

        /// <summary>
        /// Sets the touch ripple of all 96 sticker views to the given shade, so a tap previews the
        /// picked color. All the casts share one try, so the first background that is not a
        /// RippleDrawable stops the remaining updates.
        /// </summary>
        void SetRipple(Android.Graphics.Color Shade)
        {
            Android.Content.Res.ColorStateList myList = new Android.Content.Res.ColorStateList(new[] { new int[] { } },
                    new[] { (int)Shade });

            try
            {
                ((RippleDrawable)(OP1.Background)).SetColor(myList);
                ((RippleDrawable)(OP2.Background)).SetColor(myList);
                ((RippleDrawable)(OP3.Background)).SetColor(myList);
                ((RippleDrawable)(OP4.Background)).SetColor(myList);
                ((RippleDrawable)(OP6.Background)).SetColor(myList);
                ((RippleDrawable)(OP7.Background)).SetColor(myList);
                ((RippleDrawable)(OP8.Background)).SetColor(myList);
                ((RippleDrawable)(OP9.Background)).SetColor(myList);
                ((RippleDrawable)(OP10.Background)).SetColor(myList);
                ((RippleDrawable)(OP11.Background)).SetColor(myList);
                ((RippleDrawable)(OP12.Background)).SetColor(myList);
                ((RippleDrawable)(OP13.Background)).SetColor(myList);
                ((RippleDrawable)(OP15.Background)).SetColor(myList);
                ((RippleDrawable)(OP16.Background)).SetColor(myList);
                ((RippleDrawable)(OP17.Background)).SetColor(myList);
                ((RippleDrawable)(OP18.Background)).SetColor(myList);
                ((RippleDrawable)(OP19.Background)).SetColor(myList);
                ((RippleDrawable)(OP20.Background)).SetColor(myList);
                ((RippleDrawable)(OP21.Background)).SetColor(myList);
                ((RippleDrawable)(OP22.Background)).SetColor(myList);
                ((RippleDrawable)(OP24.Background)).SetColor(myList);
                ((RippleDrawable)(OP25.Background)).SetColor(myList);
                ((RippleDrawable)(OP26.Background)).SetColor(myList);
                ((RippleDrawable)(OP27.Background)).SetColor(myList);
                ((RippleDrawable)(OP28.Background)).SetColor(myList);
                ((RippleDrawable)(OP29.Background)).SetColor(myList);
                ((RippleDrawable)(OP30.Background)).SetColor(myList);
                ((RippleDrawable)(OP31.Background)).SetColor(myList);
                ((RippleDrawable)(OP33.Background)).SetColor(myList);
                ((RippleDrawable)(OP34.Background)).SetColor(myList);
                ((RippleDrawable)(OP35.Background)).SetColor(myList);
                ((RippleDrawable)(OP36.Background)).SetColor(myList);
                ((RippleDrawable)(OP37.Background)).SetColor(myList);
                ((RippleDrawable)(OP38.Background)).SetColor(myList);
                ((RippleDrawable)(OP39.Background)).SetColor(myList);
                ((RippleDrawable)(OP40.Background)).SetColor(myList);
                ((RippleDrawable)(OP42.Background)).SetColor(myList);
                ((RippleDrawable)(OP43.Background)).SetColor(myList);
                ((RippleDrawable)(OP44.Background)).SetColor(myList);
                ((RippleDrawable)(OP45.Background)).SetColor(myList);
                ((RippleDrawable)(OP46.Background)).SetColor(myList);
                ((RippleDrawable)(OP47.Background)).SetColor(myList);
                ((RippleDrawable)(OP48.Background)).SetColor(myList);
                ((RippleDrawable)(OP49.Background)).SetColor(myList);
                ((RippleDrawable)(OP51.Background)).SetColor(myList);
                ((RippleDrawable)(OP52.Background)).SetColor(myList);
                ((RippleDrawable)(OP53.Background)).SetColor(myList);
                ((RippleDrawable)(OP54.Background)).SetColor(myList);
                ((RippleDrawable)(FA1.Background)).SetColor(myList);
                ((RippleDrawable)(FA2.Background)).SetColor(myList);
                ((RippleDrawable)(FA3.Background)).SetColor(myList);
                ((RippleDrawable)(FA4.Background)).SetColor(myList);
                ((RippleDrawable)(FA6.Background)).SetColor(myList);
                ((RippleDrawable)(FA7.Background)).SetColor(myList);
                ((RippleDrawable)(FA8.Background)).SetColor(myList);
                ((RippleDrawable)(FA9.Background)).SetColor(myList);
                ((RippleDrawable)(FA10.Background)).SetColor(myList);
                ((RippleDrawable)(FA11.Background)).SetColor(myList);
                ((RippleDrawable)(FA12.Background)).SetColor(myList);
                ((RippleDrawable)(FA13.Background)).SetColor(myList);
                ((RippleDrawable)(FA15.Background)).SetColor(myList);
                ((RippleDrawable)(FA16.Background)).SetColor(myList);
                ((RippleDrawable)(FA17.Background)).SetColor(myList);
                ((RippleDrawable)(FA18.Background)).SetColor(myList);
                ((RippleDrawable)(FA19.Background)).SetColor(myList);
                ((RippleDrawable)(FA20.Background)).SetColor(myList);
                ((RippleDrawable)(FA21.Background)).SetColor(myList);
                ((RippleDrawable)(FA22.Background)).SetColor(myList);
                ((RippleDrawable)(FA24.Background)).SetColor(myList);
                ((RippleDrawable)(FA25.Background)).SetColor(myList);
                ((RippleDrawable)(FA26.Background)).SetColor(myList);
                ((RippleDrawable)(FA27.Background)).SetColor(myList);
                ((RippleDrawable)(FA28.Background)).SetColor(myList);
                ((RippleDrawable)(FA29.Background)).SetColor(myList);
                ((RippleDrawable)(FA30.Background)).SetColor(myList);
                ((RippleDrawable)(FA31.Background)).SetColor(myList);
                ((RippleDrawable)(FA33.Background)).SetColor(myList);
                ((RippleDrawable)(FA34.Background)).SetColor(myList);
                ((RippleDrawable)(FA35.Background)).SetColor(myList);
                ((RippleDrawable)(FA36.Background)).SetColor(myList);
                ((RippleDrawable)(FA37.Background)).SetColor(myList);
                ((RippleDrawable)(FA38.Background)).SetColor(myList);
                ((RippleDrawable)(FA39.Background)).SetColor(myList);
                ((RippleDrawable)(FA40.Background)).SetColor(myList);
                ((RippleDrawable)(FA42.Background)).SetColor(myList);
                ((RippleDrawable)(FA43.Background)).SetColor(myList);
                ((RippleDrawable)(FA44.Background)).SetColor(myList);
                ((RippleDrawable)(FA45.Background)).SetColor(myList);
                ((RippleDrawable)(FA46.Background)).SetColor(myList);
                ((RippleDrawable)(FA47.Background)).SetColor(myList);
                ((RippleDrawable)(FA48.Background)).SetColor(myList);
                ((RippleDrawable)(FA49.Background)).SetColor(myList);
                ((RippleDrawable)(FA51.Background)).SetColor(myList);
                ((RippleDrawable)(FA52.Background)).SetColor(myList);
                ((RippleDrawable)(FA53.Background)).SetColor(myList);
                ((RippleDrawable)(FA54.Background)).SetColor(myList);
            }
            catch
            { }

        }


        /// <summary>
        /// Turns raw touches on the Next layout into a press animation and a click. Down records
        /// the button's bounds, Move cancels the press once the finger leaves them, and Up calls
        /// Next_Click only if the press was not cancelled. Returning true claims every event, so no
        /// ordinary click is delivered.
        /// </summary>
        private class ListenNext : Java.Lang.Object, View.IOnTouchListener
        {
            private readonly Context mContext;
            /// <summary>
            /// Static, so every ListenNext instance shares one rect; each Down overwrites it.
            /// </summary>
            private static Android.Graphics.Rect rect;
            public ListenNext(Context C)
            {
                this.mContext = C;
            }
            public bool OnTouch(View v, MotionEvent e)
            {
                switch (e.Action)
                {
                    case MotionEventActions.Down:
                        ((ManualInput)mContext).NextButton.StartAnimation(
                            AnimationUtils.LoadAnimation(mContext, Resource.Animation.press));
                        // Bounds in the parent's coordinates, matching the point built in the Move
                        // case.
                        rect = new Android.Graphics.Rect(v.Left, v.Top, v.Right, v.Bottom);
                        break;
                    case MotionEventActions.Up:
                        // A cancelled press resets the flag here, so the next press starts clean.
                        if (!NextCancelled)
                        {
                            ((ManualInput)mContext).NextButton.StartAnimation(
                               AnimationUtils.LoadAnimation(mContext, Resource.Animation.antipress));
                            ((ManualInput)mContext).Next_Click();
                        }
                        else
                            NextCancelled = false;
                        break;
                    case MotionEventActions.Move:
                        // GetX and GetY are relative to the button, so adding Left and Top puts
                        // the point in the same frame as rect. Example: bounds 40,1800 to 540,1900
                        // and a finger at local (520, -30) give (560, 1770), which is outside, so
                        // the press is cancelled.
                        if(!NextCancelled && !rect.Contains(v.Left + (int)e.GetX(),v.Top + (int)e.GetY()))
                        {
                            ((ManualInput)mContext).NextButton.StartAnimation(
                               AnimationUtils.LoadAnimation(mContext, Resource.Animation.antipress));
                            NextCancelled = true;
                        }
                        break;
                }
                return true;
            }
        }

        /// <summary>
        /// Same press-and-cancel handling as ListenNext, wired to PreviousButton, Previous_Click
        /// and PreviousCancelled, with its own static rect.
        /// </summary>
        private class ListenPrevious : Java.Lang.Object, View.IOnTouchListener
        {
            private readonly Context mContext;
            private static Android.Graphics.Rect rect;
            public ListenPrevious(Context C)
            {
                this.mContext = C;
            }
            public bool OnTouch(View v, MotionEvent e)
            {
                switch (e.Action)
                {
                    case MotionEventActions.Down:
                        ((ManualInput)mContext).PreviousButton.StartAnimation(
                            AnimationUtils.LoadAnimation(mContext, Resource.Animation.press));
                        rect = new Android.Graphics.Rect(v.Left, v.Top, v.Right, v.Bottom);
                        break;
                    case MotionEventActions.Up:
                        // Even an accepted release can do nothing: Previous_Click's own guard
                        // drops it while the faces are still mid-slide.
                        if (!PreviousCancelled)
                        {
                            ((ManualInput)mContext).PreviousButton.StartAnimation(
                               AnimationUtils.LoadAnimation(mContext, Resource.Animation.antipress));
                            ((ManualInput)mContext).Previous_Click();
                        }
                        else
                            PreviousCancelled = false;
                        break;
                    case MotionEventActions.Move:
                        if (!PreviousCancelled && !rect.Contains(v.Left + (int)e.GetX(), v.Top + (int)e.GetY()))
                        {
                            ((ManualInput)mContext).PreviousButton.StartAnimation(
                               AnimationUtils.LoadAnimation(mContext, Resource.Animation.antipress));
                            PreviousCancelled = true;
                        }
                        break;
                }
                return true;
            }
        }

        /// <summary>
        /// Same pattern for the solve button. It is attached only in ShowButtonIfFilled after
        /// SolveButton is assigned, and that field is never reassigned, so the view it animates is
        /// set whenever a touch arrives.
        /// </summary>
        private class ListenSolve : Java.Lang.Object, View.IOnTouchListener
        {
            private readonly Context mContext;
            private static Android.Graphics.Rect rect;
            public ListenSolve(Context C)
            {
                this.mContext = C;
            }
            public bool OnTouch(View v, MotionEvent e)
            {
                switch (e.Action)
                {
                    case MotionEventActions.Down:
                        ((ManualInput)mContext).SolveButton.StartAnimation(
                            AnimationUtils.LoadAnimation(mContext, Resource.Animation.press));
                        rect = new Android.Graphics.Rect(v.Left, v.Top, v.Right, v.Bottom);
                        break;
                    case MotionEventActions.Up:
                        // A release inside the button calls SolveButton_Click, whose DialogOpen
                        // checks keep result dialogs from stacking.
                        if (!SolveCancelled)
                        {
                            ((ManualInput)mContext).SolveButton.StartAnimation(
                               AnimationUtils.LoadAnimation(mContext, Resource.Animation.antipress));
                            ((ManualInput)mContext).SolveButton_Click();
                        }
                        else
                            SolveCancelled = false;
                        break;
                    case MotionEventActions.Move:
                        if (!SolveCancelled && !rect.Contains(v.Left + (int)e.GetX(), v.Top + (int)e.GetY()))
                        {
                            ((ManualInput)mContext).SolveButton.StartAnimation(
                               AnimationUtils.LoadAnimation(mContext, Resource.Animation.antipress));
                            SolveCancelled = true;
                        }
                        break;
                }
                return true;
            }
        }

        /// <summary>
        /// Sets IntroAnimating for the length of an animation, so taps that would start a second
        /// animation are ignored. Cancel does not clear it.
        /// </summary>
        private class ListenIntro : Java.Lang.Object, Animator.IAnimatorListener
        {
            public void OnAnimationEnd(Animator animation)
            {
                IntroAnimating = false;
            }

            public void OnAnimationStart(Animator animation)
            {
                IntroAnimating = true;
            }

            public void OnAnimationCancel(Animator animation)
            {
            }

            public void OnAnimationRepeat(Animator animation)
            {
            }
        }
    }
}
