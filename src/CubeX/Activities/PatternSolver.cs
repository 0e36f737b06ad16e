/*
 * Lets the user set two 54-sticker cube states, a From side and a To side, and turns them into one
 * move sequence that leads from the first to the second. Each state is a string of colour letters,
 * and UpdateState paints it onto a grid of ImageViews through CharToColor. A side can be reset,
 * filled with a random scramble built by Rotate, or handed to another input activity, which also
 * finishes this one. Solve checks both strings, runs a FridrichSolver on each, joins the two
 * results and opens KociembaSolver. Grid sizing runs through posted calls after layout, and an
 * interstitial ad may load and show on back press.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using static CubeX.Settings;
using static CubeX.LanvinixUtilities;
using static CubeX.LanvinixUtilities.AnimWatcher;
using System.Threading.Tasks;
using Android.Gms.Ads;
using Android;

namespace CubeX.Activities
{
    /// <summary>
    /// A single activity holds both states as string fields. Every handler below reads and writes
    /// FromState and ToState directly, so the strings are the only source of truth, and UpdateState
    /// repaints the ImageViews from them whenever they change.
    /// </summary>
    [Activity(Label = "Pattern Solver")]
    public class PatternSolver : Activity
    {
        /// <summary>
        /// These are the containers of the two sticker grids. Their measured Width and Height drive
        /// the sticker size computed in the *_GlobalLayout methods, and SwapButtonClick fades them
        /// out and back in.
        /// </summary>
        LinearLayout FromCubeStateHolder, ToCubeStateHolder;
        /// <summary>
        /// There is one view per sticker, numbered 1 to 54 to match string index n-1. Numbers 5,
        /// 14, 23, 32, 41 and 50 are left out: those are the centre stickers, which UpdateState
        /// never repaints and which Get_References colours only when a custom scheme is on.
        /// </summary>
        ImageView From_1, From_2, From_3, From_4, From_6, From_7, From_8, From_9, From_10,
        From_11, From_12, From_13, From_15, From_16, From_17, From_18, From_19, From_20,
        From_21, From_22,  From_24, From_25, From_26, From_27, From_28, From_29, From_30,
        From_31, From_33, From_34, From_35, From_36, From_37, From_38, From_39, From_40,
        From_42, From_43, From_44, From_45, From_46, From_47, From_48, From_49,  From_51,
        From_52, From_53, From_54;
        /// <summary>
        /// These follow the same numbering as the From views, for the To grid, so To_n shows
        /// ToState[n-1] and the six centre numbers are absent here too.
        /// </summary>
        ImageView To_1, To_2, To_3, To_4, To_6, To_7, To_8, To_9, To_10,
        To_11, To_12, To_13, To_15, To_16, To_17, To_18, To_19, To_20,
        To_21, To_22, To_24, To_25, To_26, To_27, To_28, To_29, To_30,
        To_31, To_33, To_34, To_35, To_36, To_37, To_38, To_39, To_40,
        To_42, To_43, To_44, To_45, To_46, To_47, To_48, To_49, To_51,
        To_52, To_53, To_54;
        /// <summary>
        /// Both sides start with this value: nine characters per block, with 's' for every sticker
        /// except the one at offset 4 of each block (indices 4, 13, 22, 31, 40, 49). Solve refuses
        /// to run while any 's' remains, so a fresh screen cannot be solved until both sides are
        /// filled in.
        /// </summary>
        string FromState = "ssssgssssssssossssssssbssssssssrssssssssysssssssswssss", ToState = "ssssgssssssssossssssssbssssssssrssssssssysssssssswssss";

        /// <summary>
        /// This watcher is the listener on SwapButton's animator. SwapButtonClick reads its
        /// Animating flag to ignore taps while the spin is running.
        /// </summary>
        AnimWatcher SwapWatcher;
        ImageView SwapButton;
        /// <summary>
        /// This flag is true while the warning dialog is on screen, so repeated Solve presses don't
        /// stack several dialogs. The dialog's DismissEvent clears it.
        /// </summary>
        bool DialogOpen;

        /// <summary>
        /// This field stays null unless AdManager's conditions held during OnCreate. OnBackPressed
        /// checks for null before touching it.
        /// </summary>
        protected InterstitialAd mInterstitialAd;

        /// <summary>
        /// Back navigation either goes straight back or, when ads are enabled and one has finished
        /// loading, shows the interstitial instead of calling the base handler.
        /// </summary>
        public override void OnBackPressed()
        {
            // Greedy off or no ad object means there is nothing to show, so the normal back
            // behaviour runs and the method returns early.
            if (!MainActivity.Greedy || mInterstitialAd == null)
            {
                base.OnBackPressed();
                return;
            }
            // An ad that is still loading is not waited for; the user simply goes back as usual.
            if (mInterstitialAd.IsLoaded)
            {
                mInterstitialAd.Show();
                // Finish is called right after Show, so this activity closes behind the ad rather
                // than staying on the back stack.
                Finish();
            }
            else
                base.OnBackPressed();
        }

        /// <summary>
        /// Creates the interstitial and starts loading it only after more than two sessions (that
        /// is, from the third on), when the NoAd property is off and MainActivity.Greedy is set.
        /// Loading is asynchronous, and OnBackPressed shows the ad only if IsLoaded has become true
        /// by then.
        /// </summary>
        void AdManager()
        {
            if (Settings.Stats.SessionCount > 2 && !Settings.Properties.NoAd && MainActivity.Greedy)
            {
                // Initialisation gets the string resource named Banner_ad, and the interstitial
                // below takes the Interstitial resource as its unit id.
                MobileAds.Initialize(ApplicationContext, GetString(Resource.String.Banner_ad));
                mInterstitialAd = new InterstitialAd(this)
                {
                    AdUnitId = GetString(Resource.String.Interstitial)
                };
                // This only starts the request. On any of the paths above where the conditions
                // fail, mInterstitialAd keeps its null default.
                mInterstitialAd.LoadAd(new AdRequest.Builder().Build());
            }
        }

        /// <summary>
        /// Sets up the screen, wires every control and queues the grid sizing. Get_References must
        /// run before any UpdateState call, because UpdateState dereferences the ImageView fields
        /// that Get_References fills.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.PatternSolver1);
            // Portrait is forced and the action bar hidden. The status bar gets a fixed dark
            // colour, which needs the DrawsSystemBarBackgrounds flag added on the next line to
            // take effect.
            RequestedOrientation = Android.Content.PM.ScreenOrientation.Portrait;
            ActionBar.Hide();
            Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);
            Window.SetStatusBarColor(Color.ParseColor("#151515"));

            // One typeface instance is loaded from assets and reused by every TextView here. That
            // includes the warning dialog built later inside the Solve handler's closure.
            Typeface tf = Typeface.CreateFromAsset(Assets, "fonts/Sansation-Regular.ttf");

            FromCubeStateHolder = FindViewById<LinearLayout>(Resource.Id.FromCubeStateHolder);
            ToCubeStateHolder = FindViewById<LinearLayout>(Resource.Id.ToCubeStateHolder);

            // Caches the 96 non-centre sticker views and, when a custom scheme is enabled, paints
            // the twelve centre stickers.
            Get_References();

            // The two drop-down labels get the same size and bold typeface. They are captured by
            // the PopupMenu constructors below as menu anchors.
            TextView FromDropDown = FindViewById<TextView>(Resource.Id.FromCubeStateDropDown);
            FromDropDown.SetTextSize(ComplexUnitType.Sp, 15);
            FromDropDown.SetTypeface(tf, TypefaceStyle.Bold);
            TextView ToDropDown = FindViewById<TextView>(Resource.Id.ToCubeStateDropDown);
            ToDropDown.SetTextSize(ComplexUnitType.Sp, 15);
            ToDropDown.SetTypeface(tf, TypefaceStyle.Bold);

            // The watcher must be set as the listener on SwapButton's ViewPropertyAnimator, so
            // that its Animating flag tracks the spin started in SwapButtonClick.
            SwapWatcher = new AnimWatcher();
            SwapButton = FindViewById<ImageView>(Resource.Id.SwapButton);
            SwapButton.Animate().SetListener(SwapWatcher);
            // The call is posted because the button's Width is still 0 before the first layout
            // pass. It centres the button horizontally: on a 1080 px wide display with a 120 px
            // button, X becomes 540 - 60 = 480.
            SwapButton.Post(() => SwapButton.SetX(Resources.DisplayMetrics.WidthPixels / 2 - SwapButton.Width / 2));
            // A long press shows the Tip_3 text as a toast. PositionToast places it relative to
            // the button with offsets 0 and 15 before it is shown.
            SwapButton.LongClick += (a, b) =>
            {
                var Tip = Toast.MakeText(this, Resources.GetText(Resource.String.Tip_3), ToastLength.Short);
                LanvinixUtilities.PositionToast(Tip, SwapButton, Window, 0, 15);
                Tip.Show();
            };
            SwapButton.Click += SwapButtonClick;

            // When the activity is launched with WithData true, both strings come from the extras
            // and are drawn at once. GetStringExtra returns null for a missing key, and a null
            // string or one shorter than 54 characters would then fail inside UpdateState.
            if (Intent.GetBooleanExtra("WithData", false))
            {
                FromState = Intent.GetStringExtra("FromState");
                ToState = Intent.GetStringExtra("ToState");
                UpdateState(1);
                UpdateState(2);
            }

            // This is the menu for the From side. Entries that open another screen pass both
            // current strings plus a From extra set to true, then finish this activity. Reset only
            // changes FromState in place and repaints it.
            PopupMenu SetFromMenu = new PopupMenu(this, FromDropDown);
            SetFromMenu.MenuInflater.Inflate(Resource.Menu.FridrichQuickInputMenu, SetFromMenu.Menu);
            SetFromMenu.MenuItemClick += (s, arg) =>
            {
                switch (arg.Item.ItemId)
                {
                    case Resource.Id.CameraInput:
                        // Without camera permission the launch is deferred. Request code 1 marks
                        // the From side, and OnRequestPermissionsResult repeats this exact launch
                        // once the grant arrives.
                        if (AndroidX.Core.Content.ContextCompat.CheckSelfPermission(this, Manifest.Permission.Camera) != (int)Permission.Granted)
                        {
                            RequestCameraPermission(1);
                            return;
                        }
                        // Both strings are sent even though only one side is being edited. Finish
                        // removes this screen, so coming back needs a new launch of this activity.
                        StartActivity(new Intent(this, typeof(CameraInput)).PutExtra("ToState", ToState).PutExtra("FromState", FromState).PutExtra("From", true));
                        Finish();
                        break;
                    case Resource.Id.ManualInput:
                        StartActivity(new Intent(this, typeof(ManualInput)).PutExtra("ToState", ToState).PutExtra("FromState", FromState).PutExtra("From", true));
                        Finish();
                        break;
                    case Resource.Id.ResetCube:
                        // In the solved state each of g, o, b, r, y and w is repeated nine times,
                        // in the same block order as the placeholder's centre letters. Every
                        // centre keeps its letter, and only the From grid is repainted.
                        FromState = "gggggggggooooooooobbbbbbbbbrrrrrrrrryyyyyyyyywwwwwwwww";
                        UpdateState(1);
                        break;
                    case Resource.Id.QuickSelect:
                        StartActivity(new Intent(this, typeof(PreDefinedPatterns)).PutExtra("ToState", ToState).PutExtra("FromState", FromState).PutExtra("From", true));
                        Finish();
                        break;
                }
            };

            // This menu mirrors the From menu for the To side. It uses a To extra and request code
            // 2, and adds one entry that fills ToState with a random scramble.
            PopupMenu SetToMenu = new PopupMenu(this, ToDropDown);
            SetToMenu.MenuInflater.Inflate(Resource.Menu.FridrichQuickInputMenu1, SetToMenu.Menu);
            SetToMenu.MenuItemClick += (s, arg) =>
            {
                switch (arg.Item.ItemId)
                {
                    case Resource.Id.ToCameraInput:
                        if (AndroidX.Core.Content.ContextCompat.CheckSelfPermission(this, Manifest.Permission.Camera) != (int)Permission.Granted)
                        {
                            // Request code 2 makes OnRequestPermissionsResult launch CameraInput
                            // with the To extra instead of the From one.
                            RequestCameraPermission(2);
                            return;
                        }
                        StartActivity(new Intent(this, typeof(CameraInput)).PutExtra("ToState", ToState).PutExtra("FromState", FromState).PutExtra("To", true));
                        Finish();
                        break;
                    case Resource.Id.ToManualInput:
                        StartActivity(new Intent(this, typeof(ManualInput)).PutExtra("ToState", ToState).PutExtra("FromState", FromState).PutExtra("To", true));
                        Finish();
                        break;
                    case Resource.Id.ToResetCube:
                        // ToState is reset to the same solved string the From reset uses.
                        ToState = "gggggggggooooooooobbbbbbbbbrrrrrrrrryyyyyyyyywwwwwwwww";
                        UpdateState(2);
                        break;
                    // The QuickSelect id is shared with the From menu's entry. Each handler only
                    // receives clicks from its own PopupMenu, so the shared id does not mix up the
                    // two sides.
                    case Resource.Id.QuickSelect:
                        StartActivity(new Intent(this, typeof(PreDefinedPatterns)).PutExtra("ToState", ToState).PutExtra("FromState", FromState).PutExtra("To", true));
                        Finish();
                        break;
                    // Builds a random state by applying random moves to a fixed 54-character
                    // start, then stores it in ToState. Rotate only permutes array entries and
                    // never moves indices 4, 13, 22, 31, 40 or 49, so the result keeps the start
                    // string's letter counts and centres.
                    case Resource.Id.GenerateScramble:
                        // Twelve moves are available: quarter turns, primes and half turns. Rotate
                        // reads the first character as the face and an optional second character
                        // as ' or 2.
                        string[] Moves = new string[] { "R2", "U", "F", "L2", "B", "D", "R", "U'", "F", "L", "B'", "D" };
                        // ToCharArray gives a fresh array each time, so Rotate can change it in
                        // place without affecting any string.
                        char[] chars = "gygrgogwgoyogobowobybobrbwbryrbrgrwryoybygyrywrwbwgwow".ToCharArray();
                        // The generator is seeded with the millisecond part of the current time, a
                        // value from 0 to 999.
                        System.Random R = new System.Random(DateTime.Now.Millisecond);
                        // Next's upper bound is exclusive, so between 30 and 79 moves are applied.
                        // Each move picks Moves index 0 to 11, again because 12 is excluded.
                        int LoopCount = R.Next(30, 80);
                        for (int z = 0; z < LoopCount; z++)
                            Rotate(Moves[R.Next(0, 12)], chars);
                        // The scrambled array becomes the new ToState, and only the To grid is
                        // repainted.
                        ToState = new string(chars);
                        UpdateState(2);
                        break;
                }
            };

            // Both drop-downs open their menus through AyAnimListener. It fires only on a release
            // that was not dragged outside the view, not on a plain click event.
            ToDropDown.SetOnTouchListener(new AyAnimListener(this, () => SetToMenu.Show()));
            FromDropDown.SetOnTouchListener(new AyAnimListener(this, () => SetFromMenu.Show()));

            // Plus1, Equals and the Solve label share the typeface. Only Solve is set larger, at
            // 17 sp.
            TextView Plus1 = FindViewById<TextView>(Resource.Id.Plus1);
            Plus1.SetTextSize(ComplexUnitType.Sp, 15);
            Plus1.SetTypeface(tf, TypefaceStyle.Bold);
            TextView Equals = FindViewById<TextView>(Resource.Id.Equals);
            Equals.SetTextSize(ComplexUnitType.Sp, 15);
            Equals.SetTypeface(tf, TypefaceStyle.Bold);
            TextView Solve = FindViewById<TextView>(Resource.Id.EnterCubeStateButton);
            Solve.SetTextSize(ComplexUnitType.Sp, 17);
            Solve.SetTypeface(tf, TypefaceStyle.Bold);
            // Solve runs on touch release via AyAnimListener. Everything in this lambda, the two
            // solver calls included, executes synchronously on the UI thread.
            Solve.SetOnTouchListener(new AyAnimListener(this, () =>
            {

                // Nothing is solved when the two sides are equal or when either side still holds
                // an unset 's' sticker. A warning dialog is shown instead and the handler returns.
                if (ToState == FromState || ToState.Contains('s') || FromState.Contains('s'))
                {
                    // A second press while the warning is up does nothing.
                    if (DialogOpen)
                        return;
                    DialogOpen = true;
                    // The dialog layout is inflated with a null parent, and the builder then wraps
                    // it as the AlertDialog's content view.
                    var view = LayoutInflater.Inflate(Resource.Layout.SolverDialog, null);
                    var builder = new Android.App.AlertDialog.Builder(this);
                    builder.SetView(view);
                    var dialog = builder.Create();
                    // The dialog window's background is made transparent so that the inflated
                    // SolverDialog layout supplies the visible shape.
                    dialog.Window.SetBackgroundDrawable(new Android.Graphics.Drawables.ColorDrawable(Color.Transparent));
                    TextView Warning = view.FindViewById<TextView>(Resource.Id.UntitledScramble);
                    Warning.SetTextSize(ComplexUnitType.Sp, 20);
                    Warning.SetTypeface(tf, TypefaceStyle.Bold);
                    TextView Info = view.FindViewById<TextView>(Resource.Id.WarningInfo);
                    Info.SetTextSize(ComplexUnitType.Sp, 14);
                    Info.SetTypeface(tf, TypefaceStyle.Bold);
                    TextView Dismiss = view.FindViewById<TextView>(Resource.Id.WarningOk);
                    Dismiss.SetTextSize(ComplexUnitType.Sp, 13);
                    Dismiss.SetTypeface(tf, TypefaceStyle.Bold);
                    Dismiss.Click += (a, b) =>
                    {
                        // Dismiss and Show are skipped once the activity is finishing, since the
                        // window would already be going away.
                        if (!IsFinishing)
                            dialog.Dismiss();
                    };
                    // Resetting the flag on DismissEvent covers both the OK button and any other
                    // way the dialog closes, such as tapping outside it.
                    dialog.DismissEvent += (a, b) => DialogOpen = false;
                    if (!IsFinishing )
                        dialog.Show();
                    return;
                }

                // A spinner dialog is shown for the length of the two solves and is dismissed
                // before the next activity starts.
                var SolutionDialog = new ProgressDialog(new ContextThemeWrapper(this, Resource.Style.AppCompatAlertDialogStyle1));
                SolutionDialog.SetMessage(Resources.GetString(Resource.String.DialogDescription));
                SolutionDialog.SetProgressStyle(ProgressDialogStyle.Spinner);
                SolutionDialog.Indeterminate = true;
                SolutionDialog.Show();

                // Each side is solved separately from its own state. The From result is used as it
                // stands, and the To result is transformed below.
                CubeXdotNET.FridrichSolver FridrichSolverFrom = new CubeXdotNET.FridrichSolver(FromState);
                CubeXdotNET.FridrichSolver FridrichSolverTo = new CubeXdotNET.FridrichSolver(ToState);

                FridrichSolverFrom.Solve();
                FridrichSolverTo.Solve();

                // The two results are joined with one space: the From solution first, then the To
                // solution passed through CubeXUtilities.InvertAlg together with its Length. For
                // example, if the From solver gives "R U" and InvertAlg returns "F'", SOL becomes
                // "R U F'".
                string SolutionString = FridrichSolverFrom.Solution + " " + CubeXUtilities.InvertAlg(FridrichSolverTo.Solution, FridrichSolverTo.Length);

                SolutionDialog.Dismiss();

                // KociembaSolver receives the joined moves as SOL, the From state as STAT and PAT
                // set to true. This activity is not finished, so it stays on the back stack.
                StartActivity(new Intent(this, typeof(KociembaSolver)).PutExtra("SOL", SolutionString).PutExtra("STAT", FromState).PutExtra("PAT", true));
            }));

            // Ad setup runs last, after all the UI wiring is done.
            AdManager();

            // Both sizing passes are posted so they run after the holders have been measured.
            // Calling them directly here would read zero heights and widths.
            FromCubeStateHolder.Post(() => 
            FromCubeStateHolder_GlobalLayout());

            ToCubeStateHolder.Post(() =>
            ToCubeStateHolder_GlobalLayout());            
        }

        /// <summary>
        /// Swaps the two strings and repaints both grids while they are faded out. The strings are
        /// exchanged first, the grids fade for 150 ms, the await waits the same 150 ms, and then
        /// UpdateState repaints both before they fade back in.
        /// </summary>
        async void SwapButtonClick(object sender, EventArgs e)
        {
            // Taps are ignored while SwapWatcher reports the button's spin as still animating.
            if (SwapWatcher.Animating)
                return;
            // A plain three-step exchange, so each string ends up on the other side unchanged.
            string temp = FromState;
            FromState = ToState;
            ToState = temp;
            // The 180° spin takes 175 ms, a little longer than the 150 ms fade.
            SwapButton.Animate().RotationBy(180).SetDuration(175).Start();
            FromCubeStateHolder.Animate().Alpha(0).SetDuration(150).Start();
            ToCubeStateHolder.Animate().Alpha(0).SetDuration(150).Start();

            // The await resumes on the UI thread's synchronisation context, so the UpdateState
            // calls below touch the views from the correct thread.
            await Task.Delay(150);       

            // Both sides are repainted, since each one now shows the other's former string.
            UpdateState(1);
            UpdateState(2);

            FromCubeStateHolder.Animate().Alpha(1).SetDuration(150).Start();
            ToCubeStateHolder.Animate().Alpha(1).SetDuration(150).Start();
        }

        /// <summary>
        /// Requests camera permission under request code c: 1 for From, 2 for To. When the system
        /// says a rationale should be shown, a CameraPermission toast appears first. The request
        /// itself is made either way.
        /// </summary>
        void RequestCameraPermission(int c)
        {
            if (ShouldShowRequestPermissionRationale(Android.Manifest.Permission.Camera))
            {
                Toast.MakeText(this, Resources.GetString(Resource.String.CameraPermission), ToastLength.Short).Show();
                AndroidX.Core.App.ActivityCompat.RequestPermissions(this, new String[] { Android.Manifest.Permission.Camera }, c);
            }
            else
            {
                AndroidX.Core.App.ActivityCompat.RequestPermissions(this, new String[] { Android.Manifest.Permission.Camera }, c);
            }
        }

        /// <summary>
        /// Replays the camera launch that was waiting for permission, choosing the side by request
        /// code. Only the first grant result is checked. An empty result array or a denial shows
        /// the Permission_Rational toast.
        /// </summary>
        public override void OnRequestPermissionsResult(int requestCode, String[] permissions, Permission[] grantResults)
        {
            if (grantResults.Length > 0 && grantResults[0] == Permission.Granted)
            {
                // A granted result with a code other than 1 or 2 does nothing.
                switch (requestCode)
                {
                    case 1:
                        // This matches the From menu's CameraInput launch exactly, including the
                        // Finish that closes this screen.
                        StartActivity(new Intent(this, typeof(CameraInput)).PutExtra("ToState", ToState).PutExtra("FromState", FromState).PutExtra("From", true));
                        Finish();
                        break;
                    case 2:
                        // This matches the To menu's CameraInput launch exactly.
                        StartActivity(new Intent(this, typeof(CameraInput)).PutExtra("ToState", ToState).PutExtra("FromState", FromState).PutExtra("To", true));
                        Finish();
                        break;
                }
            }
            else
                Toast.MakeText(this, Resources.GetString(Resource.String.Permission_Rational), ToastLength.Short).Show();
        }

        /// <summary>
        /// Repaints one grid from its string: 1 means From and 2 means To, and any other value
        /// repaints nothing. Each view n takes the colour of character n-1, so the string must hold
        /// at least 54 characters, and the centre indices are skipped. Afterwards SwapButton is
        /// revealed if it is not yet visible.
        /// </summary>
        void UpdateState(int FromOrTo)
        {
            switch (FromOrTo)
            {
                case 1:
                    // From_1 shows FromState[0]. For example, the placeholder's 's' at index 0 is
                    // painted #C0C0C0 by CharToColor.
                    From_1.SetBackgroundColor(CharToColor(FromState[0]));
                    From_2.SetBackgroundColor(CharToColor(FromState[1]));
                    From_3.SetBackgroundColor(CharToColor(FromState[2]));
                    From_4.SetBackgroundColor(CharToColor(FromState[3]));
                    From_6.SetBackgroundColor(CharToColor(FromState[5]));
                    From_7.SetBackgroundColor(CharToColor(FromState[6]));
                    From_8.SetBackgroundColor(CharToColor(FromState[7]));
                    From_9.SetBackgroundColor(CharToColor(FromState[8]));
                    From_10.SetBackgroundColor(CharToColor(FromState[9]));
                    From_11.SetBackgroundColor(CharToColor(FromState[10]));
                    From_12.SetBackgroundColor(CharToColor(FromState[11]));
                    From_13.SetBackgroundColor(CharToColor(FromState[12]));
                    From_15.SetBackgroundColor(CharToColor(FromState[14]));
                    From_16.SetBackgroundColor(CharToColor(FromState[15]));
                    From_17.SetBackgroundColor(CharToColor(FromState[16]));
                    From_18.SetBackgroundColor(CharToColor(FromState[17]));
                    From_19.SetBackgroundColor(CharToColor(FromState[18]));
                    From_20.SetBackgroundColor(CharToColor(FromState[19]));
                    From_21.SetBackgroundColor(CharToColor(FromState[20]));
                    From_22.SetBackgroundColor(CharToColor(FromState[21]));
                    From_24.SetBackgroundColor(CharToColor(FromState[23]));
                    From_25.SetBackgroundColor(CharToColor(FromState[24]));
                    From_26.SetBackgroundColor(CharToColor(FromState[25]));
                    From_27.SetBackgroundColor(CharToColor(FromState[26]));
                    From_28.SetBackgroundColor(CharToColor(FromState[27]));
                    From_29.SetBackgroundColor(CharToColor(FromState[28]));
                    From_30.SetBackgroundColor(CharToColor(FromState[29]));
                    From_31.SetBackgroundColor(CharToColor(FromState[30]));
                    From_33.SetBackgroundColor(CharToColor(FromState[32]));
                    From_34.SetBackgroundColor(CharToColor(FromState[33]));
                    From_35.SetBackgroundColor(CharToColor(FromState[34]));
                    From_36.SetBackgroundColor(CharToColor(FromState[35]));
                    From_37.SetBackgroundColor(CharToColor(FromState[36]));
                    From_38.SetBackgroundColor(CharToColor(FromState[37]));
                    From_39.SetBackgroundColor(CharToColor(FromState[38]));
                    From_40.SetBackgroundColor(CharToColor(FromState[39]));
                    From_42.SetBackgroundColor(CharToColor(FromState[41]));
                    From_43.SetBackgroundColor(CharToColor(FromState[42]));
                    From_44.SetBackgroundColor(CharToColor(FromState[43]));
                    From_45.SetBackgroundColor(CharToColor(FromState[44]));
                    From_46.SetBackgroundColor(CharToColor(FromState[45]));
                    From_47.SetBackgroundColor(CharToColor(FromState[46]));
                    From_48.SetBackgroundColor(CharToColor(FromState[47]));
                    From_49.SetBackgroundColor(CharToColor(FromState[48]));
                    From_51.SetBackgroundColor(CharToColor(FromState[50]));
                    From_52.SetBackgroundColor(CharToColor(FromState[51]));
                    From_53.SetBackgroundColor(CharToColor(FromState[52]));
                    From_54.SetBackgroundColor(CharToColor(FromState[53]));
                    break;
                case 2:
                    // This uses the same index mapping as the From grid, reading ToState instead.
                    To_1.SetBackgroundColor(CharToColor(ToState[0]));
                    To_2.SetBackgroundColor(CharToColor(ToState[1]));
                    To_3.SetBackgroundColor(CharToColor(ToState[2]));
                    To_4.SetBackgroundColor(CharToColor(ToState[3]));
                    To_6.SetBackgroundColor(CharToColor(ToState[5]));
                    To_7.SetBackgroundColor(CharToColor(ToState[6]));
                    To_8.SetBackgroundColor(CharToColor(ToState[7]));
                    To_9.SetBackgroundColor(CharToColor(ToState[8]));
                    To_10.SetBackgroundColor(CharToColor(ToState[9]));
                    To_11.SetBackgroundColor(CharToColor(ToState[10]));
                    To_12.SetBackgroundColor(CharToColor(ToState[11]));
                    To_13.SetBackgroundColor(CharToColor(ToState[12]));
                    To_15.SetBackgroundColor(CharToColor(ToState[14]));
                    To_16.SetBackgroundColor(CharToColor(ToState[15]));
                    To_17.SetBackgroundColor(CharToColor(ToState[16]));
                    To_18.SetBackgroundColor(CharToColor(ToState[17]));
                    To_19.SetBackgroundColor(CharToColor(ToState[18]));
                    To_20.SetBackgroundColor(CharToColor(ToState[19]));
                    To_21.SetBackgroundColor(CharToColor(ToState[20]));
                    To_22.SetBackgroundColor(CharToColor(ToState[21]));
                    To_24.SetBackgroundColor(CharToColor(ToState[23]));
                    To_25.SetBackgroundColor(CharToColor(ToState[24]));
                    To_26.SetBackgroundColor(CharToColor(ToState[25]));
                    To_27.SetBackgroundColor(CharToColor(ToState[26]));
                    To_28.SetBackgroundColor(CharToColor(ToState[27]));
                    To_29.SetBackgroundColor(CharToColor(ToState[28]));
                    To_30.SetBackgroundColor(CharToColor(ToState[29]));
                    To_31.SetBackgroundColor(CharToColor(ToState[30]));
                    To_33.SetBackgroundColor(CharToColor(ToState[32]));
                    To_34.SetBackgroundColor(CharToColor(ToState[33]));
                    To_35.SetBackgroundColor(CharToColor(ToState[34]));
                    To_36.SetBackgroundColor(CharToColor(ToState[35]));
                    To_37.SetBackgroundColor(CharToColor(ToState[36]));
                    To_38.SetBackgroundColor(CharToColor(ToState[37]));
                    To_39.SetBackgroundColor(CharToColor(ToState[38]));
                    To_40.SetBackgroundColor(CharToColor(ToState[39]));
                    To_42.SetBackgroundColor(CharToColor(ToState[41]));
                    To_43.SetBackgroundColor(CharToColor(ToState[42]));
                    To_44.SetBackgroundColor(CharToColor(ToState[43]));
                    To_45.SetBackgroundColor(CharToColor(ToState[44]));
                    To_46.SetBackgroundColor(CharToColor(ToState[45]));
                    To_47.SetBackgroundColor(CharToColor(ToState[46]));
                    To_48.SetBackgroundColor(CharToColor(ToState[47]));
                    To_49.SetBackgroundColor(CharToColor(ToState[48]));
                    To_51.SetBackgroundColor(CharToColor(ToState[50]));
                    To_52.SetBackgroundColor(CharToColor(ToState[51]));
                    To_53.SetBackgroundColor(CharToColor(ToState[52]));
                    To_54.SetBackgroundColor(CharToColor(ToState[53]));
                    break;
            }
            // The first repaint of either side fades SwapButton in over 500 ms. Later calls skip
            // this step because the button is already visible.
            if (SwapButton.Visibility != ViewStates.Visible)
            {
                SwapButton.Visibility = ViewStates.Visible;
                SwapButton.Animate().Alpha(1).SetDuration(500).Start();
            }
        }

        /// <summary>
        /// Maps a sticker letter to a colour. When the custom scheme is enabled, g, o, b, r, y and
        /// w use SchemeColors indices 0 to 5, and those entries must parse with Color.ParseColor.
        /// Otherwise built-in colours are used. The same index order colours the centres in
        /// Get_References.
        /// </summary>
        Color CharToColor(char v)
        {
            switch (v)
            {
                case 'g':
                    // With the custom scheme off, 'g' becomes RGB(0, 170, 0). With it on, 'g'
                    // takes whatever colour string SchemeColors[0] holds.
                    return Settings.UserPeferences.CustomSchemeEnabled ? Color.ParseColor(Settings.Properties.SchemeColors[0]) : Color.Rgb(0, 170, 0);
                case 'o':
                    return Settings.UserPeferences.CustomSchemeEnabled ? Color.ParseColor(Settings.Properties.SchemeColors[1]) : Color.Rgb(255, 102, 0);
                case 'b':
                    return Settings.UserPeferences.CustomSchemeEnabled ? Color.ParseColor(Settings.Properties.SchemeColors[2]) : Color.Rgb(0, 97, 255);
                case 'r':
                    return Settings.UserPeferences.CustomSchemeEnabled ? Color.ParseColor(Settings.Properties.SchemeColors[3]) : Color.Red;
                case 'y':
                    return Settings.UserPeferences.CustomSchemeEnabled ? Color.ParseColor(Settings.Properties.SchemeColors[4]) : Color.Rgb(238, 221, 0);
                case 'w':
                    return Settings.UserPeferences.CustomSchemeEnabled ? Color.ParseColor(Settings.Properties.SchemeColors[5]) : Color.White;
                // Unset stickers get a fixed grey whatever the scheme setting.
                case 's':
                    return Color.ParseColor("#C0C0C0");
                // Any other character, uppercase letters included, falls back to Color.Silver
                // instead of throwing.
                default:
                    return Color.Silver;
            }
        }

        /// <summary>
        /// Caches the 96 non-centre sticker views in the fields that UpdateState paints. It must
        /// run after SetContentView, since FindViewById searches the inflated layout and would
        /// return null before it.
        /// </summary>
        void Get_References()
        {
            From_1 = FindViewById<ImageView>(Resource.Id.From_1);
            From_2 = FindViewById<ImageView>(Resource.Id.From_2);
            From_3 = FindViewById<ImageView>(Resource.Id.From_3);
            From_4 = FindViewById<ImageView>(Resource.Id.From_4);
            From_6 = FindViewById<ImageView>(Resource.Id.From_6);
            From_7 = FindViewById<ImageView>(Resource.Id.From_7);
            From_8 = FindViewById<ImageView>(Resource.Id.From_8);
            From_9 = FindViewById<ImageView>(Resource.Id.From_9);
            From_10 = FindViewById<ImageView>(Resource.Id.From_10);
            From_11 = FindViewById<ImageView>(Resource.Id.From_11);
            From_12 = FindViewById<ImageView>(Resource.Id.From_12);
            From_13 = FindViewById<ImageView>(Resource.Id.From_13);
            From_15 = FindViewById<ImageView>(Resource.Id.From_15);
            From_16 = FindViewById<ImageView>(Resource.Id.From_16);
            From_17 = FindViewById<ImageView>(Resource.Id.From_17);
            From_18 = FindViewById<ImageView>(Resource.Id.From_18);
            From_19 = FindViewById<ImageView>(Resource.Id.From_19);
            From_20 = FindViewById<ImageView>(Resource.Id.From_20);
            From_21 = FindViewById<ImageView>(Resource.Id.From_21);
            From_22 = FindViewById<ImageView>(Resource.Id.From_22);
            From_24 = FindViewById<ImageView>(Resource.Id.From_24);
            From_25 = FindViewById<ImageView>(Resource.Id.From_25);
            From_26 = FindViewById<ImageView>(Resource.Id.From_26);
            From_27 = FindViewById<ImageView>(Resource.Id.From_27);
            From_28 = FindViewById<ImageView>(Resource.Id.From_28);
            From_29 = FindViewById<ImageView>(Resource.Id.From_29);
            From_30 = FindViewById<ImageView>(Resource.Id.From_30);
            From_31 = FindViewById<ImageView>(Resource.Id.From_31);
            From_33 = FindViewById<ImageView>(Resource.Id.From_33);
            From_34 = FindViewById<ImageView>(Resource.Id.From_34);
            From_35 = FindViewById<ImageView>(Resource.Id.From_35);
            From_36 = FindViewById<ImageView>(Resource.Id.From_36);
            From_37 = FindViewById<ImageView>(Resource.Id.From_37);
            From_38 = FindViewById<ImageView>(Resource.Id.From_38);
            From_39 = FindViewById<ImageView>(Resource.Id.From_39);
            From_40 = FindViewById<ImageView>(Resource.Id.From_40);
            From_42 = FindViewById<ImageView>(Resource.Id.From_42);
            From_43 = FindViewById<ImageView>(Resource.Id.From_43);
            From_44 = FindViewById<ImageView>(Resource.Id.From_44);
            From_45 = FindViewById<ImageView>(Resource.Id.From_45);
            From_46 = FindViewById<ImageView>(Resource.Id.From_46);
            From_47 = FindViewById<ImageView>(Resource.Id.From_47);
            From_48 = FindViewById<ImageView>(Resource.Id.From_48);
            From_49 = FindViewById<ImageView>(Resource.Id.From_49);
            From_51 = FindViewById<ImageView>(Resource.Id.From_51);
            From_52 = FindViewById<ImageView>(Resource.Id.From_52);
            From_53 = FindViewById<ImageView>(Resource.Id.From_53);
            From_54 = FindViewById<ImageView>(Resource.Id.From_54);
            To_1 = FindViewById<ImageView>(Resource.Id.To_1);
            To_2 = FindViewById<ImageView>(Resource.Id.To_2);
            To_3 = FindViewById<ImageView>(Resource.Id.To_3);
            To_4 = FindViewById<ImageView>(Resource.Id.To_4);
            To_6 = FindViewById<ImageView>(Resource.Id.To_6);
            To_7 = FindViewById<ImageView>(Resource.Id.To_7);
            To_8 = FindViewById<ImageView>(Resource.Id.To_8);
            To_9 = FindViewById<ImageView>(Resource.Id.To_9);
            To_10 = FindViewById<ImageView>(Resource.Id.To_10);
            To_11 = FindViewById<ImageView>(Resource.Id.To_11);
            To_12 = FindViewById<ImageView>(Resource.Id.To_12);
            To_13 = FindViewById<ImageView>(Resource.Id.To_13);
            To_15 = FindViewById<ImageView>(Resource.Id.To_15);
            To_16 = FindViewById<ImageView>(Resource.Id.To_16);
            To_17 = FindViewById<ImageView>(Resource.Id.To_17);
            To_18 = FindViewById<ImageView>(Resource.Id.To_18);
            To_19 = FindViewById<ImageView>(Resource.Id.To_19);
            To_20 = FindViewById<ImageView>(Resource.Id.To_20);
            To_21 = FindViewById<ImageView>(Resource.Id.To_21);
            To_22 = FindViewById<ImageView>(Resource.Id.To_22);
            To_24 = FindViewById<ImageView>(Resource.Id.To_24);
            To_25 = FindViewById<ImageView>(Resource.Id.To_25);
            To_26 = FindViewById<ImageView>(Resource.Id.To_26);
            To_27 = FindViewById<ImageView>(Resource.Id.To_27);
            To_28 = FindViewById<ImageView>(Resource.Id.To_28);
            To_29 = FindViewById<ImageView>(Resource.Id.To_29);
            To_30 = FindViewById<ImageView>(Resource.Id.To_30);
            To_31 = FindViewById<ImageView>(Resource.Id.To_31);
            To_33 = FindViewById<ImageView>(Resource.Id.To_33);
            To_34 = FindViewById<ImageView>(Resource.Id.To_34);
            To_35 = FindViewById<ImageView>(Resource.Id.To_35);
            To_36 = FindViewById<ImageView>(Resource.Id.To_36);
            To_37 = FindViewById<ImageView>(Resource.Id.To_37);
            To_38 = FindViewById<ImageView>(Resource.Id.To_38);
            To_39 = FindViewById<ImageView>(Resource.Id.To_39);
            To_40 = FindViewById<ImageView>(Resource.Id.To_40);
            To_42 = FindViewById<ImageView>(Resource.Id.To_42);
            To_43 = FindViewById<ImageView>(Resource.Id.To_43);
            To_44 = FindViewById<ImageView>(Resource.Id.To_44);
            To_45 = FindViewById<ImageView>(Resource.Id.To_45);
            To_46 = FindViewById<ImageView>(Resource.Id.To_46);
            To_47 = FindViewById<ImageView>(Resource.Id.To_47);
            To_48 = FindViewById<ImageView>(Resource.Id.To_48);
            To_49 = FindViewById<ImageView>(Resource.Id.To_49);
            To_51 = FindViewById<ImageView>(Resource.Id.To_51);
            To_52 = FindViewById<ImageView>(Resource.Id.To_52);
            To_53 = FindViewById<ImageView>(Resource.Id.To_53);
            To_54 = FindViewById<ImageView>(Resource.Id.To_54);

            // Centre stickers are not cached. They are looked up once here and coloured from
            // SchemeColors in the same g, o, b, r, y, w order as CharToColor. With the custom
            // scheme off, they keep whatever the layout gives them.
            if (Settings.UserPeferences.CustomSchemeEnabled)
            {
                FindViewById<ImageView>(Resource.Id.From_5).SetBackgroundColor(Color.ParseColor(Settings.Properties.SchemeColors[0]));
                FindViewById<ImageView>(Resource.Id.From_14).SetBackgroundColor(Color.ParseColor(Settings.Properties.SchemeColors[1]));
                FindViewById<ImageView>(Resource.Id.From_23).SetBackgroundColor(Color.ParseColor(Settings.Properties.SchemeColors[2]));
                FindViewById<ImageView>(Resource.Id.From_32).SetBackgroundColor(Color.ParseColor(Settings.Properties.SchemeColors[3]));
                FindViewById<ImageView>(Resource.Id.From_41).SetBackgroundColor(Color.ParseColor(Settings.Properties.SchemeColors[4]));
                FindViewById<ImageView>(Resource.Id.From_50).SetBackgroundColor(Color.ParseColor(Settings.Properties.SchemeColors[5]));

                FindViewById<ImageView>(Resource.Id.To_5).SetBackgroundColor(Color.ParseColor(Settings.Properties.SchemeColors[0]));
                FindViewById<ImageView>(Resource.Id.To_14).SetBackgroundColor(Color.ParseColor(Settings.Properties.SchemeColors[1]));
                FindViewById<ImageView>(Resource.Id.To_23).SetBackgroundColor(Color.ParseColor(Settings.Properties.SchemeColors[2]));
                FindViewById<ImageView>(Resource.Id.To_32).SetBackgroundColor(Color.ParseColor(Settings.Properties.SchemeColors[3]));
                FindViewById<ImageView>(Resource.Id.To_41).SetBackgroundColor(Color.ParseColor(Settings.Properties.SchemeColors[4]));
                FindViewById<ImageView>(Resource.Id.To_50).SetBackgroundColor(Color.ParseColor(Settings.Properties.SchemeColors[5]));
            }
        }

        /// <summary>
        /// A touch listener that turns a press and release into an action, with press and release
        /// feedback. The view it is attached to must be a TextView because of the casts inside
        /// OnTouch.
        /// </summary>
        class AyAnimListener : Java.Lang.Object, View.IOnTouchListener
        {
            /// <summary>
            /// The owning activity, used as the context for loading the press and release
            /// animations.
            /// </summary>
            PatternSolver mContext;
            Action OnPress;
            /// <summary>
            /// The rectangle is static, so every instance shares one. Each Down overwrites it with
            /// the touched view's bounds in its parent's coordinates.
            /// </summary>
            static Rect rect;
            /// <summary>
            /// This flag is per instance. It is set when the finger leaves the view during a press
            /// and cleared by the next Up.
            /// </summary>
            bool Cancelled;
            public AyAnimListener(PatternSolver C, Action A)
            {
                mContext = C;
                OnPress = A;
            }
            /// <summary>
            /// Down plays the press animation, tints the text green and records the bounds. A Move
            /// outside those bounds cancels the press once, and Up runs OnPress only if it was not
            /// cancelled. Returning true consumes every event, so ordinary Click handlers on the
            /// same view would not fire.
            /// </summary>
            public bool OnTouch(View v, MotionEvent e)
            {
                switch (e.Action)
                {
                    case MotionEventActions.Down:
                        // The press animation and green tint give feedback straight away. They are
                        // undone either on release or when the finger leaves the view.
                        v.StartAnimation(AnimationUtils.LoadAnimation(mContext, Resource.Animation.button_pressed));
                        ((TextView)v).SetTextColor(Color.ParseColor("#29CC29"));
                        // Left, Top, Right and Bottom are relative to the parent, so the Move
                        // check converts the touch point into that same space.
                        rect = new Rect(v.Left, v.Top, v.Right, v.Bottom);
                        break;
                    case MotionEventActions.Up:
                        // Cancelled marks a cancelled press. When it is set, the matching Up only
                        // clears it, so the next press starts fresh.
                        if (!Cancelled)
                        {
                            v.StartAnimation(AnimationUtils.LoadAnimation(mContext, Resource.Animation.button_released));
                            ((TextView)v).SetTextColor(Color.White);
                            // The action runs after the release animation starts.
                            OnPress();
                        }
                        else
                            Cancelled = false;
                        break;
                    case MotionEventActions.Move:
                        // GetX and GetY are relative to the view itself, and adding Left and Top
                        // converts them. A view at Left 100, Top 200 touched at (30, 10) gives
                        // (130, 210), which is tested against the Down rectangle. The !Cancelled
                        // check makes the release animation play only once per press.
                        if (!Cancelled && !rect.Contains(v.Left + (int)e.GetX(), v.Top + (int)e.GetY()))
                        {
                            v.StartAnimation(AnimationUtils.LoadAnimation(mContext, Resource.Animation.button_released));
                            ((TextView)v).SetTextColor(Color.White);
                            // After this, the matching Up only clears the flag and does not call
                            // OnPress.
                            Cancelled = true;
                        }
                        break;
                    default:
                        break;
                }
                return true;
            }
        }

        #region Rotate_Functions

        /// <summary>
        /// Finds the largest sticker size, in pixels, at which the From net fits its holder: nine
        /// stickers high and twelve wide, plus 2 px. It starts from FromFace_1's current height and
        /// steps down by one.
        /// </summary>
        void FromCubeStateHolder_GlobalLayout()
        {
            var fKnife = FindViewById(Resource.Id.FromFace_1);
            int size = fKnife.Height;

            // For a 400×600 holder and a start of 50: 9·50+2 = 452 > 400, so the size drops. At
            // 44, 9·44+2 = 398 ≤ 400 and 12·44+2 = 530 ≤ 600, so 44 is used. A start size that
            // already fits is kept, because the loop never grows it.
            while (size * 9 + 2 > FromCubeStateHolder.Height || size * 12 + 2 > FromCubeStateHolder.Width)
                size--;

            // FromFace_1 itself is not resized here. Only FromFace_2 to FromFace_5 get new layout
            // parameters.
            FixFromCubeletSize(size);

            // Changed LayoutParameters only take effect on the next layout pass, and this request
            // triggers one.
            fKnife.RequestLayout();
        }

        /// <summary>
        /// The same computation for the To net, using ToFace_1 and the To holder.
        /// </summary>
        void ToCubeStateHolder_GlobalLayout()
        {
            var fKnife = FindViewById(Resource.Id.ToFace_1);
            int size = fKnife.Height;

            while (size * 9 + 2 > ToCubeStateHolder.Height || size * 12 + 2 > ToCubeStateHolder.Width)
                size--;

            FixToCubeletSize(size);

            fKnife.RequestLayout();
        }

        /// <summary>
        /// Sets the four face containers from a sticker size. FromFace_3 becomes 3 stickers wide
        /// and 9 tall, and the others 3 by 3. With size 44 that is 132×396 and 132×132 px. The
        /// values are written into the existing LayoutParameters objects and applied on the
        /// following layout.
        /// </summary>
        void FixFromCubeletSize(int Size)
        {
            var mPartC = FindViewById(Resource.Id.FromFace_2).LayoutParameters;
            var mPartD = FindViewById(Resource.Id.FromFace_3).LayoutParameters;
            var mPartE = FindViewById(Resource.Id.FromFace_4).LayoutParameters;
            var mPartF = FindViewById(Resource.Id.FromFace_5).LayoutParameters;

            mPartC.Height = Size * 3;
            mPartD.Height = Size * 9;
            mPartE.Height = Size * 3;
            mPartF.Height = Size * 3;

            mPartC.Width = Size * 3;
            mPartD.Width = Size * 3;
            mPartE.Width = Size * 3;
            mPartF.Width = Size * 3;
        }

        /// <summary>
        /// Mirrors FixFromCubeletSize for the ToFace views, with the same 3×3 and 3×9 proportions.
        /// </summary>
        void FixToCubeletSize(int Size)
        {
            var mPartC = FindViewById(Resource.Id.ToFace_2).LayoutParameters;
            var mPartD = FindViewById(Resource.Id.ToFace_3).LayoutParameters;
            var mPartE = FindViewById(Resource.Id.ToFace_4).LayoutParameters;
            var mPartF = FindViewById(Resource.Id.ToFace_5).LayoutParameters;

            mPartC.Height = Size * 3;
            mPartD.Height = Size * 9;
            mPartE.Height = Size * 3;
            mPartF.Height = Size * 3;

            mPartC.Width = Size * 3;
            mPartD.Width = Size * 3;
            mPartE.Width = Size * 3;
            mPartF.Width = Size * 3;
        }

        /// <summary>
        /// Applies one move to a 54-character state in place. The first character picks which of
        /// six 9-sticker blocks turns, and an optional second character means counter-clockwise (')
        /// or a half turn (2). Every branch is a permutation: letters only move, and indices 4, 13,
        /// 22, 31, 40 and 49 are never touched.
        /// </summary>
        void Rotate(string Move, char[] ChangeState)
        {
            int face = 0;
            // Only uppercase R, U, F, B, D and L are recognised. Anything else leaves face at 0,
            // no case below matches, and the array is returned unchanged.
            if (Move[0] == 'R' ||
                Move[0] == 'U' ||
                Move[0] == 'F' ||
                Move[0] == 'B' ||
                Move[0] == 'D' ||
                Move[0] == 'L')
            {
                // The mapping is R 1, U 2, F 3, L 4, B 5, D 6. ToLower only affects which case
                // labels are written, since the check above already rules out lowercase input.
                switch (Char.ToLower(Move[0]))
                {
                    case 'r':
                        face = 1;
                        break;
                    case 'u':
                        face = 2;
                        break;
                    case 'f':
                        face = 3;
                        break;
                    case 'l':
                        face = 4;
                        break;
                    case 'b':
                        face = 5;
                        break;
                    case 'd':
                        face = 6;
                        break;
                }
            }
            int ind, t;
            // A one-character move such as "R" throws on Move[1], and the catch treats it as a
            // plain quarter turn. Any second character other than ' or 2 is also a quarter turn.
            try
            {
                if (Move[1] == '\'')
                {
                    ind = -1;
                    t = 1;
                }
                else if (Move[1] == '2')
                {
                    ind = 1;
                    t = 2;
                }
                else
                {
                    ind = 1;
                    t = 1;
                }
            }
            catch (IndexOutOfRangeException)
            {
                ind = 1;
                t = 1;
            }
            // While the side strips shift, a, b and c keep the first strip's three stickers.
            // Afterwards a and b keep one corner and one edge of the turning block while its two
            // rings shift.
            char a, b, c;
            switch (face)
            {
                // R turns block 9–17. Its side strips cycle through indices 2/5/8, 51–53, 18/21/24
                // and 36–38.
                case 1:
                    switch (t)
                    {
                        case 1:
                            if (ind == 1)
                            {
                                // For clockwise R, 8, 5, 2 take 51, 52, 53; those take 18, 21, 24;
                                // those take 38, 37, 36; and 38, 37, 36 take the saved 8, 5, 2.
                                // Each slot is read before it is overwritten, so the order of
                                // these assignments matters.
                                a = ChangeState[8];
                                b = ChangeState[5];
                                c = ChangeState[2];
                                ChangeState[8] = ChangeState[51];
                                ChangeState[5] = ChangeState[52];
                                ChangeState[2] = ChangeState[53];
                                ChangeState[51] = ChangeState[18];
                                ChangeState[52] = ChangeState[21];
                                ChangeState[53] = ChangeState[24];
                                ChangeState[18] = ChangeState[38];
                                ChangeState[21] = ChangeState[37];
                                ChangeState[24] = ChangeState[36];
                                ChangeState[38] = a;
                                ChangeState[37] = b;
                                ChangeState[36] = c;
                                // The block 9–17 turn is two 4-cycles: corners 9 ← 15 ← 17 ← 11 ←
                                // old 9, and edges 10 ← 12 ← 16 ← 14 ← old 10.
                                a = ChangeState[9];
                                b = ChangeState[10];
                                ChangeState[9] = ChangeState[15];
                                ChangeState[10] = ChangeState[12];
                                ChangeState[15] = ChangeState[17];
                                ChangeState[12] = ChangeState[16];
                                ChangeState[17] = ChangeState[11];
                                ChangeState[16] = ChangeState[14];
                                ChangeState[11] = a;
                                ChangeState[14] = b;
                            }
                            else if (ind == -1)
                            {
                                // Counter-clockwise R runs each cycle backwards: 2, 5, 8 take 36,
                                // 37, 38, and so on until 53, 52, 51 take the saved 2, 5, 8.
                                // Applying this after the clockwise branch restores the original
                                // array.
                                a = ChangeState[2];
                                b = ChangeState[5];
                                c = ChangeState[8];
                                ChangeState[2] = ChangeState[36];
                                ChangeState[5] = ChangeState[37];
                                ChangeState[8] = ChangeState[38];
                                ChangeState[36] = ChangeState[24];
                                ChangeState[37] = ChangeState[21];
                                ChangeState[38] = ChangeState[18];
                                ChangeState[24] = ChangeState[53];
                                ChangeState[21] = ChangeState[52];
                                ChangeState[18] = ChangeState[51];
                                ChangeState[53] = a;
                                ChangeState[52] = b;
                                ChangeState[51] = c;
                                b = ChangeState[10];
                                a = ChangeState[9];
                                ChangeState[10] = ChangeState[14];
                                ChangeState[9] = ChangeState[11];
                                ChangeState[14] = ChangeState[16];
                                ChangeState[11] = ChangeState[17];
                                ChangeState[16] = ChangeState[12];
                                ChangeState[17] = ChangeState[15];
                                ChangeState[12] = b;
                                ChangeState[15] = a;
                            }
                            break;
                        case 2:
                            // A half turn is the clockwise quarter turn written out twice in a
                            // row, not a separate permutation.
                            a = ChangeState[8];
                            b = ChangeState[5];
                            c = ChangeState[2];
                            ChangeState[8] = ChangeState[51];
                            ChangeState[5] = ChangeState[52];
                            ChangeState[2] = ChangeState[53];
                            ChangeState[51] = ChangeState[18];
                            ChangeState[52] = ChangeState[21];
                            ChangeState[53] = ChangeState[24];
                            ChangeState[18] = ChangeState[38];
                            ChangeState[21] = ChangeState[37];
                            ChangeState[24] = ChangeState[36];
                            ChangeState[38] = a;
                            ChangeState[37] = b;
                            ChangeState[36] = c;
                            a = ChangeState[9];
                            b = ChangeState[10];
                            ChangeState[9] = ChangeState[15];
                            ChangeState[10] = ChangeState[12];
                            ChangeState[15] = ChangeState[17];
                            ChangeState[12] = ChangeState[16];
                            ChangeState[17] = ChangeState[11];
                            ChangeState[16] = ChangeState[14];
                            ChangeState[11] = a;
                            ChangeState[14] = b;
                            a = ChangeState[8];
                            b = ChangeState[5];
                            c = ChangeState[2];
                            ChangeState[8] = ChangeState[51];
                            ChangeState[5] = ChangeState[52];
                            ChangeState[2] = ChangeState[53];
                            ChangeState[51] = ChangeState[18];
                            ChangeState[52] = ChangeState[21];
                            ChangeState[53] = ChangeState[24];
                            ChangeState[18] = ChangeState[38];
                            ChangeState[21] = ChangeState[37];
                            ChangeState[24] = ChangeState[36];
                            ChangeState[38] = a;
                            ChangeState[37] = b;
                            ChangeState[36] = c;
                            a = ChangeState[9];
                            b = ChangeState[10];
                            ChangeState[9] = ChangeState[15];
                            ChangeState[10] = ChangeState[12];
                            ChangeState[15] = ChangeState[17];
                            ChangeState[12] = ChangeState[16];
                            ChangeState[17] = ChangeState[11];
                            ChangeState[16] = ChangeState[14];
                            ChangeState[11] = a;
                            ChangeState[14] = b;
                            break;
                    }
                    break;
                // U turns block 36–44. Its strips are the first three indices of each of the
                // blocks 0–8, 9–17, 18–26 and 27–35.
                case 2:
                    switch (t)
                    {
                        case 1:
                            if (ind == 1)
                            {
                                // For clockwise U, 0–2 take 9–11, 9–11 take 18–20, 18–20 take
                                // 27–29, and 27–29 take the saved 0–2.
                                a = ChangeState[2];
                                b = ChangeState[1];
                                c = ChangeState[0];
                                ChangeState[2] = ChangeState[11];
                                ChangeState[1] = ChangeState[10];
                                ChangeState[0] = ChangeState[9];
                                ChangeState[11] = ChangeState[20];
                                ChangeState[10] = ChangeState[19];
                                ChangeState[9] = ChangeState[18];
                                ChangeState[20] = ChangeState[29];
                                ChangeState[19] = ChangeState[28];
                                ChangeState[18] = ChangeState[27];
                                ChangeState[29] = a;
                                ChangeState[28] = b;
                                ChangeState[27] = c;
                                // The block 36–44 rings are corners 42 ← 44 ← 38 ← 36 ← old 42,
                                // and edges 39 ← 43 ← 41 ← 37 ← old 39.
                                a = ChangeState[42];
                                b = ChangeState[39];
                                ChangeState[42] = ChangeState[44];
                                ChangeState[39] = ChangeState[43];
                                ChangeState[44] = ChangeState[38];
                                ChangeState[43] = ChangeState[41];
                                ChangeState[38] = ChangeState[36];
                                ChangeState[41] = ChangeState[37];
                                ChangeState[36] = a;
                                ChangeState[37] = b;
                            }
                            else if (ind == -1)
                            {
                                // For counter-clockwise U, 0–2 take 27–29, which take 18–20, which
                                // take 9–11, which take the saved 0–2. The face rings also run the
                                // other way.
                                a = ChangeState[0];
                                b = ChangeState[1];
                                c = ChangeState[2];
                                ChangeState[0] = ChangeState[27];
                                ChangeState[1] = ChangeState[28];
                                ChangeState[2] = ChangeState[29];
                                ChangeState[27] = ChangeState[18];
                                ChangeState[28] = ChangeState[19];
                                ChangeState[29] = ChangeState[20];
                                ChangeState[18] = ChangeState[9];
                                ChangeState[19] = ChangeState[10];
                                ChangeState[20] = ChangeState[11];
                                ChangeState[9] = a;
                                ChangeState[10] = b;
                                ChangeState[11] = c;
                                a = ChangeState[42];
                                b = ChangeState[39];
                                ChangeState[42] = ChangeState[36];
                                ChangeState[39] = ChangeState[37];
                                ChangeState[36] = ChangeState[38];
                                ChangeState[37] = ChangeState[41];
                                ChangeState[38] = ChangeState[44];
                                ChangeState[41] = ChangeState[43];
                                ChangeState[44] = a;
                                ChangeState[43] = b;
                            }
                            break;
                        case 2:
                            // The U half turn repeats the clockwise steps twice.
                            a = ChangeState[2];
                            b = ChangeState[1];
                            c = ChangeState[0];
                            ChangeState[2] = ChangeState[11];
                            ChangeState[1] = ChangeState[10];
                            ChangeState[0] = ChangeState[9];
                            ChangeState[11] = ChangeState[20];
                            ChangeState[10] = ChangeState[19];
                            ChangeState[9] = ChangeState[18];
                            ChangeState[20] = ChangeState[29];
                            ChangeState[19] = ChangeState[28];
                            ChangeState[18] = ChangeState[27];
                            ChangeState[29] = a;
                            ChangeState[28] = b;
                            ChangeState[27] = c;
                            a = ChangeState[42];
                            b = ChangeState[39];
                            ChangeState[42] = ChangeState[44];
                            ChangeState[39] = ChangeState[43];
                            ChangeState[44] = ChangeState[38];
                            ChangeState[43] = ChangeState[41];
                            ChangeState[38] = ChangeState[36];
                            ChangeState[41] = ChangeState[37];
                            ChangeState[36] = a;
                            ChangeState[37] = b;
                            a = ChangeState[2];
                            b = ChangeState[1];
                            c = ChangeState[0];
                            ChangeState[2] = ChangeState[11];
                            ChangeState[1] = ChangeState[10];
                            ChangeState[0] = ChangeState[9];
                            ChangeState[11] = ChangeState[20];
                            ChangeState[10] = ChangeState[19];
                            ChangeState[9] = ChangeState[18];
                            ChangeState[20] = ChangeState[29];
                            ChangeState[19] = ChangeState[28];
                            ChangeState[18] = ChangeState[27];
                            ChangeState[29] = a;
                            ChangeState[28] = b;
                            ChangeState[27] = c;
                            a = ChangeState[42];
                            b = ChangeState[39];
                            ChangeState[42] = ChangeState[44];
                            ChangeState[39] = ChangeState[43];
                            ChangeState[44] = ChangeState[38];
                            ChangeState[43] = ChangeState[41];
                            ChangeState[38] = ChangeState[36];
                            ChangeState[41] = ChangeState[37];
                            ChangeState[36] = a;
                            ChangeState[37] = b;
                            break;
                    }
                    break;
                // F turns block 0–8.
                case 3:
                    switch (t)
                    {
                        case 1:
                            if (ind == 1)
                            {
                                // For clockwise F, 38, 41, 44 take 29, 32, 35; those take 47, 50,
                                // 53; those take 15, 12, 9; and 15, 12, 9 take the saved 38, 41,
                                // 44.
                                a = ChangeState[38];
                                b = ChangeState[41];
                                c = ChangeState[44];
                                ChangeState[38] = ChangeState[29];
                                ChangeState[41] = ChangeState[32];
                                ChangeState[44] = ChangeState[35];
                                ChangeState[29] = ChangeState[47];
                                ChangeState[32] = ChangeState[50];
                                ChangeState[35] = ChangeState[53];
                                ChangeState[47] = ChangeState[15];
                                ChangeState[50] = ChangeState[12];
                                ChangeState[53] = ChangeState[9];
                                ChangeState[15] = a;
                                ChangeState[12] = b;
                                ChangeState[9] = c;
                                // The block 0–8 rings are corners 0 ← 6 ← 8 ← 2 ← old 0, and edges
                                // 1 ← 3 ← 7 ← 5 ← old 1.
                                a = ChangeState[0];
                                b = ChangeState[1];
                                ChangeState[0] = ChangeState[6];
                                ChangeState[1] = ChangeState[3];
                                ChangeState[6] = ChangeState[8];
                                ChangeState[3] = ChangeState[7];
                                ChangeState[8] = ChangeState[2];
                                ChangeState[7] = ChangeState[5];
                                ChangeState[2] = a;
                                ChangeState[5] = b;
                            }
                            else if (ind == -1)
                            {
                                // Counter-clockwise F reverses the strip cycle: 38, 41, 44 take
                                // 15, 12, 9, and 29, 32, 35 end up with the saved values.
                                a = ChangeState[38];
                                b = ChangeState[41];
                                c = ChangeState[44];
                                ChangeState[38] = ChangeState[15];
                                ChangeState[41] = ChangeState[12];
                                ChangeState[44] = ChangeState[9];
                                ChangeState[15] = ChangeState[47];
                                ChangeState[12] = ChangeState[50];
                                ChangeState[9] = ChangeState[53];
                                ChangeState[47] = ChangeState[29];
                                ChangeState[50] = ChangeState[32];
                                ChangeState[53] = ChangeState[35];
                                ChangeState[29] = a;
                                ChangeState[32] = b;
                                ChangeState[35] = c;
                                a = ChangeState[0];
                                b = ChangeState[1];
                                ChangeState[0] = ChangeState[2];
                                ChangeState[1] = ChangeState[5];
                                ChangeState[2] = ChangeState[8];
                                ChangeState[5] = ChangeState[7];
                                ChangeState[8] = ChangeState[6];
                                ChangeState[7] = ChangeState[3];
                                ChangeState[6] = a;
                                ChangeState[3] = b;
                            }
                            break;
                        case 2:
                            // The F half turn repeats the clockwise steps twice.
                            a = ChangeState[38];
                            b = ChangeState[41];
                            c = ChangeState[44];
                            ChangeState[38] = ChangeState[29];
                            ChangeState[41] = ChangeState[32];
                            ChangeState[44] = ChangeState[35];
                            ChangeState[29] = ChangeState[47];
                            ChangeState[32] = ChangeState[50];
                            ChangeState[35] = ChangeState[53];
                            ChangeState[47] = ChangeState[15];
                            ChangeState[50] = ChangeState[12];
                            ChangeState[53] = ChangeState[9];
                            ChangeState[15] = a;
                            ChangeState[12] = b;
                            ChangeState[9] = c;
                            a = ChangeState[0];
                            b = ChangeState[1];
                            ChangeState[0] = ChangeState[6];
                            ChangeState[1] = ChangeState[3];
                            ChangeState[6] = ChangeState[8];
                            ChangeState[3] = ChangeState[7];
                            ChangeState[8] = ChangeState[2];
                            ChangeState[7] = ChangeState[5];
                            ChangeState[2] = a;
                            ChangeState[5] = b;
                            a = ChangeState[38];
                            b = ChangeState[41];
                            c = ChangeState[44];
                            ChangeState[38] = ChangeState[29];
                            ChangeState[41] = ChangeState[32];
                            ChangeState[44] = ChangeState[35];
                            ChangeState[29] = ChangeState[47];
                            ChangeState[32] = ChangeState[50];
                            ChangeState[35] = ChangeState[53];
                            ChangeState[47] = ChangeState[15];
                            ChangeState[50] = ChangeState[12];
                            ChangeState[53] = ChangeState[9];
                            ChangeState[15] = a;
                            ChangeState[12] = b;
                            ChangeState[9] = c;
                            a = ChangeState[0];
                            b = ChangeState[1];
                            ChangeState[0] = ChangeState[6];
                            ChangeState[1] = ChangeState[3];
                            ChangeState[6] = ChangeState[8];
                            ChangeState[3] = ChangeState[7];
                            ChangeState[8] = ChangeState[2];
                            ChangeState[7] = ChangeState[5];
                            ChangeState[2] = a;
                            ChangeState[5] = b;
                            break;
                    }
                    break;
                // L turns block 27–35.
                case 4:
                    switch (t)
                    {
                        case 1:
                            if (ind == 1)
                            {
                                // For clockwise L, 0, 3, 6 take 42, 43, 44; those take 26, 23, 20;
                                // those take 47, 46, 45; and 47, 46, 45 take the saved 0, 3, 6.
                                a = ChangeState[0];
                                b = ChangeState[3];
                                c = ChangeState[6];
                                ChangeState[0] = ChangeState[42];
                                ChangeState[3] = ChangeState[43];
                                ChangeState[6] = ChangeState[44];
                                ChangeState[42] = ChangeState[26];
                                ChangeState[43] = ChangeState[23];
                                ChangeState[44] = ChangeState[20];
                                ChangeState[26] = ChangeState[47];
                                ChangeState[23] = ChangeState[46];
                                ChangeState[20] = ChangeState[45];
                                ChangeState[47] = a;
                                ChangeState[46] = b;
                                ChangeState[45] = c;
                                // The block 27–35 rings are corners 27 ← 33 ← 35 ← 29 ← old 27,
                                // and edges 28 ← 30 ← 34 ← 32 ← old 28.
                                a = ChangeState[27];
                                b = ChangeState[28];
                                ChangeState[27] = ChangeState[33];
                                ChangeState[28] = ChangeState[30];
                                ChangeState[33] = ChangeState[35];
                                ChangeState[30] = ChangeState[34];
                                ChangeState[35] = ChangeState[29];
                                ChangeState[34] = ChangeState[32];
                                ChangeState[29] = a;
                                ChangeState[32] = b;
                            }
                            else if (ind == -1)
                            {
                                // For counter-clockwise L, 6, 3, 0 take 45, 46, 47 and the cycle
                                // runs backwards, ending with 44, 43, 42 taking the saved 6, 3, 0.
                                a = ChangeState[6];
                                b = ChangeState[3];
                                c = ChangeState[0];
                                ChangeState[6] = ChangeState[45];
                                ChangeState[3] = ChangeState[46];
                                ChangeState[0] = ChangeState[47];
                                ChangeState[45] = ChangeState[20];
                                ChangeState[46] = ChangeState[23];
                                ChangeState[47] = ChangeState[26];
                                ChangeState[20] = ChangeState[44];
                                ChangeState[23] = ChangeState[43];
                                ChangeState[26] = ChangeState[42];
                                ChangeState[44] = a;
                                ChangeState[43] = b;
                                ChangeState[42] = c;
                                a = ChangeState[27];
                                b = ChangeState[28];
                                ChangeState[27] = ChangeState[29];
                                ChangeState[28] = ChangeState[32];
                                ChangeState[29] = ChangeState[35];
                                ChangeState[32] = ChangeState[34];
                                ChangeState[35] = ChangeState[33];
                                ChangeState[34] = ChangeState[30];
                                ChangeState[33] = a;
                                ChangeState[30] = b;
                            }
                            break;
                        case 2:
                            // The L half turn repeats the clockwise steps twice.
                            a = ChangeState[0];
                            b = ChangeState[3];
                            c = ChangeState[6];
                            ChangeState[0] = ChangeState[42];
                            ChangeState[3] = ChangeState[43];
                            ChangeState[6] = ChangeState[44];
                            ChangeState[42] = ChangeState[26];
                            ChangeState[43] = ChangeState[23];
                            ChangeState[44] = ChangeState[20];
                            ChangeState[26] = ChangeState[47];
                            ChangeState[23] = ChangeState[46];
                            ChangeState[20] = ChangeState[45];
                            ChangeState[47] = a;
                            ChangeState[46] = b;
                            ChangeState[45] = c;
                            a = ChangeState[27];
                            b = ChangeState[28];
                            ChangeState[27] = ChangeState[33];
                            ChangeState[28] = ChangeState[30];
                            ChangeState[33] = ChangeState[35];
                            ChangeState[30] = ChangeState[34];
                            ChangeState[35] = ChangeState[29];
                            ChangeState[34] = ChangeState[32];
                            ChangeState[29] = a;
                            ChangeState[32] = b;
                            a = ChangeState[0];
                            b = ChangeState[3];
                            c = ChangeState[6];
                            ChangeState[0] = ChangeState[42];
                            ChangeState[3] = ChangeState[43];
                            ChangeState[6] = ChangeState[44];
                            ChangeState[42] = ChangeState[26];
                            ChangeState[43] = ChangeState[23];
                            ChangeState[44] = ChangeState[20];
                            ChangeState[26] = ChangeState[47];
                            ChangeState[23] = ChangeState[46];
                            ChangeState[20] = ChangeState[45];
                            ChangeState[47] = a;
                            ChangeState[46] = b;
                            ChangeState[45] = c;
                            a = ChangeState[27];
                            b = ChangeState[28];
                            ChangeState[27] = ChangeState[33];
                            ChangeState[28] = ChangeState[30];
                            ChangeState[33] = ChangeState[35];
                            ChangeState[30] = ChangeState[34];
                            ChangeState[35] = ChangeState[29];
                            ChangeState[34] = ChangeState[32];
                            ChangeState[29] = a;
                            ChangeState[32] = b;
                            break;
                    }
                    break;
                // B turns block 18–26.
                case 5:
                    switch (t)
                    {
                        case 1:
                            if (ind == 1)
                            {
                                // For clockwise B, 36, 39, 42 take 17, 14, 11; those take 45, 48,
                                // 51; those take 27, 30, 33; and 27, 30, 33 take the saved 36, 39,
                                // 42.
                                a = ChangeState[36];
                                b = ChangeState[39];
                                c = ChangeState[42];
                                ChangeState[36] = ChangeState[17];
                                ChangeState[39] = ChangeState[14];
                                ChangeState[42] = ChangeState[11];
                                ChangeState[17] = ChangeState[45];
                                ChangeState[14] = ChangeState[48];
                                ChangeState[11] = ChangeState[51];
                                ChangeState[45] = ChangeState[27];
                                ChangeState[48] = ChangeState[30];
                                ChangeState[51] = ChangeState[33];
                                ChangeState[27] = a;
                                ChangeState[30] = b;
                                ChangeState[33] = c;
                                // The block 18–26 rings are corners 18 ← 24 ← 26 ← 20 ← old 18,
                                // and edges 19 ← 21 ← 25 ← 23 ← old 19.
                                a = ChangeState[18];
                                b = ChangeState[19];
                                ChangeState[18] = ChangeState[24];
                                ChangeState[19] = ChangeState[21];
                                ChangeState[24] = ChangeState[26];
                                ChangeState[21] = ChangeState[25];
                                ChangeState[26] = ChangeState[20];
                                ChangeState[25] = ChangeState[23];
                                ChangeState[20] = a;
                                ChangeState[23] = b;
                            }
                            else if (ind == -1)
                            {
                                // Counter-clockwise B reverses both cycles, so 11, 14, 17 end up
                                // holding the saved 42, 39, 36.
                                a = ChangeState[42];
                                b = ChangeState[39];
                                c = ChangeState[36];
                                ChangeState[42] = ChangeState[33];
                                ChangeState[39] = ChangeState[30];
                                ChangeState[36] = ChangeState[27];
                                ChangeState[33] = ChangeState[51];
                                ChangeState[30] = ChangeState[48];
                                ChangeState[27] = ChangeState[45];
                                ChangeState[51] = ChangeState[11];
                                ChangeState[48] = ChangeState[14];
                                ChangeState[45] = ChangeState[17];
                                ChangeState[11] = a;
                                ChangeState[14] = b;
                                ChangeState[17] = c;
                                b = ChangeState[19];
                                a = ChangeState[18];
                                ChangeState[19] = ChangeState[23];
                                ChangeState[18] = ChangeState[20];
                                ChangeState[23] = ChangeState[25];
                                ChangeState[20] = ChangeState[26];
                                ChangeState[25] = ChangeState[21];
                                ChangeState[26] = ChangeState[24];
                                ChangeState[21] = b;
                                ChangeState[24] = a;
                            }
                            break;
                        case 2:
                            // The B half turn repeats the clockwise steps twice.
                            a = ChangeState[36];
                            b = ChangeState[39];
                            c = ChangeState[42];
                            ChangeState[36] = ChangeState[17];
                            ChangeState[39] = ChangeState[14];
                            ChangeState[42] = ChangeState[11];
                            ChangeState[17] = ChangeState[45];
                            ChangeState[14] = ChangeState[48];
                            ChangeState[11] = ChangeState[51];
                            ChangeState[45] = ChangeState[27];
                            ChangeState[48] = ChangeState[30];
                            ChangeState[51] = ChangeState[33];
                            ChangeState[27] = a;
                            ChangeState[30] = b;
                            ChangeState[33] = c;
                            a = ChangeState[18];
                            b = ChangeState[19];
                            ChangeState[18] = ChangeState[24];
                            ChangeState[19] = ChangeState[21];
                            ChangeState[24] = ChangeState[26];
                            ChangeState[21] = ChangeState[25];
                            ChangeState[26] = ChangeState[20];
                            ChangeState[25] = ChangeState[23];
                            ChangeState[20] = a;
                            ChangeState[23] = b;
                            a = ChangeState[36];
                            b = ChangeState[39];
                            c = ChangeState[42];
                            ChangeState[36] = ChangeState[17];
                            ChangeState[39] = ChangeState[14];
                            ChangeState[42] = ChangeState[11];
                            ChangeState[17] = ChangeState[45];
                            ChangeState[14] = ChangeState[48];
                            ChangeState[11] = ChangeState[51];
                            ChangeState[45] = ChangeState[27];
                            ChangeState[48] = ChangeState[30];
                            ChangeState[51] = ChangeState[33];
                            ChangeState[27] = a;
                            ChangeState[30] = b;
                            ChangeState[33] = c;
                            a = ChangeState[18];
                            b = ChangeState[19];
                            ChangeState[18] = ChangeState[24];
                            ChangeState[19] = ChangeState[21];
                            ChangeState[24] = ChangeState[26];
                            ChangeState[21] = ChangeState[25];
                            ChangeState[26] = ChangeState[20];
                            ChangeState[25] = ChangeState[23];
                            ChangeState[20] = a;
                            ChangeState[23] = b;
                            break;
                    }
                    break;
                // D turns block 45–53.
                case 6:
                    switch (t)
                    {
                        case 1:
                            if (ind == 1)
                            {
                                // For clockwise D, 6–8 take 33–35, which take 24–26, which take
                                // 15–17, which take the saved 6–8.
                                a = ChangeState[6];
                                b = ChangeState[7];
                                c = ChangeState[8];
                                ChangeState[6] = ChangeState[33];
                                ChangeState[7] = ChangeState[34];
                                ChangeState[8] = ChangeState[35];
                                ChangeState[33] = ChangeState[24];
                                ChangeState[34] = ChangeState[25];
                                ChangeState[35] = ChangeState[26];
                                ChangeState[24] = ChangeState[15];
                                ChangeState[25] = ChangeState[16];
                                ChangeState[26] = ChangeState[17];
                                ChangeState[15] = a;
                                ChangeState[16] = b;
                                ChangeState[17] = c;
                                // The block 45–53 rings are corners 47 ← 45 ← 51 ← 53 ← old 47,
                                // and edges 50 ← 46 ← 48 ← 52 ← old 50.
                                a = ChangeState[47];
                                b = ChangeState[50];
                                ChangeState[47] = ChangeState[45];
                                ChangeState[50] = ChangeState[46];
                                ChangeState[45] = ChangeState[51];
                                ChangeState[46] = ChangeState[48];
                                ChangeState[51] = ChangeState[53];
                                ChangeState[48] = ChangeState[52];
                                ChangeState[53] = a;
                                ChangeState[52] = b;
                            }
                            else if (ind == -1)
                            {
                                // For counter-clockwise D, 8, 7, 6 take 17, 16, 15 and the cycle
                                // runs the other way, ending with 35, 34, 33 taking the saved 8,
                                // 7, 6.
                                a = ChangeState[8];
                                b = ChangeState[7];
                                c = ChangeState[6];
                                ChangeState[8] = ChangeState[17];
                                ChangeState[7] = ChangeState[16];
                                ChangeState[6] = ChangeState[15];
                                ChangeState[17] = ChangeState[26];
                                ChangeState[16] = ChangeState[25];
                                ChangeState[15] = ChangeState[24];
                                ChangeState[26] = ChangeState[35];
                                ChangeState[25] = ChangeState[34];
                                ChangeState[24] = ChangeState[33];
                                ChangeState[35] = a;
                                ChangeState[34] = b;
                                ChangeState[33] = c;
                                b = ChangeState[50];
                                a = ChangeState[47];
                                ChangeState[50] = ChangeState[52];
                                ChangeState[47] = ChangeState[53];
                                ChangeState[52] = ChangeState[48];
                                ChangeState[53] = ChangeState[51];
                                ChangeState[48] = ChangeState[46];
                                ChangeState[51] = ChangeState[45];
                                ChangeState[46] = b;
                                ChangeState[45] = a;
                            }
                            break;
                        case 2:
                            // The D half turn repeats the clockwise steps twice.
                            a = ChangeState[6];
                            b = ChangeState[7];
                            c = ChangeState[8];
                            ChangeState[6] = ChangeState[33];
                            ChangeState[7] = ChangeState[34];
                            ChangeState[8] = ChangeState[35];
                            ChangeState[33] = ChangeState[24];
                            ChangeState[34] = ChangeState[25];
                            ChangeState[35] = ChangeState[26];
                            ChangeState[24] = ChangeState[15];
                            ChangeState[25] = ChangeState[16];
                            ChangeState[26] = ChangeState[17];
                            ChangeState[15] = a;
                            ChangeState[16] = b;
                            ChangeState[17] = c;
                            a = ChangeState[47];
                            b = ChangeState[50];
                            ChangeState[47] = ChangeState[45];
                            ChangeState[50] = ChangeState[46];
                            ChangeState[45] = ChangeState[51];
                            ChangeState[46] = ChangeState[48];
                            ChangeState[51] = ChangeState[53];
                            ChangeState[48] = ChangeState[52];
                            ChangeState[53] = a;
                            ChangeState[52] = b;
                            a = ChangeState[6];
                            b = ChangeState[7];
                            c = ChangeState[8];
                            ChangeState[6] = ChangeState[33];
                            ChangeState[7] = ChangeState[34];
                            ChangeState[8] = ChangeState[35];
                            ChangeState[33] = ChangeState[24];
                            ChangeState[34] = ChangeState[25];
                            ChangeState[35] = ChangeState[26];
                            ChangeState[24] = ChangeState[15];
                            ChangeState[25] = ChangeState[16];
                            ChangeState[26] = ChangeState[17];
                            ChangeState[15] = a;
                            ChangeState[16] = b;
                            ChangeState[17] = c;
                            a = ChangeState[47];
                            b = ChangeState[50];
                            ChangeState[47] = ChangeState[45];
                            ChangeState[50] = ChangeState[46];
                            ChangeState[45] = ChangeState[51];
                            ChangeState[46] = ChangeState[48];
                            ChangeState[51] = ChangeState[53];
                            ChangeState[48] = ChangeState[52];
                            ChangeState[53] = a;
                            ChangeState[52] = b;
                            break;
                    }
                    break;
            }
        }
        #endregion        
    }
}
