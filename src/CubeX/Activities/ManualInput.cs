/*
 * Lets the user paint a 54-sticker cube state by hand and sends it to a solver or a pattern flow.
 * A palette pick sets SelectedColor and CurrentColorStateList. Each sticker tap then tints a
 * matched pair of views (OPn and FAn), writes one letter into CubeState and calls
 * ShowButtonIfFilled. Once every slot holds g, o, b, r, y or w, a solve button is added. Its
 * ListenSolve listener calls SolveButton_Click, which runs FridrichSolver on a worker task, may
 * retry once with CorrectRotation, and then routes by the To, From and New intent flags. OnCreate
 * must find views and call GetReferences before UpdateState or any palette pick, because both use
 * the OP and FA fields; sizing runs in a callback posted after the first layout.
 */
using Color = System.Drawing.Color;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Gms.Ads;
using Android.OS;
using Android.Views;
using Android.Widget;
using System;
using System.Linq;
using System.Threading.Tasks;
using CubeXdotNET;
using static CubeX.LanvinixUtilities;
using static CubeX.CubeXUtilities;

namespace CubeX.Activities
{
    /// <summary>
    /// Registered as an Android activity and driven by intent extras. To, From and New choose the
    /// flow; PreSet with PreSetState preloads a state; FromShortcut changes what Back does.
    /// FromState, ToState, PatternName and FromSettings are only passed on to the next screen.
    /// </summary>
    [Activity(Label = "Manual Input")]
    public class ManualInput : Activity
    {
        //Pallete
        private Button GreenButton;
        private Button OrangeButton;
        private Button BlueButton;
        private Button RedButton;
        private Button YellowButton;
        private Button WhiteButton;

        //Cubefaces
        private ImageView OP1;
        /// <summary>
        /// OP and FA fields come in pairs by number, and every path here that tints OPn also tints
        /// FAn. Numbers 5, 14, 23, 32, 41 and 50 have no field: GetReferences reaches those views
        /// by id only to tint them from the scheme.
        /// </summary>
        private ImageView OP2;
        private ImageView OP3;
        private ImageView OP4;
        private ImageView OP6;
        private ImageView OP7;
        private ImageView OP8;
        private ImageView OP9;

        private ImageView OP10;
        private ImageView OP11;
        private ImageView OP12;
        private ImageView OP13;
        private ImageView OP15;
        private ImageView OP16;
        private ImageView OP17;
        private ImageView OP18;
        private ImageView OP19;
        private ImageView OP20;
        private ImageView OP21;
        private ImageView OP22;

        private ImageView OP24;
        private ImageView OP25;
        private ImageView OP26;
        private ImageView OP27;
        private ImageView OP28;
        private ImageView OP29;
        private ImageView OP30;
        private ImageView OP31;

        private ImageView OP33;
        private ImageView OP34;
        private ImageView OP35;
        private ImageView OP36;
        private ImageView OP37;
        private ImageView OP38;
        private ImageView OP39;
        private ImageView OP40;

        private ImageView OP42;
        private ImageView OP43;
        private ImageView OP44;
        private ImageView OP45;
        private ImageView OP46;
        private ImageView OP47;
        private ImageView OP48;
        private ImageView OP49;

        private ImageView OP51;
        private ImageView OP52;
        private ImageView OP53;
        private ImageView OP54;

        //facelet
        private ImageView FA1;
        private ImageView FA2;
        private ImageView FA3;
        private ImageView FA4;
        private ImageView FA6;
        private ImageView FA7;
        private ImageView FA8;
        private ImageView FA9;

        /// <summary>
        /// The FA fields mirror the OP fields number for number; UpdateState, SetRipple and each
        /// tap handler treat both sets alike.
        /// </summary>
        private ImageView FA10;
        private ImageView FA11;
        private ImageView FA12;
        private ImageView FA13;
        private ImageView FA15;
        private ImageView FA16;
        private ImageView FA17;
        private ImageView FA18;
        private ImageView FA19;
        private ImageView FA20;
        private ImageView FA21;
        private ImageView FA22;

        private ImageView FA24;
        private ImageView FA25;
        private ImageView FA26;
        private ImageView FA27;
        private ImageView FA28;
        private ImageView FA29;
        private ImageView FA30;
        private ImageView FA31;

        private ImageView FA33;
        private ImageView FA34;
        private ImageView FA35;
        private ImageView FA36;
        private ImageView FA37;
        private ImageView FA38;
        private ImageView FA39;
        private ImageView FA40;

        private ImageView FA42;
        private ImageView FA43;
        private ImageView FA44;
        private ImageView FA45;
        private ImageView FA46;
        private ImageView FA47;
        private ImageView FA48;
        private ImageView FA49;

        private ImageView FA51;
        private ImageView FA52;
        private ImageView FA53;
        private ImageView FA54;

        //Transformation
        private ImageView ChangeView;

        //Faces
        private LinearLayout GreenFace;
        private LinearLayout OrangeFace;
        private LinearLayout BlueFace;
        private LinearLayout RedFace;
        private LinearLayout YellowFace;
        private LinearLayout WhiteFace;

        /// <summary>
        /// Resized after layout to twice the control holder's height. ChangeView_Click slides it by
        /// half its height to switch between the two views.
        /// </summary>
        private LinearLayout HolderToAnimate;
        private LinearLayout NextButton;
        private LinearLayout PreviousButton;
        /// <summary>
        /// Widened to six screen widths in OnCreate and moved left by one screen width per
        /// FacePosition step.
        /// </summary>
        private LinearLayout CubeHolder;

        private TextView NextButtonTV;
        private TextView PreviousButtonTV;
        private TextView SolveButton;
        /// <summary>
        /// Tint given to tapped stickers. It is null until the first palette pick, but taps are
        /// refused until then because SelectedColor is still Silver.
        /// </summary>
        private ColorStateList CurrentColorStateList;
        /// <summary>
        /// Silver, set in the constructor, means nothing is picked. Otherwise it holds one of the
        /// six colors the palette methods assign, and ColorToChar turns that color into a state
        /// letter.
        /// </summary>
        private Color SelectedColor;
        private View HighLighter;
        /// <summary>
        /// Marker under the face pager. Its width is one sixth of the screen, so X = width ×
        /// FacePosition places it under the current face.
        /// </summary>
        private View mScanFaceCup;

        /// <summary>
        /// Both watchers are attached to view animators in OnCreate. Their Animating flags gate
        /// taps on the view toggle and on the pager.
        /// </summary>
        private AnimWatcher ViewChangeWatcher;
        private AnimWatcher CubeHolderWatcher;

        //Other
        private char[] CubeState;
        /// <summary>
        /// Set when the solve button is added so that ShowButtonIfFilled adds it only once. Nothing
        /// in this class clears it.
        /// </summary>
        private bool Filled;
        /// <summary>
        /// Shared by the solved-cube dialog and the failed-solve dialog. Each dialog's button
        /// clears it.
        /// </summary>
        private bool DialogOpen;
        /// <summary>
        /// To, From and New are read once in OnCreate. They decide the button label, the Back
        /// target and where SolveButton_Click sends the result.
        /// </summary>
        private bool ToPattern;
        private bool FromPattern;
        private bool OnOpenCubeView;
        private bool NewPattern;
        /// <summary>
        /// Counts failed solves in this activity instance and picks the extra hint line in the
        /// error dialog.
        /// </summary>
        private int fcount;
        /// <summary>
        /// Index of the face shown in the pager, 0 to 5. NextClick and PreviousClick keep it in
        /// range by disabling their buttons at the ends.
        /// </summary>
        private int FacePosition;
        /// <summary>
        /// Stays null unless AdManager's conditions hold; OnBackPressed tests it for null.
        /// </summary>
        protected InterstitialAd mInterstitialAd;
        /// <summary>
        /// Static, so every ListenSolve instance shares it, and it keeps its value from one touch
        /// to the next until a release clears it.
        /// </summary>
        private static bool SolveCancelled;

        //onbackpressed
        public override void OnBackPressed()
        {
            // The pattern flows go back to PatternSolver with the incoming FromState and ToState
            // unchanged, so leaving here discards the edit.
            if (FromPattern || ToPattern)
            {
                StartActivity(new Intent(this, typeof(PatternSolver))
                    .PutExtra("WithData", true)
                    .PutExtra("FromState", Intent.GetStringExtra("FromState"))
                    .PutExtra("ToState", Intent.GetStringExtra("ToState")));
                Finish();
            }
            else if(NewPattern)
            {
                // A new custom pattern goes back to the pattern list with To and GotoCust set and
                // FromSettings passed through.
                StartActivity(new Intent(this, typeof(PreDefinedPatterns))
                    .PutExtra("ToState", Intent.GetStringExtra("ToState"))
                    .PutExtra("FromState", Intent.GetStringExtra("FromState"))
                    .PutExtra("To", true).PutExtra("GotoCust", true).PutExtra("FromSettings", Intent.GetBooleanExtra("FromSettings", false)));
                Finish();
            }
            else if (!(MainActivity.Greedy && mInterstitialAd != null))
            {
                // Default back only when no interstitial can be involved, that is when Greedy is
                // off or no ad object was created.
                base.OnBackPressed();
            }

            // This block runs after whichever branch above was taken. With no ad object it calls
            // CheckShortcutAndGoBack. With one, it shows the ad and finishes only when the ad has
            // loaded and Lucky() returns true; otherwise it takes the same fallback.
            if (mInterstitialAd == null)
            {
                CheckShortcutAndGoBack();
            }
            else
            {
                if (mInterstitialAd.IsLoaded && Lucky())
                {
                    // Finish follows Show at once, so this screen is not resumed after the ad.
                    mInterstitialAd.Show(); Finish();
                }
                else CheckShortcutAndGoBack();
            }
        }

        /// <summary>
        /// For a launch from a shortcut, Back starts SplashActivity with FromShortcutBack and
        /// finishes. Any other launch uses the default back.
        /// </summary>
        private void CheckShortcutAndGoBack()
        {
            if (Intent.GetBooleanExtra("FromShortcut",false))
            {
                StartActivity(new Intent(Android.App.Application.Context, typeof(SplashActivity)).PutExtra("FromShortcutBack", true));
                Finish();
            }
            else
                base.OnBackPressed();
        }

        //Ad
        private void AdManager()
        {
            // Ads load only from the third session on (SessionCount above 2), with NoAd off and
            // MainActivity.Greedy on. Otherwise mInterstitialAd stays null and Back takes the
            // no-ad path.
            if (Settings.Stats.SessionCount > 2 && !Settings.Properties.NoAd && MainActivity.Greedy )
            {
                // The ads SDK is initialised with the app id string resource before the
                // interstitial is built.
                MobileAds.Initialize( ApplicationContext, GetString(Resource.String.appAdId));
                mInterstitialAd = new InterstitialAd(this)
                {
                    AdUnitId = GetString(Resource.String.interstitialManualInput),
                    AdListener = new AdListener(this, Intent.GetBooleanExtra("FromShortcut", false))
                };
                // Loading starts here. OnBackPressed shows the ad only if IsLoaded is already true
                // when Back is pressed.
                mInterstitialAd.LoadAd(new AdRequest.Builder().Build());
            }
        }

        /// <summary>
        /// Steps run in a fixed order: layout and window setup, intent flags, view lookups and
        /// touch listeners, GetReferences, then the watchers. Sizing waits for a posted callback,
        /// since widths read as zero before layout. A preset state is painted only after
        /// GetReferences, because UpdateState uses the OP and FA fields.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.ManualInput);
            ActionBar.Hide();

            // Portrait is forced, so the sizes computed after the first layout are portrait sizes.
            RequestedOrientation = Android.Content.PM.ScreenOrientation.Portrait;
            Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);
            Window.SetStatusBarColor(Android.Graphics.Color.ParseColor("#101010"));


            // Each flag is read once; a missing extra counts as false, which gives the plain solve
            // flow.
            ToPattern = Intent.GetBooleanExtra("To", false);
            FromPattern = Intent.GetBooleanExtra("From", false);
            NewPattern = Intent.GetBooleanExtra("New", false);

            // Marks the picked palette button. It starts off screen and slides to the button's
            // Left on each pick.
            HighLighter = FindViewById<View>(Resource.Id.highlight);

            HolderToAnimate = FindViewById<LinearLayout>(Resource.Id.HolderToAnimate);

            ChangeView = FindViewById<ImageView>(Resource.Id.ChangeView);
            ChangeView.Click += ChangeView_Click;
            // A long press shows a toast: the rotate string while OnOpenCubeView is true, the back
            // string otherwise. The toast is placed beside the toggle icon by PositionToast.
            ChangeView.LongClick += (a, b) => { var toast = Toast.MakeText(this, OnOpenCubeView ? Resources.GetString(Resource.String.rotate) : Resources.GetString(Resource.String.back), ToastLength.Long); PositionToast(toast, ChangeView, Window, -ChangeView.Width + 5, -5); toast.Show(); };

            CubeHolder = FindViewById<LinearLayout>(Resource.Id.CubeHolder);
            // Six faces sit side by side, one screen width each; a 1080 px wide screen gives 6480
            // px.
            CubeHolder.LayoutParameters.Width = Resources.DisplayMetrics.WidthPixels * 6;

            //===============================================================================

            GreenButton   = FindViewById<Button>(Resource.Id.GreenButton);
            OrangeButton  = FindViewById<Button>(Resource.Id.OrangeButton);
            BlueButton    = FindViewById<Button>(Resource.Id.BlueButton);
            RedButton     = FindViewById<Button>(Resource.Id.RedButton);
            YellowButton  = FindViewById<Button>(Resource.Id.YellowButton);
            WhiteButton   = FindViewById<Button>(Resource.Id.WhiteButton);

            GreenFace  = FindViewById<LinearLayout>(Resource.Id.GreenFace);
            OrangeFace = FindViewById<LinearLayout>(Resource.Id.OrangeFace);
            BlueFace   = FindViewById<LinearLayout>(Resource.Id.BlueFace);
            RedFace    = FindViewById<LinearLayout>(Resource.Id.RedFace);
            YellowFace = FindViewById<LinearLayout>(Resource.Id.YellowFace);
            WhiteFace  = FindViewById<LinearLayout>(Resource.Id.WhiteFace);

            //===============================================================================

            GreenButton.SetOnTouchListener(new ButtonAnimator(this, () => GreenSelected(GreenButton, null), ButtonAnimator.AnimaionStyles.MinUpDown));
            OrangeButton.SetOnTouchListener(new ButtonAnimator(this, () => OrangeSelected(OrangeButton, null), ButtonAnimator.AnimaionStyles.MinUpDown));
            BlueButton.SetOnTouchListener(new ButtonAnimator(this, () => BlueSelected(BlueButton, null), ButtonAnimator.AnimaionStyles.MinUpDown));
            RedButton.SetOnTouchListener(new ButtonAnimator(this, () => RedSelected(RedButton, null), ButtonAnimator.AnimaionStyles.MinUpDown));
            YellowButton.SetOnTouchListener(new ButtonAnimator(this, () => YellowSelected(YellowButton, null), ButtonAnimator.AnimaionStyles.MinUpDown));
            WhiteButton.SetOnTouchListener(new ButtonAnimator(this, () => WhiteSelected(WhiteButton, null), ButtonAnimator.AnimaionStyles.MinUpDown));

            //===============================================================================
            NextButton     = FindViewById<LinearLayout>(Resource.Id.NextButton);
            PreviousButton = FindViewById<LinearLayout>(Resource.Id.PreviousButton);
            mScanFaceCup   = FindViewById<View>(Resource.Id.ScanFaceCup);
            //===============================================================================

            var SansationBold = Typeface.CreateFromAsset(Assets, "fonts/Sansation-Bold.ttf");

            // The exit icon goes through OnBackPressed, so it follows the same pattern, ad and
            // shortcut rules as the system Back key.
            FindViewById<ImageView>(Resource.Id.ExitManualInput).SetOnTouchListener(new ButtonAnimator(this, () => OnBackPressed(), ButtonAnimator.AnimaionStyles.Spotify));

            var Title = FindViewById<TextView>(Resource.Id.ManualInputTitle);
            Title.SetTypeface(SansationBold, TypefaceStyle.Bold);
            Title.SetTextSize(Android.Util.ComplexUnitType.Sp, 20);

            NextButtonTV = FindViewById<TextView>(Resource.Id.NextButtonTV);
            NextButtonTV.SetTypeface(SansationBold, TypefaceStyle.Bold);
            NextButtonTV.SetTextSize(Android.Util.ComplexUnitType.Sp, 16);

            PreviousButtonTV = FindViewById<TextView>(Resource.Id.PreviousButtonTV);
            PreviousButtonTV.SetTypeface(SansationBold, TypefaceStyle.Bold);
            PreviousButtonTV.SetTextSize(Android.Util.ComplexUnitType.Sp, 16);
            
            // Next and Previous are bound to the pager step methods through ButtonAnimator.
            NextButton.SetOnTouchListener(new ButtonAnimator(this, NextClick, ButtonAnimator.AnimaionStyles.Spotify));

            PreviousButton.SetOnTouchListener(new ButtonAnimator(this, PreviousClick, ButtonAnimator.AnimaionStyles.Spotify));

            // Must run after the palette buttons are found, because a custom scheme tints them. It
            // must also run before UpdateState and any palette pick, which use the fields it
            // fills.
            GetReferences();

            // FacePosition starts at 0, so there is no previous face yet; NextClick enables this
            // button again.
            PreviousButton.Enabled = false;
            PreviousButton.Alpha = 0.5f;
            
            // The listener is set on the view's animator, so later Animate() calls on
            // HolderToAnimate report to this watcher.
            ViewChangeWatcher = new AnimWatcher();
            HolderToAnimate.Animate().SetListener(ViewChangeWatcher);

            CubeHolderWatcher = new AnimWatcher();
            CubeHolder.Animate().SetListener(CubeHolderWatcher);

            //the rest
            FindViewById<ImageView>(Resource.Id.OP19).Post(ViewTreeObserver_GlobalLayout);

            // A preset replaces the constructor's state. It must use the same 54-slot order,
            // because UpdateState reads indices 0 to 53 directly.
            if (Intent.GetBooleanExtra("PreSet", false))
            {
                CubeState = Intent.GetCharArrayExtra("PreSetState");
                // Paints every editable sticker from the preset and may add the solve button at
                // once if the preset is complete.
                UpdateState();
            }

            // First-run tutorial, skipped in the pattern flows; ManTutor marks it as done.
            if (!Settings.Stats.ManIPTutored && !FromPattern && !ToPattern)
            {
                // Waits 850 ms on a worker thread and then switches to the UI thread, because the
                // dialog has to be shown there.
                Task.Factory.StartNew(() => { System.Threading.Thread.Sleep(850); }).ContinueWith(a =>
                 {
                     RunOnUiThread(() =>
                     {
                         ManTutor();
                     });
                 });
            }

            //Ad
            AdManager();
        }

        //=========================================== Click events =============================================
        private async void ChangeView_Click(object sender, EventArgs e)
        {
            // Taps are ignored while either watcher's Animating flag is set.
            if (ViewChangeWatcher.Animating || CubeHolderWatcher.Animating) return;

            // Disabled during the swap so a second tap cannot start another toggle before this one
            // settles.
            ChangeView.Enabled = false;
            // The assignment inside the condition flips OnOpenCubeView first, so the branch
            // matches the new value.
            if (OnOpenCubeView = !OnOpenCubeView)
            {
                // Paging is switched off while this view is shown, so FacePosition cannot change
                // until the user switches back.
                NextButton.Enabled = false;
                NextButton.Alpha = 0.5f;

                PreviousButton.Enabled = false;
                PreviousButton.Alpha = 0.5f;

                // The icon swap shrinks over 150 ms, waits the same 150 ms, changes the image,
                // then grows back.
                ChangeView.Animate().ScaleX(0).ScaleY(0).SetDuration(150).Start();
                await Task.Delay(150);
                ChangeView.SetImageResource(Resource.Drawable.Book);
                ChangeView.Animate().ScaleX(1).ScaleY(1).SetDuration(150).Start();

                // Moves the holder up by half its height. ViewTreeObserver_GlobalLayout made it
                // twice the control holder's height, so the shift equals one control holder. At
                // the same time the cup drops by its own height.
                HolderToAnimate.Animate().Y(HolderToAnimate.GetY() - (HolderToAnimate.Height / 2)).SetDuration(300).Start();
                mScanFaceCup.Animate().Y(mScanFaceCup.GetY() + mScanFaceCup.Height).SetDuration(300).Start();
            }
            else
            {
                // Restores the pager buttons for the current face: Previous stays disabled at 0
                // and Next stays disabled at 5, as NextClick and PreviousClick would leave them.
                if (FacePosition != 0)
                {
                    PreviousButton.Enabled = true;
                    PreviousButton.Alpha = 1f;
                }

                if (FacePosition != 5)
                {
                    NextButton.Enabled = true;
                    NextButton.Alpha = 1f;
                }
              
                ChangeView.Animate().ScaleX(0).ScaleY(0).SetDuration(150).Start();
                await Task.Delay(150);
                ChangeView.SetImageResource(Resource.Drawable.ic_unfold_more_white_24dp);
                ChangeView.Animate().ScaleX(1).ScaleY(1).SetDuration(150).Start();

                // Exact reverse of the open branch: down by half the height, with the cup up by
                // its own height.
                HolderToAnimate.Animate().Y(HolderToAnimate.GetY() + (HolderToAnimate.Height / 2)).SetDuration(300).Start();
                mScanFaceCup.Animate().Y(mScanFaceCup.GetY() - mScanFaceCup.Height).SetDuration(300).Start();
            }

            // With the earlier 150 ms wait, the toggle stays disabled for about 300 ms, the length
            // of the slide.
            await Task.Delay(150);
            ChangeView.Enabled = true;
        }

        /// <summary>
        /// Shows a three-page intro dialog that cannot be cancelled. The click lambdas capture
        /// page, which runs from 0 to 2, and width, the measured page width. Only the forward
        /// button on the last page closes the dialog.
        /// </summary>
        private void ManTutor()
        {
            int page = 0, width = 0;

            var SansationRegular = Typeface.CreateFromAsset(Assets, "fonts/Sansation-Regular.ttf");

            var IntroView = LayoutInflater.Inflate(Resource.Layout.IntroPopUp, null);

            AlertDialog.Builder TutorSheet = new AlertDialog.Builder(this);
            TutorSheet.SetView(IntroView);
            TutorSheet.SetCancelable(false);
            var Intorail = TutorSheet.Create();
            // A transparent window background lets the inflated layout draw its own shape.
            Intorail.Window.SetBackgroundDrawable(new ColorDrawable(Android.Graphics.Color.Transparent));

            //init
            var Tip = IntroView.FindViewById<TextView>(Resource.Id.tip);
            Tip.SetTextSize(Android.Util.ComplexUnitType.Sp, 16);
            Tip.SetTypeface(SansationRegular, TypefaceStyle.Bold);

            // Tip now refers to the tip2 view, so the page labels set in the click handlers go
            // there; the first tip view only gets the styling above.
            Tip = IntroView.FindViewById<TextView>(Resource.Id.tip2);
            Tip.SetTextSize(Android.Util.ComplexUnitType.Sp, 13);
            Tip.SetTypeface(SansationRegular, TypefaceStyle.Bold);

            var Tit1 = IntroView.FindViewById<TextView>(Resource.Id.ti11);
            Tit1.SetTextSize(Android.Util.ComplexUnitType.Sp, 15);
            Tit1.SetTypeface(SansationRegular, TypefaceStyle.Bold);

            var Tit2 = IntroView.FindViewById<TextView>(Resource.Id.ti21);
            Tit2.SetTextSize(Android.Util.ComplexUnitType.Sp, 15);
            Tit2.SetTypeface(SansationRegular, TypefaceStyle.Bold);

            var Tit3 = IntroView.FindViewById<TextView>(Resource.Id.ti31);
            Tit3.SetTextSize(Android.Util.ComplexUnitType.Sp, 15);
            Tit3.SetTypeface(SansationRegular, TypefaceStyle.Bold);

            var Butt1 = IntroView.FindViewById<TextView>(Resource.Id.btn1);
            Butt1.SetTextSize(Android.Util.ComplexUnitType.Sp, 13);
            Butt1.SetTypeface(SansationRegular, TypefaceStyle.Bold);

            var Butt2 = IntroView.FindViewById<TextView>(Resource.Id.btn2);
            Butt2.SetTextSize(Android.Util.ComplexUnitType.Sp, 13);
            Butt2.SetTypeface(SansationRegular, TypefaceStyle.Bold);

            var IntroHolder = IntroView.FindViewById<LinearLayout>(Resource.Id.HolderToAnimate);

            AnimWatcher IntroWatcher = new AnimWatcher();
            IntroHolder.Animate().SetListener(IntroWatcher);

            // Runs after the dialog's views are measured so that Width is real, then makes the
            // holder three pages wide. A 900 px page gives a 2700 px holder, and each step shifts
            // it by 900 px.
            IntroView.FindViewById<LinearLayout>(Resource.Id.HolderToAnimate).Post(() => {
                width = IntroHolder.Width;
                IntroHolder.LayoutParameters.Width = width * 3;
                IntroHolder.RequestLayout();
            });

            // Forward button. Going from page 0 to 1 shows the back button, going from 1 to 2
            // relabels this button as done, and on page 2 it closes the dialog. Each case returns,
            // so only one runs per tap.
            Butt2.Click += (a, b) =>
            {
                // Taps during a slide are ignored so that page and the holder's X stay in step.
                if (IntroWatcher.Animating)
                    return;

                if (page == 0)
                {

                    Butt1.Visibility = ViewStates.Visible;
                    IntroHolder.Animate().XBy(-width).SetDuration(350).Start();
                    Tip.Text = "2/3";
                    page++;
                    return;
                }

                if (page == 1)
                {
                    IntroHolder.Animate().XBy(-width).SetDuration(350).Start();
                    Butt2.Text = Resources.GetString(Resource.String.done);
                    Tip.Text = "3/3";
                    page++;
                    return;
                }

                if (page == 2)
                {
                    if (!IsFinishing)
                        Intorail.Dismiss();
                    return;
                }

            };

            // Back button, mirroring the forward steps. It is hidden on page 0, so that page needs
            // no case.
            Butt1.Click += (a, b) =>
            {
                if (IntroWatcher.Animating)
                    return;

                if (page == 2)
                {
                    Butt2.Text = Resources.GetString(Resource.String.next);
                    Tip.Text = "2/3";
                    IntroHolder.Animate().XBy(width).SetDuration(350).Start();
                    page--;
                    return;
                }

                if (page == 1)
                {
                    Tip.Text = "1/3";
                    Butt1.Visibility = ViewStates.Gone;
                    IntroHolder.Animate().XBy(width).SetDuration(350).Start();
                    page--;
                    return;
                }
            };

            // Shown only while the activity is not finishing, since the dialog needs a live
            // activity window.
            if (!IsFinishing)
                Intorail.Show();

            // Marked as done when the dialog is shown, not when it is closed; a failed save is
            // ignored.
            Settings.Stats.ManIPTutored = true;
            try { Settings.Save(); } catch { }
        }

        private void NextClick()
        {
            // Paging is ignored while the cube holder's watcher has its Animating flag set.
            if (CubeHolderWatcher.Animating)
                return;

            // The button state keeps this in range: Next is disabled once the value reaches 5.
            FacePosition++;

            // The cup is a sixth of the screen wide: on a 1080 px screen it is 180 px, and step 2
            // puts it at X = 360.
            mScanFaceCup.Animate().X(mScanFaceCup.Width * FacePosition).SetDuration(500).Start();

            PreviousButton.Enabled = true;
            PreviousButton.Alpha = 1f;
            if (FacePosition == 5)
            {
                NextButton.Enabled = false;
                NextButton.Alpha = 0.5f;
            }

            // The pager offset is minus one screen width per step; step 2 on a 1080 px screen
            // gives X = -2160.
            CubeHolder.Animate().X(-FacePosition * Resources.DisplayMetrics.WidthPixels).SetDuration(500).Start();

            // Each face spins a full turn and ends at its starting angle. Next turns them one way
            // and Previous the other.
            GreenFace.Animate().SetDuration(500).RotationBy(-360).Start();
            OrangeFace.Animate().SetDuration(500).RotationBy(-360).Start();
            BlueFace.Animate().SetDuration(500).RotationBy(-360).Start();
            RedFace.Animate().SetDuration(500).RotationBy(-360).Start();
            YellowFace.Animate().SetDuration(500).RotationBy(-360).Start();
            WhiteFace.Animate().SetDuration(500).RotationBy(-360).Start();

            FindViewById<LinearLayout>(Resource.Id.CubeHolder).PostInvalidate();
        }

        private void PreviousClick()
        {
            // Same guard as NextClick: a tap during the 500 ms slide is dropped, so FacePosition
            // stays in step with the animation target.
            if (CubeHolderWatcher.Animating)
                return;

            // The button state keeps this in range: Previous is disabled once the value reaches 0.
            FacePosition--;
            mScanFaceCup.Animate().X(mScanFaceCup.Width * FacePosition).SetDuration(500).Start();

            NextButton.Enabled = true;
            NextButton.Alpha = 1f;

            if (FacePosition == 0)
            {
                PreviousButton.Enabled = false;
                PreviousButton.Alpha = 0.5f;
            }

            CubeHolder.Animate().X(-FacePosition * Resources.DisplayMetrics.WidthPixels).SetDuration(500).Start();

            GreenFace.Animate().SetDuration(500).RotationBy(360).Start();
            OrangeFace.Animate().SetDuration(500).RotationBy(360).Start();
            BlueFace.Animate().SetDuration(500).RotationBy(360).Start();
            RedFace.Animate().SetDuration(500).RotationBy(360).Start();
            YellowFace.Animate().SetDuration(500).RotationBy(360).Start();
            WhiteFace.Animate().SetDuration(500).RotationBy(360).Start();
        }

        /// <summary>
        /// Runs once, posted from OnCreate so that sizes are measured. It sizes the holder,
        /// highlighter, scan cup, face squares and net blocks, applies the saved view preference,
        /// and then fades the holder in.
        /// </summary>
        private void ViewTreeObserver_GlobalLayout()
        {
            //cube
            HolderToAnimate.LayoutParameters.Height = FindViewById<LinearLayout>(Resource.Id.ControlHolder).Height * 2;

            // The highlighter is as wide as one palette button; the cup is one sixth of the
            // screen, one slot per face.
            HighLighter.LayoutParameters.Width = WhiteButton.Width;
            mScanFaceCup.LayoutParameters.Width = Resources.DisplayMetrics.WidthPixels / 6;

            // Parks the highlighter off screen to the left until the first palette pick moves it.
            HighLighter.SetX(-HighLighter.Width);

            HighLighter.RequestLayout();
            FindViewById(Resource.Id.ScanFaceCup).RequestLayout();

            //===============================================================================

            int buffGreen = (Math.Min(GreenFace.Width, GreenFace.Height * 2)) - 5;
            // The square side is the smaller of the face width and twice its height, less 5 px: a
            // 400 × 300 face gives min(400, 600) - 5 = 395. All six faces share this one
            // LayoutParams object.
            var FaceParams = new LinearLayout.LayoutParams(buffGreen, buffGreen);

            FindViewById<LinearLayout>(Resource.Id.GreenFace).LayoutParameters  = FaceParams;
            FindViewById<LinearLayout>(Resource.Id.OrangeFace).LayoutParameters = FaceParams;
            FindViewById<LinearLayout>(Resource.Id.BlueFace).LayoutParameters   = FaceParams;
            FindViewById<LinearLayout>(Resource.Id.RedFace).LayoutParameters    = FaceParams;
            FindViewById<LinearLayout>(Resource.Id.YellowFace).LayoutParameters = FaceParams;
            FindViewById<LinearLayout>(Resource.Id.WhiteFace).LayoutParameters  = FaceParams;

            CubeHolder.RequestLayout();

            LinearLayout CubeNet = FindViewById<LinearLayout>(Resource.Id.CubeNet);

            // buffNet is the side of one sticker in the net. It starts large: a ninth of the width
            // if the width exceeds twice the height, else six times the height. It then drops
            // until 12 stickers plus 2 fit in twice the net height and 9 plus 2 fit in the net
            // width. Example: a 900 × 700 net with a 400 × 300 face starts at 1800 and stops at
            // 99, since 9·99 + 2 = 893 ≤ 900 and 12·99 + 2 = 1190 ≤ 1400.
            int buffNet = GreenFace.Width > GreenFace.Height * 2 ? GreenFace.Width / 9 : GreenFace.Height * 6;
            while (((buffNet * 12) + 2 > CubeNet.Height * 2 || (buffNet * 9) + 2 > CubeNet.Width)) { --buffNet; }
            // The Green, Blue and Red net blocks are one face square, 3 × buffNet. The Orange
            // block is 9 × buffNet by 3 × buffNet. With buffNet 99 that gives 297 × 297 and 891 ×
            // 297.
            var FaceletParams = new LinearLayout.LayoutParams(buffNet * 3, buffNet * 3);
            FindViewById(Resource.Id.GreenFacelet).LayoutParameters  = FaceletParams;
            FindViewById(Resource.Id.OrangeFacelet).LayoutParameters = new LinearLayout.LayoutParams(buffNet * 9, buffNet * 3);
            FindViewById(Resource.Id.BlueFacelet).LayoutParameters   = FaceletParams;
            FindViewById(Resource.Id.RedFacelet).LayoutParameters    = FaceletParams;

            CubeNet.RequestLayout();

            // With the facelet view preference off, the screen starts in the other view without
            // animation. This repeats the open branch of ChangeView_Click by setting positions
            // directly.
            if (!Settings.UserPeferences.FaceletView)
            {
                OnOpenCubeView = true;

                NextButton.Enabled = false;
                NextButton.Alpha = 0.5f;

                PreviousButton.Enabled = false;
                PreviousButton.Alpha = 0.5f;
                
                 ChangeView.SetImageResource(Resource.Drawable.Book);
                // This shifts by half the height, the same as a toggle.
                HolderToAnimate.SetY(HolderToAnimate.GetY() - (HolderToAnimate.Height / 2));
                mScanFaceCup.SetY(mScanFaceCup.Height + mScanFaceCup.GetY());
            }

            // Fades the holder to full opacity over 200 ms once sizes are applied.
            HolderToAnimate.Animate().Alpha(1f).SetDuration(200).Start();
        }

        /// <summary>
        /// Turns a palette color into its state letter. Green, orange, blue and yellow are matched
        /// by the ARGB values the palette methods build. Red and white are matched against the
        /// named constants, which RedSelected and WhiteSelected assign. System.Drawing.Color
        /// equality also compares whether a color is a named one, so the two forms are not
        /// interchangeable.
        /// </summary>
        private char ColorToChar(Color color)
        {
            if (color == Color.FromArgb(0, 170, 0))   return 'g';
            if (color == Color.FromArgb(255, 102, 0)) return 'o';
            if (color == Color.FromArgb(0, 97, 255))  return 'b';
            if (color == Color.Red)                   return 'r';
            if (color == Color.FromArgb(238, 221, 0)) return 'y';
            if (color == Color.White)                 return 'w';

            // Any other color gives 'x'. Only the six palette colors reach here from the sticker
            // handlers, because Silver is refused first.
            return 'x';       
        }

        /// <summary>
        /// Maps a palette color to the user's scheme color by index: green 0, orange 1, blue 2, red
        /// 3, yellow 4, white 5. CharToColor and GetReferences use the same order. A color that
        /// matches none gives white.
        /// </summary>
        private ColorStateList MappedColorToStateList(Color color)
        {
            var mappedColor = Android.Graphics.Color.White;

            if (color == Color.FromArgb(0, 170, 0))          mappedColor = Android.Graphics.Color.ParseColor(Settings.Properties.SchemeColors[0]);
            else if (color == Color.FromArgb(255, 102, 0))   mappedColor = Android.Graphics.Color.ParseColor(Settings.Properties.SchemeColors[1]);
            else if (color == Color.FromArgb(0, 97, 255))    mappedColor = Android.Graphics.Color.ParseColor(Settings.Properties.SchemeColors[2]);
            else if (color == Color.Red)                     mappedColor = Android.Graphics.Color.ParseColor(Settings.Properties.SchemeColors[3]);
            else if (color == Color.FromArgb(238, 221, 0))   mappedColor = Android.Graphics.Color.ParseColor(Settings.Properties.SchemeColors[4]);
            else if (color == Color.White)                   mappedColor = Android.Graphics.Color.ParseColor(Settings.Properties.SchemeColors[5]);

            // The pressed and default states get the same color, so a sticker does not change tint
            // while held.
            return new ColorStateList(
              new int[][]
              {
                    new int[] { Android.Resource.Attribute.StatePressed },
                    new int[] { }
              },
              new int[]
              {
                (int)mappedColor,
                (int)mappedColor
              });
        }

        /// <summary>
        /// Adds the solve button the first time all 54 slots hold g, o, b, r, y or w; any 's' or
        /// 'x' left keeps it hidden.
        /// </summary>
        private void ShowButtonIfFilled()
        {
            if (new String(CubeState).All(c => "gobryw".Contains(c)))
            {
                if (!Filled)
                {
                    // The label follows the flow: use-this for the From/To pattern flows,
                    // save-this for a new pattern, otherwise solve with an exclamation mark.
                    SolveButton = new TextView(this)
                    {
                        Text = ToPattern || FromPattern ? Resources.GetString(Resource.String.usethis) : NewPattern ? Resources.GetString(Resource.String.savethis) : Resources.GetString(Resource.String.solve) + "!",
                        LayoutParameters = new LinearLayout.LayoutParams(NextButton.LayoutParameters)
                    };

                    ((LinearLayout.LayoutParams)SolveButton.LayoutParameters).Weight = 2;
                    // Width 0 with weight 2 lets the parent linear layout share its width by
                    // weight.
                    SolveButton.LayoutParameters.Width = 0;
                    SolveButton.Clickable = true;
                    SolveButton.SetTypeface(Typeface.CreateFromAsset(Assets, "fonts/Sansation-Bold.ttf"), TypefaceStyle.Bold);
                    SolveButton.SetTextSize(Android.Util.ComplexUnitType.Sp, 20);
                    SolveButton.SetTextColor(Android.Graphics.Color.White);
                    SolveButton.Gravity = GravityFlags.Center;

                    // ListenSolve handles the press, the cancel when the finger drags out, and the
                    // release.
                    SolveButton.SetOnTouchListener(new ListenSolve(this));

                    // Next and Previous lose their labels once the solve button is inserted.
                    NextButtonTV.Text = "";
                    PreviousButtonTV.Text = "";

                    // Set before the view is added, so later filled checks skip this block. The
                    // button goes in at child index 1 of the button holder.
                    Filled = true;
                    ((LinearLayout)FindViewById(Resource.Id.ButtonHolder)).AddView(SolveButton, 1);
                }
            }
        }

        /// <summary>
        /// Touch listener for the solve button: it grows on press, cancels if the finger leaves the
        /// button's bounds, and calls SolveButton_Click on a release that was not cancelled. The
        /// context must be the ManualInput instance, because it is cast back to reach SolveButton.
        /// </summary>
        class ListenSolve : Java.Lang.Object, View.IOnTouchListener
        {
            private readonly Context mContext;
            /// <summary>
            /// Static bounds from the last Down, in the parent's coordinates; Move tests against
            /// them.
            /// </summary>
            private static Rect rect;

            public ListenSolve(Context C) => mContext = C;

            public bool OnTouch(View v, MotionEvent e)
            {
                switch (e.Action)
                {
                    // Records the button's bounds at press time, in its parent's coordinates.
                    case (MotionEventActions.Down):
                            {
                            ((ManualInput)mContext).SolveButton.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(mContext, Resource.Animation.buttonEnlarge));

                            rect = new Rect(v.Left, v.Top, v.Right, v.Bottom);
                            // Returning true claims the gesture, so Move and Up come to this
                            // listener.
                            return true;
                        }
                    case (MotionEventActions.Up):
                        {
                            // SolveCancelled is set once the finger leaves the bounds. Such a release
                            // cancels the action and resets the flag for the next touch.
                            if (!SolveCancelled)
                            {
                                ((ManualInput)mContext).SolveButton.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(mContext, Resource.Animation.normalize));
                                ((ManualInput)mContext).SolveButton_Click();
                            }
                            else SolveCancelled = false;

                            break;
                        }
                    case (MotionEventActions.Move):
                        {
                            // GetX and GetY are relative to the view, so adding Left and Top puts
                            // the point in rect's coordinates. Example: a button with Left 100 and
                            // Right 300 touched at local x 250 gives 350, which is outside, so the
                            // press is cancelled.
                            if (!SolveCancelled && !rect.Contains(v.Left + (int)e.GetX(), v.Top + (int)e.GetY()))
                            {
                                ((ManualInput)mContext).SolveButton.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(mContext, Resource.Animation.normalize));
                                // Set once per gesture; the !SolveCancelled test keeps the shrink
                                // animation from restarting on every later Move.
                                SolveCancelled = true;
                            }

                            break;
                        }
                }
                // Every event is consumed, whether or not a case above handles it.
                return true;
            }
        }

        /// <summary>
        /// Checks the entered state, solves it off the UI thread and routes the result.
        /// </summary>
        private void SolveButton_Click()
        {
            var SansationRegular = Typeface.CreateFromAsset(Assets, "fonts/Sansation-Regular.ttf");

            // The From/To pattern flows accept any state the solver handles, a solved one
            // included.
            bool patterning = FromPattern || ToPattern;

            // Only the plain solve flow refuses a solved cube; the pattern and new-pattern flows
            // go on to the solver.
            if (CubeState.SequenceEqual(Constants.SolvedCube) && !patterning && !NewPattern)
            {
                // DialogOpen stops a second dialog stacking on top while one is open.
                if (DialogOpen)
                    return;
                DialogOpen = true;

                var DialogView = LayoutInflater.Inflate(Resource.Layout.OhShitPopUp, null);

                AlertDialog.Builder DialogBuilder = new AlertDialog.Builder(this);
                DialogBuilder.SetCancelable(false);
                DialogBuilder.SetView(DialogView);
                var ResultDialog = DialogBuilder.Create();
                ResultDialog.Window.SetBackgroundDrawable(new ColorDrawable(Android.Graphics.Color.Transparent));

                //init
                var Header = DialogView.FindViewById<TextView>(Resource.Id.OhShitHeader);
                Header.SetTextSize(Android.Util.ComplexUnitType.Sp, 20);
                Header.SetTypeface(SansationRegular, TypefaceStyle.Bold);

                var Message = DialogView.FindViewById<TextView>(Resource.Id.OhShitInstructions);
                Message.SetTextSize(Android.Util.ComplexUnitType.Sp, 14);
                Message.SetTypeface(SansationRegular, TypefaceStyle.Bold);

                var DoneButton = DialogView.FindViewById<TextView>(Resource.Id.btn2);
                DoneButton.SetTextSize(Android.Util.ComplexUnitType.Sp, 13);
                DoneButton.SetTypeface(SansationRegular, TypefaceStyle.Bold);

                // Closing this dialog finishes the screen and starts a new ManualInput with no
                // extras, so the state goes back to the constructor's blank one.
                DoneButton.Click += (a, s) => {
                    DialogOpen = false;
                    if (!IsFinishing)
                        ResultDialog.Dismiss();
                    Finish();
                    StartActivity(typeof(ManualInput));
                };
                if (!IsFinishing)
                    ResultDialog.Show();
            }
            else
            {
                // Spinner shown while the solve runs; it cannot be cancelled.
                var ProgressDial = new ProgressDialog(new ContextThemeWrapper(this, Resource.Style.AlertBoxTheme));
                ProgressDial.SetMessage(Resources.GetString(Resource.String.solving));
                ProgressDial.SetProgressStyle(ProgressDialogStyle.Spinner);
                ProgressDial.Indeterminate = true;
                ProgressDial.SetCancelable(false);

                if (!IsFinishing)
                    ProgressDial.Show();

                // The solver gets the 54-letter string. The task captures Solver and may replace
                // it with a second one.
                FridrichSolver Solver = new FridrichSolver(new string(CubeState));

                Task.Factory.StartNew(() =>
                {
                    // Runs on a pool thread.
                    Solver.Solve();

                    // On failure the state goes to CorrectRotation. A non-null result is solved
                    // again and replaces CubeState, so the screens started below get the corrected
                    // state. A null result leaves the failed solver in place.
                    if (!Solver.IsSolved)
                    {
                        // The message is changed through the UI thread, because this code runs on
                        // a worker.
                        RunOnUiThread(() => ProgressDial.SetMessage(Resources.GetString(Resource.String.correction)));

                        string Farther = CorrectRotation(new string(CubeState));
                        if (Farther != null)
                        {
                            Solver = new FridrichSolver(Farther);
                            Solver.Solve();  CubeState = Farther.ToCharArray();
                        }
                    }

                }).ContinueWith(a =>
               {
                   // Runs after the solve task ends, on a pool thread; the rest moves to the UI
                   // thread.
                   if (!IsFinishing)
                       ProgressDial.Dismiss();

                   RunOnUiThread(() =>
                   {
                       if (Solver.IsSolved)
                       {
                           // Vibrates for 100 ms on success; any failure to get the service is
                           // ignored.
                           try { ((Vibrator)GetSystemService("vibrator")).Vibrate(100); } catch { }

                           if (patterning)
                           {
                               // From flow: the entered state becomes FromState and the incoming
                               // ToState is kept. The To flow below does the reverse.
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
                           else if(NewPattern)
                           {
                               // New pattern: a state that is already a predefined or saved custom
                               // pattern is refused with a dialog naming the match. These returns
                               // skip Finish, so the user stays to edit.
                               string current = new string(CubeState);

                               // The key of each predefined state also indexes
                               // PreDefinedPatternStateIndices, which gives the display name.
                               foreach(var pattern in PreDefinedPatternStates)
                               {
                                   if(pattern.Value == current)
                                   {
                                       CubeXUtilities.ShowAlreadySavedDailog(this, SansationRegular, CubeXUtilities.GetPatternName(PreDefinedPatternStateIndices[pattern.Key]));
                                       return;
                                   }
                               }
                               // PatternCodes and PatternNames are parallel lists: entry i in one
                               // belongs with entry i in the other.
                               for(int i = 0; i < Settings.Properties.PatternCodes.Count; ++i)
                               {
                                   if(Settings.Properties.PatternCodes[i] == current)
                                   {
                                       CubeXUtilities.ShowAlreadySavedDailog(this, SansationRegular, Settings.Properties.PatternNames[i]);
                                       return;
                                   }
                               }

                               // Both lists get an entry here, so their lengths stay equal;
                               // PatternCount goes up with them.
                               Settings.Properties.PatternNames.Add(Intent.GetStringExtra("PatternName"));
                               Settings.Properties.PatternCodes.Add(new string(CubeState));
                               ++Settings.Properties.PatternCount;

                               // A failed save is ignored; the pattern is still in memory for this
                               // session.
                               try { Settings.Save(); } catch { }

                               try
                               {
                                   // Updates the count label on the settings screen if it can be
                                   // reached; any exception is ignored.
                                   SettingsActivity.PatternCountLabel.Text = Settings.Properties.PatternCount.ToString() + " " + GetString(Resource.String.Custom_Pattern_Count_Text);
                               }
                               catch { }

                               //Redirect
                               StartActivity(new Intent(this, typeof(PreDefinedPatterns)).PutExtra("ToState", Intent.GetStringExtra("ToState")).PutExtra("FromState", Intent.GetStringExtra("FromState")).PutExtra("To", true).PutExtra("GotoCust", true).PutExtra("FromSettings", Intent.GetBooleanExtra("FromSettings", false)));
                           }
                           else
                           {
                               // UseKociemba picks the screen. KociembaSolver gets the solution as
                               // one string; SolveUI gets it split on spaces plus the move count
                               // from Solver.Length.
                               if (Settings.UserPeferences.UseKociemba)
                               {
                                   StartActivity(new Intent(this, typeof(KociembaSolver)).PutExtra("SOL", Solver.Solution).PutExtra("STAT", new string(CubeState))); 
                               }
                               else
                               {
                                   StartActivity(new Intent(this, typeof(SolveUI)).PutExtra("SOL", Solver.Solution.Split(' ')).PutExtra("LEN", Solver.Length).PutExtra("STAT", new string(CubeState)));
                               }
                           }

                           // Every success route ends here except the duplicate-pattern returns
                           // above.
                           Finish();
                       }
                       else
                       {
                           // Shares DialogOpen with the solved-cube dialog, so only one of them
                           // can be open.
                           if (DialogOpen)
                               return;
                           DialogOpen = true;

                           // Grows with each failure. The first failure shows the plain message,
                           // the second and third add the canScan hint, and the fourth and later
                           // add a different extra line.
                           ++fcount;
                           var DialogView = LayoutInflater.Inflate(Resource.Layout.ErrorPopUp, null);

                           AlertDialog.Builder DialogBuilder = new AlertDialog.Builder(this);
                           DialogBuilder.SetCancelable(false);
                           DialogBuilder.SetView(DialogView);
                           var ResultDialog = DialogBuilder.Create();
                           ResultDialog.Window.SetBackgroundDrawable(new ColorDrawable(Android.Graphics.Color.Transparent));

                           //init
                           var Header = DialogView.FindViewById<TextView>(Resource.Id.ErrHeader);
                           Header.SetTextSize(Android.Util.ComplexUnitType.Sp, 20);
                           Header.SetTypeface(SansationRegular, TypefaceStyle.Bold);

                           var Message = DialogView.FindViewById<TextView>(Resource.Id.ErrMsg);
                           Message.SetTextSize(Android.Util.ComplexUnitType.Sp, 14);
                           Message.SetTypeface(SansationRegular, TypefaceStyle.Bold);

                           if (fcount > 1 && fcount < 4)
                           {
                               Message.Text += System.Environment.NewLine + System.Environment.NewLine + Resources.GetString(Resource.String.canScan);
                           }
                           if(fcount > 3)
                           {
                               Message.Text += System.Environment.NewLine + System.Environment.NewLine + Resources.GetString(Resource.String.youreStupid);
                           }

                           var DoneButton = DialogView.FindViewById<TextView>(Resource.Id.btn2);
                           DoneButton.SetTextSize(Android.Util.ComplexUnitType.Sp, 14);
                           DoneButton.SetTypeface(SansationRegular, TypefaceStyle.Bold);

                           // Closing only clears the flag and dismisses; the state stays so the
                           // user can correct it and tap solve again.
                           DoneButton.Click += (s,z) => { DialogOpen = false; if (!IsFinishing)
                                   ResultDialog.Dismiss(); };

                           if (!IsFinishing)
                            ResultDialog.Show();
                       }
                   });
               });
            }
        }

        //54
        [Java.Interop.Export("_54OnClick")]
        public void _54OnClick(View v)
        {
            // Taps are refused until a palette color is picked: the constructor sets SelectedColor
            // to Silver, and only the six palette methods change it.
            if (SelectedColor == Color.Silver)
            {
                Toast.MakeText(this, GetString(Resource.String.invalidSelection), ToastLength.Short).Show();
                return;
            }

            OP54.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));
            FA54.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));

            OP54.BackgroundTintList = CurrentColorStateList;
            FA54.BackgroundTintList = CurrentColorStateList;

            OP54.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));
            FA54.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));

            // Sticker 54 is index 53. Since 53 / 9 = 5, it sits in the last nine-slot block
            // (45-53), whose centre at 49 the constructor sets to 'w'; this is position 8 of that
            // block.
            CubeState[53] = ColorToChar(SelectedColor);

            // The letter is written before this call, so the filled check already sees it.
            ShowButtonIfFilled();
        }

        //53
        [Java.Interop.Export("_53OnClick")]
        public void _53OnClick(View v)
        {
            if (SelectedColor == Color.Silver)
            {
                Toast.MakeText(this, GetString(Resource.String.invalidSelection), ToastLength.Short).Show();
                return;
            }

            // Disappear and appear bracket the tint change, and OP53 and FA53 get the same
            // ColorStateList, so both views show the new color.
            OP53.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));
            FA53.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));

            OP53.BackgroundTintList = CurrentColorStateList;
            FA53.BackgroundTintList = CurrentColorStateList;

            OP53.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));
            FA53.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));

            // Index 52: block 5, position 7.
            CubeState[52] = ColorToChar(SelectedColor);

            ShowButtonIfFilled();
        }

        //52
        [Java.Interop.Export("_52OnClick")]
        public void _52OnClick(View v)
        {
            if (SelectedColor == Color.Silver)
            {
                Toast.MakeText(this, GetString(Resource.String.invalidSelection), ToastLength.Short).Show();
                return;
            }

            OP52.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));
            FA52.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));

            // The tint list is replaced, so a sticker tapped twice just takes the newer color.
            OP52.BackgroundTintList = CurrentColorStateList;
            FA52.BackgroundTintList = CurrentColorStateList;

            OP52.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));
            FA52.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));

            // Index 51 = 9 × 5 + 6: block 5, position 6.
            CubeState[51] = ColorToChar(SelectedColor);

            ShowButtonIfFilled();
        }

        //51
        [Java.Interop.Export("_51OnClick")]
        public void _51OnClick(View v)
        {
            if (SelectedColor == Color.Silver)
            {
                // The toast uses the invalidSelection string, and the tap changes nothing.
                Toast.MakeText(this, GetString(Resource.String.invalidSelection), ToastLength.Short).Show();
                return;
            }

            OP51.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));
            FA51.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));

            OP51.BackgroundTintList = CurrentColorStateList;
            FA51.BackgroundTintList = CurrentColorStateList;

            OP51.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));
            FA51.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));

            // Index 50 = 45 + 5, the first slot after block 5's centre at 49.
            CubeState[50] = ColorToChar(SelectedColor);

            ShowButtonIfFilled();
        }

        //49
        [Java.Interop.Export("_49OnClick")]
        public void _49OnClick(View v)
        {
            if (SelectedColor == Color.Silver)
            {
                Toast.MakeText(this, GetString(Resource.String.invalidSelection), ToastLength.Short).Show();
                return;
            }

            OP49.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));
            FA49.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));

            OP49.BackgroundTintList = CurrentColorStateList;
            FA49.BackgroundTintList = CurrentColorStateList;

            OP49.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));
            FA49.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));

            // Index 48 = 45 + 3, the slot just before block 5's centre. No handler here takes
            // index 49, because that is the fixed centre.
            CubeState[48] = ColorToChar(SelectedColor);

            // Re-scans all 54 slots on every tap; the scan is short and has no side effect until
            // the state is full.
            ShowButtonIfFilled();
        }

        //48
        [Java.Interop.Export("_48OnClick")]
        public void _48OnClick(View v)
        {
            if (SelectedColor == Color.Silver)
            {
                Toast.MakeText(this, GetString(Resource.String.invalidSelection), ToastLength.Short).Show();
                return;
            }

            // The animations are loaded with the application context; the view only needs the
            // loaded Animation object.
            OP48.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));
            FA48.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));

            OP48.BackgroundTintList = CurrentColorStateList;
            FA48.BackgroundTintList = CurrentColorStateList;

            OP48.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));
            FA48.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));

            // Index 47: block 5, position 2.
            CubeState[47] = ColorToChar(SelectedColor);

            ShowButtonIfFilled();
        }

        //47
        [Java.Interop.Export("_47OnClick")]
        public void _47OnClick(View v)
        {
            if (SelectedColor == Color.Silver)
            {
                Toast.MakeText(this, GetString(Resource.String.invalidSelection), ToastLength.Short).Show();
                return;
            }

            OP47.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));
            FA47.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));

            OP47.BackgroundTintList = CurrentColorStateList;
            FA47.BackgroundTintList = CurrentColorStateList;

            OP47.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));
            FA47.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));

            // Index 46: block 5, position 1.
            CubeState[46] = ColorToChar(SelectedColor);

            // Once Filled is true this call adds nothing, although the tap still rewrites the slot
            // and SolveButton_Click reads the new value.
            ShowButtonIfFilled();
        }

        //46
        [Java.Interop.Export("_46OnClick")]
        public void _46OnClick(View v)
        {
            // The same Silver guard as every sticker handler; it relies on the constructor having
            // run before any tap.
            if (SelectedColor == Color.Silver)
            {
                Toast.MakeText(this, GetString(Resource.String.invalidSelection), ToastLength.Short).Show();
                return;
            }

            OP46.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));
            FA46.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));

            OP46.BackgroundTintList = CurrentColorStateList;
            FA46.BackgroundTintList = CurrentColorStateList;

            OP46.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));
            FA46.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));

            // Index 45 = 5 × 9 opens block 5 at position 0.
            CubeState[45] = ColorToChar(SelectedColor);

            ShowButtonIfFilled();
        }

        //45
        [Java.Interop.Export("_45OnClick")]
        public void _45OnClick(View v)
        {
            if (SelectedColor == Color.Silver)
            {
                Toast.MakeText(this, GetString(Resource.String.invalidSelection), ToastLength.Short).Show();
                return;
            }

            OP45.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));
            FA45.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));

            // A later palette pick builds a new ColorStateList, so stickers painted earlier keep
            // this one and are not recolored.
            OP45.BackgroundTintList = CurrentColorStateList;
            FA45.BackgroundTintList = CurrentColorStateList;

            OP45.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));
            FA45.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));

            // Index 44 closes block 4 (36-44), whose centre at 40 the constructor sets to 'y';
            // position 8.
            CubeState[44] = ColorToChar(SelectedColor);

            ShowButtonIfFilled();
        }

        //44
        [Java.Interop.Export("_44OnClick")]
        public void _44OnClick(View v)
        {
            if (SelectedColor == Color.Silver)
            {
                Toast.MakeText(this, GetString(Resource.String.invalidSelection), ToastLength.Short).Show();
                return;
            }

            OP44.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));
            FA44.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));

            // With a custom scheme this tint is the scheme color, but the letter written below
            // comes from SelectedColor, so the state letters do not depend on the scheme.
            OP44.BackgroundTintList = CurrentColorStateList;
            FA44.BackgroundTintList = CurrentColorStateList;

            OP44.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));
            FA44.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));

            // Index 43 = 36 + 7: block 4, position 7.
            CubeState[43] = ColorToChar(SelectedColor);

            ShowButtonIfFilled();
        }

        //43
        [Java.Interop.Export("_43OnClick")]
        public void _43OnClick(View v)
        {
            // Checked first, so nothing is animated or written for a refused tap.
            if (SelectedColor == Color.Silver)
            {
                Toast.MakeText(this, GetString(Resource.String.invalidSelection), ToastLength.Short).Show();
                return;
            }

            OP43.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));
            FA43.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));

            OP43.BackgroundTintList = CurrentColorStateList;
            FA43.BackgroundTintList = CurrentColorStateList;

            OP43.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));
            FA43.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));

            // Index 42: block 4, position 6.
            CubeState[42] = ColorToChar(SelectedColor);

            ShowButtonIfFilled();
        }

        //42
        [Java.Interop.Export("_42OnClick")]
        public void _42OnClick(View v)
        {
            if (SelectedColor == Color.Silver)
            {
                Toast.MakeText(this, GetString(Resource.String.invalidSelection), ToastLength.Short).Show();
                return;
            }

            OP42.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));
            FA42.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));

            OP42.BackgroundTintList = CurrentColorStateList;
            FA42.BackgroundTintList = CurrentColorStateList;

            OP42.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));
            FA42.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));

            // Index 41 = 36 + 5, just past block 4's centre at 40, which no handler here writes.
            CubeState[41] = ColorToChar(SelectedColor);

            ShowButtonIfFilled();
        }

        //40
        [Java.Interop.Export("_40OnClick")]
        public void _40OnClick(View v)
        {
            if (SelectedColor == Color.Silver)
            {
                Toast.MakeText(this, GetString(Resource.String.invalidSelection), ToastLength.Short).Show();
                return;
            }

            OP40.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));
            FA40.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));

            // Both views are tinted whichever one is on screen, so switching with ChangeView shows
            // the same colors.
            OP40.BackgroundTintList = CurrentColorStateList;
            FA40.BackgroundTintList = CurrentColorStateList;

            OP40.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));
            FA40.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));

            // Index 39 = 36 + 3: block 4, position 3, just before the centre.
            CubeState[39] = ColorToChar(SelectedColor);

            ShowButtonIfFilled();
        }

        //39
        [Java.Interop.Export("_39OnClick")]
        public void _39OnClick(View v)
        {
            if (SelectedColor == Color.Silver)
            {
                Toast.MakeText(this, GetString(Resource.String.invalidSelection), ToastLength.Short).Show();
                return;
            }

            OP39.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));
            FA39.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));

            OP39.BackgroundTintList = CurrentColorStateList;
            FA39.BackgroundTintList = CurrentColorStateList;

            OP39.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));
            FA39.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));

            // Index 38: block 4, position 2.
            CubeState[38] = ColorToChar(SelectedColor);

            ShowButtonIfFilled();
        }

        //38
        [Java.Interop.Export("_38OnClick")]
        public void _38OnClick(View v)
        {
            if (SelectedColor == Color.Silver)
            {
                Toast.MakeText(this, GetString(Resource.String.invalidSelection), ToastLength.Short).Show();
                return;
            }

            // The press ripple on this sticker uses the color SetRipple set at the last palette
            // pick.
            OP38.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));
            FA38.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));

            OP38.BackgroundTintList = CurrentColorStateList;
            FA38.BackgroundTintList = CurrentColorStateList;

            OP38.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));
            FA38.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));

            // Index 37: block 4, position 1.
            CubeState[37] = ColorToChar(SelectedColor);

            ShowButtonIfFilled();
        }

        //37
        [Java.Interop.Export("_37OnClick")]
        public void _37OnClick(View v)
        {
            if (SelectedColor == Color.Silver)
            {
                Toast.MakeText(this, GetString(Resource.String.invalidSelection), ToastLength.Short).Show();
                return;
            }

            OP37.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));
            FA37.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));

            OP37.BackgroundTintList = CurrentColorStateList;
            FA37.BackgroundTintList = CurrentColorStateList;

            OP37.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));
            FA37.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));

            // Index 36 = 4 × 9 opens block 4 at position 0.
            CubeState[36] = ColorToChar(SelectedColor);

            ShowButtonIfFilled();
        }

        //36
        [Java.Interop.Export("_36OnClick")]
        public void _36OnClick(View v)
        {
            // Until a pick, SelectedColor equals Silver, and the handler returns here with only a
            // short toast.
            if (SelectedColor == Color.Silver)
            {
                Toast.MakeText(this, GetString(Resource.String.invalidSelection), ToastLength.Short).Show();
                return;
            }

            OP36.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));
            FA36.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));

            OP36.BackgroundTintList = CurrentColorStateList;
            FA36.BackgroundTintList = CurrentColorStateList;

            OP36.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));
            FA36.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));

            // Index 35 closes block 3 (27-35), whose centre at 31 the constructor sets to 'r'.
            CubeState[35] = ColorToChar(SelectedColor);

            ShowButtonIfFilled();
        }

        //35
        [Java.Interop.Export("_35OnClick")]
        public void _35OnClick(View v)
        {
            if (SelectedColor == Color.Silver)
            {
                Toast.MakeText(this, GetString(Resource.String.invalidSelection), ToastLength.Short).Show();
                return;
            }

            OP35.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));
            FA35.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));

            OP35.BackgroundTintList = CurrentColorStateList;
            FA35.BackgroundTintList = CurrentColorStateList;

            OP35.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));
            FA35.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));

            // Index 34 = 27 + 7: block 3, position 7.
            CubeState[34] = ColorToChar(SelectedColor);

            ShowButtonIfFilled();
        }

        //34
        [Java.Interop.Export("_34OnClick")]
        public void _34OnClick(View v)
        {
            if (SelectedColor == Color.Silver)
            {
                Toast.MakeText(this, GetString(Resource.String.invalidSelection), ToastLength.Short).Show();
                return;
            }

            OP34.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));
            FA34.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));

            // Tapping again with the same color replays the animation and leaves the state
            // unchanged.
            OP34.BackgroundTintList = CurrentColorStateList;
            FA34.BackgroundTintList = CurrentColorStateList;

            OP34.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));
            FA34.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));

            // Index 33: block 3, position 6.
            CubeState[33] = ColorToChar(SelectedColor);

            ShowButtonIfFilled();
        }

        //33
        [Java.Interop.Export("_33OnClick")]
        public void _33OnClick(View v)
        {
            if (SelectedColor == Color.Silver)
            {
                Toast.MakeText(this, GetString(Resource.String.invalidSelection), ToastLength.Short).Show();
                return;
            }

            OP33.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));
            FA33.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));

            OP33.BackgroundTintList = CurrentColorStateList;
            FA33.BackgroundTintList = CurrentColorStateList;

            OP33.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));
            FA33.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));

            // Index 32 = 27 + 5, just past block 3's centre at 31.
            CubeState[32] = ColorToChar(SelectedColor);

            ShowButtonIfFilled();
        }

        //31
        [Java.Interop.Export("_31OnClick")]
        public void _31OnClick(View v)
        {
            if (SelectedColor == Color.Silver)
            {
                Toast.MakeText(this, GetString(Resource.String.invalidSelection), ToastLength.Short).Show();
                return;
            }

            OP31.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));
            FA31.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));

            // This overwrites whatever a preset from the intent put in this slot.
            OP31.BackgroundTintList = CurrentColorStateList;
            FA31.BackgroundTintList = CurrentColorStateList;

            OP31.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));
            FA31.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));

            // Index 30 = 27 + 3, just before block 3's centre.
            CubeState[30] = ColorToChar(SelectedColor);

            ShowButtonIfFilled();
        }

        //30
        [Java.Interop.Export("_30OnClick")]
        public void _30OnClick(View v)
        {
            if (SelectedColor == Color.Silver)
            {
                Toast.MakeText(this, GetString(Resource.String.invalidSelection), ToastLength.Short).Show();
                return;
            }

            OP30.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));
            FA30.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));

            OP30.BackgroundTintList = CurrentColorStateList;
            FA30.BackgroundTintList = CurrentColorStateList;

            OP30.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));
            FA30.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));

            // Index 29: block 3, position 2.
            CubeState[29] = ColorToChar(SelectedColor);

            ShowButtonIfFilled();
        }

        //29
        [Java.Interop.Export("_29OnClick")]
        public void _29OnClick(View v)
        {
            // Every handler repeats this guard, because any sticker can be the first tap.
            if (SelectedColor == Color.Silver)
            {
                Toast.MakeText(this, GetString(Resource.String.invalidSelection), ToastLength.Short).Show();
                return;
            }

            OP29.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));
            FA29.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));

            OP29.BackgroundTintList = CurrentColorStateList;
            FA29.BackgroundTintList = CurrentColorStateList;

            OP29.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));
            FA29.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));

            // Index 28: block 3, position 1.
            CubeState[28] = ColorToChar(SelectedColor);

            ShowButtonIfFilled();
        }

        //28
        [Java.Interop.Export("_28OnClick")]
        public void _28OnClick(View v)
        {
            if (SelectedColor == Color.Silver)
            {
                Toast.MakeText(this, GetString(Resource.String.invalidSelection), ToastLength.Short).Show();
                return;
            }

            OP28.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));
            FA28.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));

            OP28.BackgroundTintList = CurrentColorStateList;
            FA28.BackgroundTintList = CurrentColorStateList;

            OP28.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));
            FA28.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));

            // Index 27 = 3 × 9 opens block 3.
            CubeState[27] = ColorToChar(SelectedColor);

            ShowButtonIfFilled();
        }

        //27
        [Java.Interop.Export("_27OnClick")]
        public void _27OnClick(View v)
        {
            if (SelectedColor == Color.Silver)
            {
                Toast.MakeText(this, GetString(Resource.String.invalidSelection), ToastLength.Short).Show();
                return;
            }

            OP27.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));
            FA27.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));

            // The tint goes on the background, whose drawable SetRipple treats as a
            // RippleDrawable.
            OP27.BackgroundTintList = CurrentColorStateList;
            FA27.BackgroundTintList = CurrentColorStateList;

            OP27.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));
            FA27.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));

            // Index 26 closes block 2 (18-26), whose centre at 22 the constructor sets to 'b'.
            CubeState[26] = ColorToChar(SelectedColor);

            ShowButtonIfFilled();
        }

        //26
        [Java.Interop.Export("_26OnClick")]
        public void _26OnClick(View v)
        {
            if (SelectedColor == Color.Silver)
            {
                Toast.MakeText(this, GetString(Resource.String.invalidSelection), ToastLength.Short).Show();
                return;
            }

            OP26.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));
            FA26.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));

            OP26.BackgroundTintList = CurrentColorStateList;
            FA26.BackgroundTintList = CurrentColorStateList;

            OP26.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));
            FA26.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));

            // Index 25 = 18 + 7: block 2, position 7.
            CubeState[25] = ColorToChar(SelectedColor);

            ShowButtonIfFilled();
        }

        //25
        [Java.Interop.Export("_25OnClick")]
        public void _25OnClick(View v)
        {
            if (SelectedColor == Color.Silver)
            {
                Toast.MakeText(this, GetString(Resource.String.invalidSelection), ToastLength.Short).Show();
                return;
            }

            OP25.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));
            FA25.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));

            OP25.BackgroundTintList = CurrentColorStateList;
            FA25.BackgroundTintList = CurrentColorStateList;

            OP25.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));
            FA25.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));

            // Index 24 = 18 + 6: block 2, position 6.
            CubeState[24] = ColorToChar(SelectedColor);

            ShowButtonIfFilled();
        }

        //24
        [Java.Interop.Export("_24OnClick")]
        public void _24OnClick(View v)
        {
            if (SelectedColor == Color.Silver)
            {
                Toast.MakeText(this, GetString(Resource.String.invalidSelection), ToastLength.Short).Show();
                return;
            }

            // Both animations load the same resources for every sticker, so all taps look alike.
            OP24.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));
            FA24.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));

            OP24.BackgroundTintList = CurrentColorStateList;
            FA24.BackgroundTintList = CurrentColorStateList;

            OP24.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));
            FA24.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));

            // Index 23 = 18 + 5, the slot after block 2's centre at 22.
            CubeState[23] = ColorToChar(SelectedColor);

            ShowButtonIfFilled();
        }

        //22
        [Java.Interop.Export("_22OnClick")]
        public void _22OnClick(View v)
        {
            if (SelectedColor == Color.Silver)
            {
                Toast.MakeText(this, GetString(Resource.String.invalidSelection), ToastLength.Short).Show();
                return;
            }

            OP22.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));
            FA22.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));

            OP22.BackgroundTintList = CurrentColorStateList;
            FA22.BackgroundTintList = CurrentColorStateList;

            OP22.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));
            FA22.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));

            // Index 21 = 18 + 3, the slot before block 2's centre.
            CubeState[21] = ColorToChar(SelectedColor);

            ShowButtonIfFilled();
        }

        //21
        [Java.Interop.Export("_21OnClick")]
        public void _21OnClick(View v)
        {
            if (SelectedColor == Color.Silver)
            {
                Toast.MakeText(this, GetString(Resource.String.invalidSelection), ToastLength.Short).Show();
                return;
            }

            OP21.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));
            FA21.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));

            OP21.BackgroundTintList = CurrentColorStateList;
            FA21.BackgroundTintList = CurrentColorStateList;

            OP21.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));
            FA21.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));

            // Index 20: block 2, position 2.
            CubeState[20] = ColorToChar(SelectedColor);

            // When this tap replaces the last 's', the call adds the solve button.
            ShowButtonIfFilled();
        }

        //20
        [Java.Interop.Export("_20OnClick")]
        public void _20OnClick(View v)
        {
            if (SelectedColor == Color.Silver)
            {
                Toast.MakeText(this, GetString(Resource.String.invalidSelection), ToastLength.Short).Show();
                return;
            }

            OP20.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));
            FA20.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));

            OP20.BackgroundTintList = CurrentColorStateList;
            FA20.BackgroundTintList = CurrentColorStateList;

            OP20.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));
            FA20.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));

            // Index 19: block 2, position 1.
            CubeState[19] = ColorToChar(SelectedColor);

            ShowButtonIfFilled();
        }

        //19
        [Java.Interop.Export("_19OnClick")]
        public void _19OnClick(View v)
        {
            if (SelectedColor == Color.Silver)
            {
                Toast.MakeText(this, GetString(Resource.String.invalidSelection), ToastLength.Short).Show();
                return;
            }

            OP19.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));
            FA19.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));

            OP19.BackgroundTintList = CurrentColorStateList;
            FA19.BackgroundTintList = CurrentColorStateList;

            OP19.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));
            FA19.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));

            // Index 18 = 2 × 9 opens block 2. OP19 is also the view OnCreate posts the sizing
            // callback on.
            CubeState[18] = ColorToChar(SelectedColor);

            ShowButtonIfFilled();
        }

        //18
        [Java.Interop.Export("_18OnClick")]
        public void _18OnClick(View v)
        {
            if (SelectedColor == Color.Silver)
            {
                Toast.MakeText(this, GetString(Resource.String.invalidSelection), ToastLength.Short).Show();
                return;
            }

            OP18.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));
            FA18.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));

            OP18.BackgroundTintList = CurrentColorStateList;
            FA18.BackgroundTintList = CurrentColorStateList;

            OP18.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));
            FA18.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));

            // Index 17 closes block 1 (9-17), whose centre at 13 the constructor sets to 'o'.
            CubeState[17] = ColorToChar(SelectedColor);

            ShowButtonIfFilled();
        }

        //17
        [Java.Interop.Export("_17OnClick")]
        public void _17OnClick(View v)
        {
            // A refused tap keeps Filled and the solve button unchanged.
            if (SelectedColor == Color.Silver)
            {
                Toast.MakeText(this, GetString(Resource.String.invalidSelection), ToastLength.Short).Show();
                return;
            }

            OP17.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));
            FA17.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));

            OP17.BackgroundTintList = CurrentColorStateList;
            FA17.BackgroundTintList = CurrentColorStateList;

            OP17.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));
            FA17.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));

            // Index 16 = 9 + 7: block 1, position 7.
            CubeState[16] = ColorToChar(SelectedColor);

            ShowButtonIfFilled();
        }

        //16
        [Java.Interop.Export("_16OnClick")]
        public void _16OnClick(View v)
        {
            if (SelectedColor == Color.Silver)
            {
                Toast.MakeText(this, GetString(Resource.String.invalidSelection), ToastLength.Short).Show();
                return;
            }

            OP16.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));
            FA16.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));

            OP16.BackgroundTintList = CurrentColorStateList;
            FA16.BackgroundTintList = CurrentColorStateList;

            OP16.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));
            FA16.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));

            // Index 15 = 9 + 6: block 1, position 6.
            CubeState[15] = ColorToChar(SelectedColor);

            ShowButtonIfFilled();
        }

        //15
        [Java.Interop.Export("_15OnClick")]
        public void _15OnClick(View v)
        {
            if (SelectedColor == Color.Silver)
            {
                Toast.MakeText(this, GetString(Resource.String.invalidSelection), ToastLength.Short).Show();
                return;
            }

            OP15.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));
            FA15.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));

            // OP and FA take one shared object, the current palette list.
            OP15.BackgroundTintList = CurrentColorStateList;
            FA15.BackgroundTintList = CurrentColorStateList;

            OP15.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));
            FA15.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));

            // Index 14 = 9 + 5, just after block 1's centre at 13.
            CubeState[14] = ColorToChar(SelectedColor);

            ShowButtonIfFilled();
        }

        //13
        [Java.Interop.Export("_13OnClick")]
        public void _13OnClick(View v)
        {
            if (SelectedColor == Color.Silver)
            {
                Toast.MakeText(this, GetString(Resource.String.invalidSelection), ToastLength.Short).Show();
                return;
            }

            OP13.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));
            FA13.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));

            OP13.BackgroundTintList = CurrentColorStateList;
            FA13.BackgroundTintList = CurrentColorStateList;

            OP13.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));
            FA13.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));

            // Index 12 = 9 + 3, just before block 1's centre.
            CubeState[12] = ColorToChar(SelectedColor);

            ShowButtonIfFilled();
        }

        //12
        [Java.Interop.Export("_12OnClick")]
        public void _12OnClick(View v)
        {
            if (SelectedColor == Color.Silver)
            {
                Toast.MakeText(this, GetString(Resource.String.invalidSelection), ToastLength.Short).Show();
                return;
            }

            OP12.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));
            FA12.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));

            OP12.BackgroundTintList = CurrentColorStateList;
            FA12.BackgroundTintList = CurrentColorStateList;

            OP12.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));
            FA12.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));

            // Index 11: block 1, position 2.
            CubeState[11] = ColorToChar(SelectedColor);

            ShowButtonIfFilled();
        }

        //11
        [Java.Interop.Export("_11OnClick")]
        public void _11OnClick(View v)
        {
            if (SelectedColor == Color.Silver)
            {
                Toast.MakeText(this, GetString(Resource.String.invalidSelection), ToastLength.Short).Show();
                return;
            }

            OP11.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));
            FA11.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));

            OP11.BackgroundTintList = CurrentColorStateList;
            FA11.BackgroundTintList = CurrentColorStateList;

            OP11.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));
            FA11.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));

            // Index 10: block 1, position 1.
            CubeState[10] = ColorToChar(SelectedColor);

            ShowButtonIfFilled();
        }

        //10
        [Java.Interop.Export("_10OnClick")]
        public void _10OnClick(View v)
        {
            if (SelectedColor == Color.Silver)
            {
                Toast.MakeText(this, GetString(Resource.String.invalidSelection), ToastLength.Short).Show();
                return;
            }

            OP10.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));
            FA10.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));

            // Editing works while the solve button is shown; SolveButton_Click reads CubeState at
            // the moment it runs.
            OP10.BackgroundTintList = CurrentColorStateList;
            FA10.BackgroundTintList = CurrentColorStateList;

            OP10.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));
            FA10.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));

            // Index 9 = 1 × 9 opens block 1.
            CubeState[9] = ColorToChar(SelectedColor);

            ShowButtonIfFilled();
        }

        //9
        [Java.Interop.Export("_9OnClick")]
        public void _9OnClick(View v)
        {
            if (SelectedColor == Color.Silver)
            {
                Toast.MakeText(this, GetString(Resource.String.invalidSelection), ToastLength.Short).Show();
                return;
            }

            OP9.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));
            FA9.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));

            OP9.BackgroundTintList = CurrentColorStateList;
            FA9.BackgroundTintList = CurrentColorStateList;

            OP9.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));
            FA9.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));

            // Index 8 closes block 0 (0-8), whose centre at 4 the constructor sets to 'g'.
            CubeState[8] = ColorToChar(SelectedColor);

            ShowButtonIfFilled();
        }

        //8
        [Java.Interop.Export("_8OnClick")]
        public void _8OnClick(View v)
        {
            if (SelectedColor == Color.Silver)
            {
                Toast.MakeText(this, GetString(Resource.String.invalidSelection), ToastLength.Short).Show();
                return;
            }

            OP8.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));
            FA8.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));

            OP8.BackgroundTintList = CurrentColorStateList;
            FA8.BackgroundTintList = CurrentColorStateList;

            OP8.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));
            FA8.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));

            // Index 7: block 0, position 7.
            CubeState[7] = ColorToChar(SelectedColor);

            ShowButtonIfFilled();
        }

        //7
        [Java.Interop.Export("_7OnClick")]
        public void _7OnClick(View v)
        {
            if (SelectedColor == Color.Silver)
            {
                Toast.MakeText(this, GetString(Resource.String.invalidSelection), ToastLength.Short).Show();
                return;
            }

            OP7.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));
            FA7.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));

            OP7.BackgroundTintList = CurrentColorStateList;
            FA7.BackgroundTintList = CurrentColorStateList;

            OP7.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));
            FA7.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));

            // Index 6: block 0, position 6.
            CubeState[6] = ColorToChar(SelectedColor);

            ShowButtonIfFilled();
        }

        //6
        [Java.Interop.Export("_6OnClick")]
        public void _6OnClick(View v)
        {
            if (SelectedColor == Color.Silver)
            {
                Toast.MakeText(this, GetString(Resource.String.invalidSelection), ToastLength.Short).Show();
                return;
            }

            OP6.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));
            FA6.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));

            OP6.BackgroundTintList = CurrentColorStateList;
            FA6.BackgroundTintList = CurrentColorStateList;

            OP6.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));
            FA6.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));

            // Index 5, just after block 0's centre at 4.
            CubeState[5] = ColorToChar(SelectedColor);

            ShowButtonIfFilled();
        }

        //4
        [Java.Interop.Export("_4OnClick")]
        public void _4OnClick(View v)
        {
            if (SelectedColor == Color.Silver)
            {
                Toast.MakeText(this, GetString(Resource.String.invalidSelection), ToastLength.Short).Show();
                return;
            }

            OP4.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));
            FA4.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));

            OP4.BackgroundTintList = CurrentColorStateList;
            FA4.BackgroundTintList = CurrentColorStateList;

            OP4.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));
            FA4.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));

            // Index 3, just before block 0's centre.
            CubeState[3] = ColorToChar(SelectedColor);

            ShowButtonIfFilled();
        }

        //3
        [Java.Interop.Export("_3OnClick")]
        public void _3OnClick(View v)
        {
            if (SelectedColor == Color.Silver)
            {
                Toast.MakeText(this, GetString(Resource.String.invalidSelection), ToastLength.Short).Show();
                return;
            }

            OP3.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));
            FA3.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));

            OP3.BackgroundTintList = CurrentColorStateList;
            FA3.BackgroundTintList = CurrentColorStateList;

            OP3.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));
            FA3.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));

            // Index 2: block 0, position 2.
            CubeState[2] = ColorToChar(SelectedColor);

            ShowButtonIfFilled();
        }

        //2
        [Java.Interop.Export("_2OnClick")]
        public void _2OnClick(View v)
        {
            if (SelectedColor == Color.Silver)
            {
                Toast.MakeText(this, GetString(Resource.String.invalidSelection), ToastLength.Short).Show();
                return;
            }

            OP2.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));
            FA2.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));

            OP2.BackgroundTintList = CurrentColorStateList;
            FA2.BackgroundTintList = CurrentColorStateList;

            OP2.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));
            FA2.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));

            // Index 1: block 0, position 1.
            CubeState[1] = ColorToChar(SelectedColor);

            ShowButtonIfFilled();
        }

        //1
        [Java.Interop.Export("_1OnClick")]
        public void _1OnClick(View v)
        {
            // A Silver check here, as in all 48 handlers, stops 'x' from ever being written.
            if (SelectedColor == Color.Silver)
            {
                Toast.MakeText(this, GetString(Resource.String.invalidSelection), ToastLength.Short).Show();
                return;
            }

            OP1.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));
            FA1.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.disappear));

            OP1.BackgroundTintList = CurrentColorStateList;
            FA1.BackgroundTintList = CurrentColorStateList;

            OP1.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));
            FA1.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.appear));

            // Index 0, the first slot; in every handler here, sticker N writes index N - 1.
            CubeState[0] = ColorToChar(SelectedColor);

            ShowButtonIfFilled();
        }

        //==========================================
        //============== Pallete Logic =============
        //==========================================
        private void WhiteSelected(Object sender, EventArgs e)
        {
            // Slides the highlighter to this button's Left over 250 ms; the sender must be the
            // button, as the palette touch lambdas pass it.
            HighLighter.Animate().X(((Button)sender).Left).SetDuration(250).Start();

            // Ripple color for every sticker: scheme index 5 with a custom scheme, plain white
            // without one.
            SetRipple(Settings.UserPeferences.CustomSchemeEnabled ? Android.Graphics.Color.ParseColor(Settings.Properties.SchemeColors[5]) : Android.Graphics.Color.White);

            // The state letter comes from this value, not from the shown tint, so 'w' is written
            // whatever the scheme shows.
            SelectedColor = Color.White;

            // With a custom scheme the tint comes from MappedColorToStateList; otherwise both
            // states use the palette color itself. A new list is built on each pick.
            if (Settings.UserPeferences.CustomSchemeEnabled)
                CurrentColorStateList = MappedColorToStateList(SelectedColor);
            else
                CurrentColorStateList = new ColorStateList(
                    new int[][]
                    {
                   new int[] { Android.Resource.Attribute.StatePressed },
                   new int[] { }
                    },
                    new int[]
                    {
                   new Android.Graphics.Color(SelectedColor.ToArgb()),
                   new Android.Graphics.Color(SelectedColor.ToArgb())
                    });
        }

        private void YellowSelected(Object sender, EventArgs e)
        {
            HighLighter.Animate().X(((Button)sender).Left).SetDuration(250).Start();

            // The default ripple is full yellow, Rgb(255, 255, 0), while the tint uses the palette
            // yellow (238, 221, 0).
            SetRipple(Settings.UserPeferences.CustomSchemeEnabled ? Android.Graphics.Color.ParseColor(Settings.Properties.SchemeColors[4]) : Android.Graphics.Color.Rgb(255, 255, 0));

            // Must be exactly this ARGB value; ColorToChar and MappedColorToStateList match it to
            // give 'y' and scheme index 4.
            SelectedColor = Color.FromArgb(238, 221, 0);

            if (Settings.UserPeferences.CustomSchemeEnabled)
                CurrentColorStateList = MappedColorToStateList(SelectedColor);
            else
                CurrentColorStateList = new ColorStateList(
                    new int[][]
                    {
                 new int[] { Android.Resource.Attribute.StatePressed },
                 new int[] { }
                    },
                    new int[]
                    {
                 new Android.Graphics.Color(SelectedColor.ToArgb()),
                 new Android.Graphics.Color(SelectedColor.ToArgb())
                    });
        }

        private void RedSelected(Object sender, EventArgs e)
        {
            HighLighter.Animate().X(((Button)sender).Left).SetDuration(250).Start();

            // The default ripple is Crimson, unlike the Red tint below.
            SetRipple(Settings.UserPeferences.CustomSchemeEnabled ? Android.Graphics.Color.ParseColor(Settings.Properties.SchemeColors[3]) : Android.Graphics.Color.Crimson);

            // The named Color.Red, not FromArgb(255, 0, 0): System.Drawing.Color equality treats
            // the two as different, and ColorToChar compares with Color.Red.
            SelectedColor = Color.Red;

            if (Settings.UserPeferences.CustomSchemeEnabled)
                CurrentColorStateList = MappedColorToStateList(SelectedColor);
            else
                CurrentColorStateList = new ColorStateList(
                    new int[][]
                    {
                    new int[] { Android.Resource.Attribute.StatePressed },
                    new int[] { }
                    },
                    new int[]
                    {
                    new Android.Graphics.Color(SelectedColor.ToArgb()),
                    new Android.Graphics.Color(SelectedColor.ToArgb())
                    });
        }

        private void BlueSelected(Object sender, EventArgs e)
        {
            HighLighter.Animate().X(((Button)sender).Left).SetDuration(250).Start();

            SetRipple(Settings.UserPeferences.CustomSchemeEnabled ? Android.Graphics.Color.ParseColor(Settings.Properties.SchemeColors[2]) : Android.Graphics.Color.Blue);

            // (0, 97, 255) maps to 'b' and to scheme index 2.
            SelectedColor = Color.FromArgb(0, 97, 255);

            if (Settings.UserPeferences.CustomSchemeEnabled)
                CurrentColorStateList = MappedColorToStateList(SelectedColor);
            else
                CurrentColorStateList = new ColorStateList(
                    new int[][]
                    {
                    new int[] { Android.Resource.Attribute.StatePressed },
                    new int[] { }
                    },
                    new int[]
                    {
                    new Android.Graphics.Color(SelectedColor.ToArgb()),
                    new Android.Graphics.Color(SelectedColor.ToArgb())
                    });
        }

        private void OrangeSelected(Object sender, EventArgs e)
        {
            HighLighter.Animate().X(((Button)sender).Left).SetDuration(250).Start();

            SetRipple(Settings.UserPeferences.CustomSchemeEnabled ? Android.Graphics.Color.ParseColor(Settings.Properties.SchemeColors[1]) : Android.Graphics.Color.Orange);

            // (255, 102, 0) maps to 'o' and to scheme index 1.
            SelectedColor = Color.FromArgb(255, 102, 0);

            if (Settings.UserPeferences.CustomSchemeEnabled)
                CurrentColorStateList = MappedColorToStateList(SelectedColor);
            else
                CurrentColorStateList = new ColorStateList(
                    new int[][]
                    {
                    new int[] { Android.Resource.Attribute.StatePressed },
                    new int[] { }
                    },
                    new int[]
                    {
                    new Android.Graphics.Color(SelectedColor.ToArgb()),
                    new Android.Graphics.Color(SelectedColor.ToArgb())
                    });
        }

        private void GreenSelected(Object sender, EventArgs e)
        {
            HighLighter.Animate().X(((Button)sender).Left).SetDuration(250).Start();

            SetRipple(Settings.UserPeferences.CustomSchemeEnabled ? Android.Graphics.Color.ParseColor(Settings.Properties.SchemeColors[0]) : Android.Graphics.Color.Green);

            // (0, 170, 0) maps to 'g' and to scheme index 0.
            SelectedColor = Color.FromArgb(0, 170, 0);

            if (Settings.UserPeferences.CustomSchemeEnabled)
                CurrentColorStateList = MappedColorToStateList(SelectedColor);
            else
                CurrentColorStateList = new ColorStateList(
                    new int[][]
                    {
                    new int[] { Android.Resource.Attribute.StatePressed },
                    new int[] { }
                    },
                    new int[]
                    {
                    new Android.Graphics.Color(SelectedColor.ToArgb()),
                    new Android.Graphics.Color(SelectedColor.ToArgb())
                    });
        }

        /// <summary>
        /// Finds the 48 OP and 48 FA sticker views and stores them in the fields. With a custom
        /// scheme it also recolors the palette buttons, the six fixed centres and the indicator
        /// views. It must run after the palette buttons are found and before any code that uses the
        /// sticker fields.
        /// </summary>
        private void GetReferences()
        {
            OP1 = FindViewById<ImageView>(Resource.Id.OP1);
            OP2 = FindViewById<ImageView>(Resource.Id.OP2);
            OP3 = FindViewById<ImageView>(Resource.Id.OP3);
            OP4 = FindViewById<ImageView>(Resource.Id.OP4);
            OP6 = FindViewById<ImageView>(Resource.Id.OP6);
            OP7 = FindViewById<ImageView>(Resource.Id.OP7);
            OP8 = FindViewById<ImageView>(Resource.Id.OP8);
            OP9 = FindViewById<ImageView>(Resource.Id.OP9);

            OP10 = FindViewById<ImageView>(Resource.Id.OP10);
            OP11 = FindViewById<ImageView>(Resource.Id.OP11);
            OP12 = FindViewById<ImageView>(Resource.Id.OP12);
            OP13 = FindViewById<ImageView>(Resource.Id.OP13);
            OP15 = FindViewById<ImageView>(Resource.Id.OP15);
            OP16 = FindViewById<ImageView>(Resource.Id.OP16);
            OP17 = FindViewById<ImageView>(Resource.Id.OP17);
            OP18 = FindViewById<ImageView>(Resource.Id.OP18);
            OP19 = FindViewById<ImageView>(Resource.Id.OP19);
            OP20 = FindViewById<ImageView>(Resource.Id.OP20);
            OP21 = FindViewById<ImageView>(Resource.Id.OP21);
            OP22 = FindViewById<ImageView>(Resource.Id.OP22);

            OP24 = FindViewById<ImageView>(Resource.Id.OP24);
            OP25 = FindViewById<ImageView>(Resource.Id.OP25);
            OP26 = FindViewById<ImageView>(Resource.Id.OP26);
            OP27 = FindViewById<ImageView>(Resource.Id.OP27);
            OP28 = FindViewById<ImageView>(Resource.Id.OP28);
            OP29 = FindViewById<ImageView>(Resource.Id.OP29);
            OP30 = FindViewById<ImageView>(Resource.Id.OP30);
            OP31 = FindViewById<ImageView>(Resource.Id.OP31);

            OP33 = FindViewById<ImageView>(Resource.Id.OP33);
            OP34 = FindViewById<ImageView>(Resource.Id.OP34);
            OP35 = FindViewById<ImageView>(Resource.Id.OP35);
            OP36 = FindViewById<ImageView>(Resource.Id.OP36);
            OP37 = FindViewById<ImageView>(Resource.Id.OP37);
            OP38 = FindViewById<ImageView>(Resource.Id.OP38);
            OP39 = FindViewById<ImageView>(Resource.Id.OP39);
            OP40 = FindViewById<ImageView>(Resource.Id.OP40);

            OP42 = FindViewById<ImageView>(Resource.Id.OP42);
            OP43 = FindViewById<ImageView>(Resource.Id.OP43);
            OP44 = FindViewById<ImageView>(Resource.Id.OP44);
            OP45 = FindViewById<ImageView>(Resource.Id.OP45);
            OP46 = FindViewById<ImageView>(Resource.Id.OP46);
            OP47 = FindViewById<ImageView>(Resource.Id.OP47);
            OP48 = FindViewById<ImageView>(Resource.Id.OP48);
            OP49 = FindViewById<ImageView>(Resource.Id.OP49);

            OP51 = FindViewById<ImageView>(Resource.Id.OP51);
            OP52 = FindViewById<ImageView>(Resource.Id.OP52);
            OP53 = FindViewById<ImageView>(Resource.Id.OP53);
            OP54 = FindViewById<ImageView>(Resource.Id.OP54);

            FA1 = FindViewById<ImageView>(Resource.Id.FA1);
            FA2 = FindViewById<ImageView>(Resource.Id.FA2);
            FA3 = FindViewById<ImageView>(Resource.Id.FA3);
            FA4 = FindViewById<ImageView>(Resource.Id.FA4);
            FA6 = FindViewById<ImageView>(Resource.Id.FA6);
            FA7 = FindViewById<ImageView>(Resource.Id.FA7);
            FA8 = FindViewById<ImageView>(Resource.Id.FA8);
            FA9 = FindViewById<ImageView>(Resource.Id.FA9);

            FA10 = FindViewById<ImageView>(Resource.Id.FA10);
            FA11 = FindViewById<ImageView>(Resource.Id.FA11);
            FA12 = FindViewById<ImageView>(Resource.Id.FA12);
            FA13 = FindViewById<ImageView>(Resource.Id.FA13);
            FA15 = FindViewById<ImageView>(Resource.Id.FA15);
            FA16 = FindViewById<ImageView>(Resource.Id.FA16);
            FA17 = FindViewById<ImageView>(Resource.Id.FA17);
            FA18 = FindViewById<ImageView>(Resource.Id.FA18);
            FA19 = FindViewById<ImageView>(Resource.Id.FA19);
            FA20 = FindViewById<ImageView>(Resource.Id.FA20);
            FA21 = FindViewById<ImageView>(Resource.Id.FA21);
            FA22 = FindViewById<ImageView>(Resource.Id.FA22);

            FA24 = FindViewById<ImageView>(Resource.Id.FA24);
            FA25 = FindViewById<ImageView>(Resource.Id.FA25);
            FA26 = FindViewById<ImageView>(Resource.Id.FA26);
            FA27 = FindViewById<ImageView>(Resource.Id.FA27);
            FA28 = FindViewById<ImageView>(Resource.Id.FA28);
            FA29 = FindViewById<ImageView>(Resource.Id.FA29);
            FA30 = FindViewById<ImageView>(Resource.Id.FA30);
            FA31 = FindViewById<ImageView>(Resource.Id.FA31);

            FA33 = FindViewById<ImageView>(Resource.Id.FA33);
            FA34 = FindViewById<ImageView>(Resource.Id.FA34);
            FA35 = FindViewById<ImageView>(Resource.Id.FA35);
            FA36 = FindViewById<ImageView>(Resource.Id.FA36);
            FA37 = FindViewById<ImageView>(Resource.Id.FA37);
            FA38 = FindViewById<ImageView>(Resource.Id.FA38);
            FA39 = FindViewById<ImageView>(Resource.Id.FA39);
            FA40 = FindViewById<ImageView>(Resource.Id.FA40);

            FA42 = FindViewById<ImageView>(Resource.Id.FA42);
            FA43 = FindViewById<ImageView>(Resource.Id.FA43);
            FA44 = FindViewById<ImageView>(Resource.Id.FA44);
            FA45 = FindViewById<ImageView>(Resource.Id.FA45);
            FA46 = FindViewById<ImageView>(Resource.Id.FA46);
            FA47 = FindViewById<ImageView>(Resource.Id.FA47);
            FA48 = FindViewById<ImageView>(Resource.Id.FA48);
            FA49 = FindViewById<ImageView>(Resource.Id.FA49);

            FA51 = FindViewById<ImageView>(Resource.Id.FA51);
            FA52 = FindViewById<ImageView>(Resource.Id.FA52);
            FA53 = FindViewById<ImageView>(Resource.Id.FA53);
            FA54 = FindViewById<ImageView>(Resource.Id.FA54);

            // Without a custom scheme these views keep the layout's colors; with one, each takes a
            // scheme color by index 0-5 (green, orange, blue, red, yellow, white).
            if (Settings.UserPeferences.CustomSchemeEnabled)
            {
                BlueButton.BackgroundTintList = ColorStateList.ValueOf(Android.Graphics.Color.ParseColor(Settings.Properties.SchemeColors[2]));
                RedButton.BackgroundTintList = ColorStateList.ValueOf(Android.Graphics.Color.ParseColor((Settings.Properties.SchemeColors[3])));
                YellowButton.BackgroundTintList = ColorStateList.ValueOf(Android.Graphics.Color.ParseColor((Settings.Properties.SchemeColors[4])));
                OrangeButton.BackgroundTintList = ColorStateList.ValueOf(Android.Graphics.Color.ParseColor((Settings.Properties.SchemeColors[1])));
                GreenButton.BackgroundTintList = ColorStateList.ValueOf(Android.Graphics.Color.ParseColor((Settings.Properties.SchemeColors[0])));
                WhiteButton.BackgroundTintList = ColorStateList.ValueOf(Android.Graphics.Color.ParseColor((Settings.Properties.SchemeColors[5])));

                // OP5, OP14, OP23, OP32, OP41 and OP50 sit at state indices 4, 13, 22, 31, 40 and
                // 49. Block k's centre gets scheme index k, matching the constructor's centre
                // letters g, o, b, r, y, w.
                FindViewById(Resource.Id.OP5).BackgroundTintList = ColorStateList.ValueOf(Android.Graphics.Color.ParseColor(Settings.Properties.SchemeColors[0]));
                FindViewById(Resource.Id.OP14).BackgroundTintList = ColorStateList.ValueOf(Android.Graphics.Color.ParseColor((Settings.Properties.SchemeColors[1])));
                FindViewById(Resource.Id.OP23).BackgroundTintList = ColorStateList.ValueOf(Android.Graphics.Color.ParseColor((Settings.Properties.SchemeColors[2])));
                FindViewById(Resource.Id.OP32).BackgroundTintList = ColorStateList.ValueOf(Android.Graphics.Color.ParseColor((Settings.Properties.SchemeColors[3])));
                FindViewById(Resource.Id.OP41).BackgroundTintList = ColorStateList.ValueOf(Android.Graphics.Color.ParseColor((Settings.Properties.SchemeColors[4])));
                FindViewById(Resource.Id.OP50).BackgroundTintList = ColorStateList.ValueOf(Android.Graphics.Color.ParseColor((Settings.Properties.SchemeColors[5])));

                // The FA centres get the same colors as their OP partners.
                FindViewById(Resource.Id.FA5).BackgroundTintList = ColorStateList.ValueOf(Android.Graphics.Color.ParseColor(Settings.Properties.SchemeColors[0]));
                FindViewById(Resource.Id.FA14).BackgroundTintList = ColorStateList.ValueOf(Android.Graphics.Color.ParseColor((Settings.Properties.SchemeColors[1])));
                FindViewById(Resource.Id.FA23).BackgroundTintList = ColorStateList.ValueOf(Android.Graphics.Color.ParseColor((Settings.Properties.SchemeColors[2])));
                FindViewById(Resource.Id.FA32).BackgroundTintList = ColorStateList.ValueOf(Android.Graphics.Color.ParseColor((Settings.Properties.SchemeColors[3])));
                FindViewById(Resource.Id.FA41).BackgroundTintList = ColorStateList.ValueOf(Android.Graphics.Color.ParseColor((Settings.Properties.SchemeColors[4])));
                FindViewById(Resource.Id.FA50).BackgroundTintList = ColorStateList.ValueOf(Android.Graphics.Color.ParseColor((Settings.Properties.SchemeColors[5])));

                ((ImageView)FindViewById(Resource.Id.Tindicator)).SetBackgroundColor(Android.Graphics.Color.ParseColor((Settings.Properties.SchemeColors[4])));
                ((ImageView)FindViewById(Resource.Id.Rindicator)).SetBackgroundColor(Android.Graphics.Color.ParseColor((Settings.Properties.SchemeColors[3])));
                ((ImageView)FindViewById(Resource.Id.Oindicator)).SetBackgroundColor(Android.Graphics.Color.ParseColor((Settings.Properties.SchemeColors[1])));
                ((ImageView)FindViewById(Resource.Id.Windicator)).SetBackgroundColor(Android.Graphics.Color.ParseColor((Settings.Properties.SchemeColors[5])));

                ((ImageView)FindViewById(Resource.Id.TindicatorOne)).SetBackgroundColor(Android.Graphics.Color.ParseColor((Settings.Properties.SchemeColors[4])));
                ((ImageView)FindViewById(Resource.Id.GindicatorOne)).SetBackgroundColor(Android.Graphics.Color.ParseColor((Settings.Properties.SchemeColors[0])));
                ((ImageView)FindViewById(Resource.Id.BindicatorOne)).SetBackgroundColor(Android.Graphics.Color.ParseColor((Settings.Properties.SchemeColors[2])));
                ((ImageView)FindViewById(Resource.Id.WindicatorOne)).SetBackgroundColor(Android.Graphics.Color.ParseColor((Settings.Properties.SchemeColors[5])));

                ((ImageView)FindViewById(Resource.Id.OiView)).SetBackgroundColor(Android.Graphics.Color.ParseColor((Settings.Properties.SchemeColors[4])));
                ((ImageView)FindViewById(Resource.Id.OiView2)).SetBackgroundColor(Android.Graphics.Color.ParseColor((Settings.Properties.SchemeColors[1])));
                ((ImageView)FindViewById(Resource.Id.OiView3)).SetBackgroundColor(Android.Graphics.Color.ParseColor((Settings.Properties.SchemeColors[3])));
                ((ImageView)FindViewById(Resource.Id.OiView4)).SetBackgroundColor(Android.Graphics.Color.ParseColor((Settings.Properties.SchemeColors[5])));

                ((ImageView)FindViewById(Resource.Id.YiView)).SetBackgroundColor(Android.Graphics.Color.ParseColor((Settings.Properties.SchemeColors[4])));
                ((ImageView)FindViewById(Resource.Id.YiView2)).SetBackgroundColor(Android.Graphics.Color.ParseColor((Settings.Properties.SchemeColors[2])));
                ((ImageView)FindViewById(Resource.Id.YiView3)).SetBackgroundColor(Android.Graphics.Color.ParseColor((Settings.Properties.SchemeColors[0])));
                ((ImageView)FindViewById(Resource.Id.YiView4)).SetBackgroundColor(Android.Graphics.Color.ParseColor((Settings.Properties.SchemeColors[5])));

                ((ImageView)FindViewById(Resource.Id.RiView)).SetBackgroundColor(Android.Graphics.Color.ParseColor((Settings.Properties.SchemeColors[1])));
                ((ImageView)FindViewById(Resource.Id.RiView2)).SetBackgroundColor(Android.Graphics.Color.ParseColor((Settings.Properties.SchemeColors[2])));
                ((ImageView)FindViewById(Resource.Id.RiView3)).SetBackgroundColor(Android.Graphics.Color.ParseColor((Settings.Properties.SchemeColors[0])));
                ((ImageView)FindViewById(Resource.Id.RiView4)).SetBackgroundColor(Android.Graphics.Color.ParseColor((Settings.Properties.SchemeColors[3])));

                ((ImageView)FindViewById(Resource.Id.WiView)).SetBackgroundColor(Android.Graphics.Color.ParseColor((Settings.Properties.SchemeColors[3])));
                ((ImageView)FindViewById(Resource.Id.WiView2)).SetBackgroundColor(Android.Graphics.Color.ParseColor((Settings.Properties.SchemeColors[2])));
                ((ImageView)FindViewById(Resource.Id.WiView3)).SetBackgroundColor(Android.Graphics.Color.ParseColor((Settings.Properties.SchemeColors[0])));
                ((ImageView)FindViewById(Resource.Id.WiView4)).SetBackgroundColor(Android.Graphics.Color.ParseColor((Settings.Properties.SchemeColors[1])));
            }
        }

        /// <summary>
        /// Paints every editable sticker in both sets from CubeState, with sticker n reading index
        /// n - 1 as in the tap handlers, then runs the filled check. Centres are not painted here.
        /// A letter outside g, o, b, r, y, w gets the CharToColor fallback.
        /// </summary>
        private void UpdateState()
        {
            //FROM_STATE
            OP1.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[0]));
            OP2.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[1]));
            OP3.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[2]));
            OP4.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[3]));

            // Index 4 is skipped; it is block 0's centre.
            OP6.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[5]));
            OP7.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[6]));
            OP8.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[7]));
            OP9.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[8]));

            OP10.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[9]));
            OP11.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[10]));
            OP12.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[11]));
            OP13.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[12]));

            // Index 13, block 1's centre, is skipped.
            OP15.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[14]));
            OP16.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[15]));
            OP17.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[16]));
            OP18.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[17]));
            OP19.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[18]));
            OP20.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[19]));
            OP21.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[20]));
            OP22.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[21]));

            // Index 22, block 2's centre, is skipped.
            OP24.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[23]));
            OP25.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[24]));
            OP26.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[25]));
            OP27.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[26]));
            OP28.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[27]));
            OP29.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[28]));
            OP30.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[29]));
            OP31.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[30]));

            // Index 31, block 3's centre, is skipped.
            OP33.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[32]));
            OP34.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[33]));
            OP35.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[34]));
            OP36.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[35]));
            OP37.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[36]));
            OP38.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[37]));
            OP39.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[38]));
            OP40.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[39]));

            // Index 40, block 4's centre, is skipped.
            OP42.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[41]));
            OP43.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[42]));
            OP44.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[43]));
            OP45.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[44]));
            OP46.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[45]));
            OP47.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[46]));
            OP48.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[47]));
            OP49.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[48]));

            // Index 49, block 5's centre, is skipped.
            OP51.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[50]));
            OP52.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[51]));
            OP53.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[52]));
            OP54.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[53]));

            //CUBE_NET======================================================================================
            FA1.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[0]));
            // The FA set reads the same indices, so both views match after this call.
            FA2.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[1]));
            FA3.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[2]));
            FA4.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[3]));

            FA6.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[5]));
            FA7.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[6]));
            FA8.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[7]));
            FA9.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[8]));

            FA10.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[9]));
            FA11.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[10]));
            FA12.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[11]));
            FA13.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[12]));

            FA15.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[14]));
            FA16.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[15]));
            FA17.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[16]));
            FA18.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[17]));
            FA19.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[18]));
            FA20.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[19]));
            FA21.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[20]));
            FA22.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[21]));

            FA24.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[23]));
            FA25.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[24]));
            FA26.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[25]));
            FA27.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[26]));
            FA28.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[27]));
            FA29.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[28]));
            FA30.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[29]));
            FA31.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[30]));

            FA33.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[32]));
            FA34.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[33]));
            FA35.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[34]));
            FA36.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[35]));
            FA37.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[36]));
            FA38.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[37]));
            FA39.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[38]));
            FA40.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[39]));

            FA42.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[41]));
            FA43.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[42]));
            FA44.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[43]));
            FA45.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[44]));
            FA46.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[45]));
            FA47.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[46]));
            FA48.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[47]));
            FA49.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[48]));

            FA51.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[50]));
            FA52.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[51]));
            FA53.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[52]));
            FA54.BackgroundTintList = ColorStateList.ValueOf(CharToColor(CubeState[53]));

            // A preset where all 54 letters are valid shows the solve button straight away.
            ShowButtonIfFilled();
        }

        /// <summary>
        /// The reverse of ColorToChar, used for painting. With a custom scheme each letter maps to
        /// its scheme color by index; otherwise it maps to the palette's default RGB, using
        /// Android's Red and White constants for r and w.
        /// </summary>
        private Android.Graphics.Color CharToColor(char v)
        {
            switch (v)
            {
                case 'g': return Settings.UserPeferences.CustomSchemeEnabled ? Android.Graphics.Color.ParseColor(Settings.Properties.SchemeColors[0]) : Android.Graphics.Color.Rgb(0, 170, 0);
                case 'o': return Settings.UserPeferences.CustomSchemeEnabled ? Android.Graphics.Color.ParseColor(Settings.Properties.SchemeColors[1]) : Android.Graphics.Color.Rgb(255, 102, 0);
                case 'b': return Settings.UserPeferences.CustomSchemeEnabled ? Android.Graphics.Color.ParseColor(Settings.Properties.SchemeColors[2]) : Android.Graphics.Color.Rgb(0, 97, 255);
                case 'r': return Settings.UserPeferences.CustomSchemeEnabled ? Android.Graphics.Color.ParseColor(Settings.Properties.SchemeColors[3]) : Android.Graphics.Color.Red;
                case 'y': return Settings.UserPeferences.CustomSchemeEnabled ? Android.Graphics.Color.ParseColor(Settings.Properties.SchemeColors[4]) : Android.Graphics.Color.Rgb(238, 221, 0);
                case 'w': return Settings.UserPeferences.CustomSchemeEnabled ? Android.Graphics.Color.ParseColor(Settings.Properties.SchemeColors[5]) : Android.Graphics.Color.White;
                // 's', the empty-slot letter, gets a fixed literal color.
                case 's': return Android.Graphics.Color.ParseColor("#C0C0C0");
            }

            // Any other letter, 'x' included, falls back to Silver.
            return Android.Graphics.Color.Silver;
        }

        /// <summary>
        /// Sets one ripple color on all 96 editable stickers.
        /// </summary>
        private void SetRipple(Android.Graphics.Color Shade)
        {
            // One state set with no conditions matches every state, so the same color applies
            // pressed or not.
            var colors = new ColorStateList(new int[][] { new int[] { } }, new int[] { Shade });

            // One try covers every cast. The first background that fails the RippleDrawable cast
            // stops the remaining calls, those stickers keep their old ripple color, and the
            // exception is swallowed.
            try
            {
                ((Android.Graphics.Drawables.RippleDrawable)OP1.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)OP2.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)OP3.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)OP4.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)OP6.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)OP7.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)OP8.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)OP9.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)OP10.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)OP11.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)OP12.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)OP13.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)OP15.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)OP16.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)OP17.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)OP18.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)OP19.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)OP20.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)OP21.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)OP22.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)OP24.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)OP25.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)OP26.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)OP27.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)OP28.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)OP29.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)OP30.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)OP31.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)OP33.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)OP34.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)OP35.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)OP36.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)OP37.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)OP38.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)OP39.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)OP40.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)OP42.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)OP43.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)OP44.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)OP45.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)OP46.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)OP47.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)OP48.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)OP49.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)OP51.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)OP52.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)OP53.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)OP54.Background).SetColor(colors);

                ((Android.Graphics.Drawables.RippleDrawable)FA1.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)FA2.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)FA3.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)FA4.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)FA6.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)FA7.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)FA8.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)FA9.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)FA10.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)FA11.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)FA12.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)FA13.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)FA15.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)FA16.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)FA17.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)FA18.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)FA19.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)FA20.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)FA21.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)FA22.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)FA24.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)FA25.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)FA26.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)FA27.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)FA28.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)FA29.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)FA30.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)FA31.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)FA33.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)FA34.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)FA35.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)FA36.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)FA37.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)FA38.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)FA39.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)FA40.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)FA42.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)FA43.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)FA44.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)FA45.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)FA46.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)FA47.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)FA48.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)FA49.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)FA51.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)FA52.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)FA53.Background).SetColor(colors);
                ((Android.Graphics.Drawables.RippleDrawable)FA54.Background).SetColor(colors);
            }
            catch { }
        }

        /// <summary>
        /// Runs before OnCreate, so the Silver guard and the state array exist before any tap or
        /// preset.
        /// </summary>
        public ManualInput()
        {
            SelectedColor = Color.Silver;
            // 54 letters: 's' in each of the 48 editable slots and fixed centres g, o, b, r, y, w
            // at indices 4, 13, 22, 31, 40 and 49. Block k covers indices 9k to 9k + 8.
            // ShowButtonIfFilled stays off until every 's' is replaced.
            CubeState = "ssssgssssssssossssssssbssssssssrssssssssysssssssswssss".ToCharArray();
        }
    }
}
