/*
 * Lets the user pick a starting and a target layout for a 54-sticker cube, draws both as colored
 * grids, and on Solve joins two solver results into one move sequence that it passes to another
 * screen. OnCreate binds the sticker views, loads both layouts from the Intent when asked to, and
 * wires popup menus. Each menu option either changes a layout in place (solid default, random
 * scramble through Rotate) or hands both layouts to another activity and finishes. FromState and
 * ToState are the shared state, and UpdateState redraws one of them through CharToColor after
 * every change. AyAnimListener gives the text buttons press feedback and runs their action only on
 * a lift that never left the view.
 */
using Android.App;
using Android.Widget;
using Android.OS;
using System;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Support.V4.Content;
using Android.Content.PM;
using Android.Views.Animations;
using Android.Support.V4.App;
using Android.Views.InputMethods;
using Android.Support.V4.Widget;
using Android.Gms.Ads;
using CubeX.Resources.layout;
using UserPeferences = CubeX.Resources.layout.Settings.UserPeferences;
using Properties = CubeX.Resources.layout.Settings.Properties;
using static Android.App.ActionBar;

namespace CubeX
{
    /// <summary>
    /// Portrait-only screen that owns both layouts as 54-character strings. It keeps two sets of
    /// sticker views in step with them, and it passes the strings on in Intent extras whenever it
    /// hands control to another activity.
    /// </summary>
    [Activity(Label = "Pattern Solver")]
    public class PatternSolver : Activity
    {
        /// <summary>
        /// Both sizing callbacks read this container's measured Height and Width to bound the
        /// sticker size, so it must be laid out before they run.
        /// </summary>
        LinearLayout FromCubeStateHolder;
        /// <summary>
        /// Used only to post the To-side sizing callback; its own size is never read in this class.
        /// </summary>
        LinearLayout ToCubeStateHolder;

        /// <summary>
        /// Each From_n shows character n-1 of FromState, so From_1 is State[0]. There are no fields
        /// for positions 5, 14, 23, 32, 41 and 50 because UpdateState never paints indices 4, 13,
        /// 22, 31, 40 and 49.
        /// </summary>
        ImageView From_1;
        ImageView From_2;
        ImageView From_3;
        ImageView From_4;
        
        ImageView From_6;
        ImageView From_7;
        ImageView From_8;
        ImageView From_9;

        ImageView From_10;
        ImageView From_11;
        ImageView From_12;
        ImageView From_13;
        
        ImageView From_15;
        ImageView From_16;
        ImageView From_17;
        ImageView From_18;

        ImageView From_19;
        ImageView From_20;
        ImageView From_21;
        ImageView From_22;
        
        ImageView From_24;
        ImageView From_25;
        ImageView From_26;
        ImageView From_27;
        
        ImageView From_28;
        ImageView From_29;
        ImageView From_30;
        ImageView From_31;
        
        ImageView From_33;
        ImageView From_34;
        ImageView From_35;
        ImageView From_36;
        ImageView From_37;
        ImageView From_38;
        ImageView From_39;
        ImageView From_40;
        
        ImageView From_42;
        ImageView From_43;
        ImageView From_44;
        ImageView From_45;
        
        ImageView From_46;
        ImageView From_47;
        ImageView From_48;
        ImageView From_49;
        
        ImageView From_51;
        ImageView From_52;
        ImageView From_53;
        ImageView From_54;

        /// <summary>
        /// Mirror of the From_n fields for the target grid: To_n shows ToState[n-1], and the same
        /// six positions have no field.
        /// </summary>
        ImageView To_1;
        ImageView To_2;
        ImageView To_3;
        ImageView To_4;
        
        ImageView To_6;
        ImageView To_7;
        ImageView To_8;
        ImageView To_9;

        ImageView To_10;
        ImageView To_11;
        ImageView To_12;
        ImageView To_13;
        
        ImageView To_15;
        ImageView To_16;
        ImageView To_17;
        ImageView To_18;

        ImageView To_19;
        ImageView To_20;
        ImageView To_21;
        ImageView To_22;
        
        ImageView To_24;
        ImageView To_25;
        ImageView To_26;
        ImageView To_27;
        
        ImageView To_28;
        ImageView To_29;
        ImageView To_30;
        ImageView To_31;
        
        ImageView To_33;
        ImageView To_34;
        ImageView To_35;
        ImageView To_36;
        ImageView To_37;
        ImageView To_38;
        ImageView To_39;
        ImageView To_40;
        
        ImageView To_42;
        ImageView To_43;
        ImageView To_44;
        ImageView To_45;
        
        ImageView To_46;
        ImageView To_47;
        ImageView To_48;
        ImageView To_49;
        
        ImageView To_51;
        ImageView To_52;
        ImageView To_53;
        ImageView To_54;





        /// <summary>
        /// Nine characters per block, six blocks. Only the fifth character of each block (indices
        /// 4, 13, 22, 31, 40, 49) is a colour letter; every other position is 's', which
        /// CharToColor paints #C0C0C0 and which blocks solving until it is replaced.
        /// </summary>
        string FromState = "ssssgssssssssossssssssbssssssssrssssssssysssssssswssss";
        /// <summary>
        /// Starts identical to FromState. Solve refuses while the two strings are equal, so at
        /// least one side must change first.
        /// </summary>
        string ToState = "ssssgssssssssossssssssbssssssssrssssssssysssssssswssss";
        /// <summary>
        /// This is set while the "cannot solve" dialog is open and cleared when it is dismissed. It
        /// is a separate field from the Cancelled field inside AyAnimListener.
        /// </summary>
        private bool DialogOpen;

        /// <summary>
        /// Touch handler for the text buttons. It shrinks the view and turns its text green on
        /// press, undoes that on release, and invokes OnPress only if the finger stayed inside the
        /// view's original bounds for the whole gesture. The view it is attached to must be a
        /// TextView because every branch casts to one.
        /// </summary>
        class AyAnimListener : Java.Lang.Object, View.IOnTouchListener
        {
            /// <summary>
            /// Context used to load the press and release animations.
            /// </summary>
            PatternSolver mContext;
            /// <summary>
            /// Action run on a completed press; the menus and Solve supply lambdas here.
            /// </summary>
            Action OnPress;
            /// <summary>
            /// Static, so it is shared by every listener instance; each Down overwrites it with the
            /// pressed view's bounds, and Move tests against whatever was stored last.
            /// </summary>
            static Rect rect;
            /// <summary>
            /// Per instance, so one button being cancelled does not affect another. It is set when
            /// the finger leaves and cleared on the next Up.
            /// </summary>
            bool Cancelled = false;
            public AyAnimListener(PatternSolver C, Action A)
            {
                mContext = C;
                OnPress = A;
            }

            /// <summary>
            /// Returns true for every event, which consumes the whole gesture so the view's own
            /// touch handling never sees it; the action therefore comes only from OnPress here.
            /// </summary>
            public bool OnTouch(View v, MotionEvent e)
            {
                switch (e.Action)
                {
                    // Press feedback: the shrink animation and green text (#29CC29) stay until Up
                    // or until the finger leaves the view.
                    case MotionEventActions.Down:
                        v.StartAnimation(AnimationUtils.LoadAnimation(mContext, Resource.Animation.ALittleSmaller));
                        ((TextView)v).SetTextColor(Color.ParseColor("#29CC29"));
                        // Left, Top, Right and Bottom are relative to the parent, so the rectangle
                        // is in parent coordinates; Move converts the touch point to the same
                        // space before testing.
                        rect = new Rect(v.Left, v.Top, v.Right, v.Bottom);
                        break;

                    case MotionEventActions.Up:
                        // A normal release plays the restore animation, turns the text back to
                        // white, and runs the action. A release after a cancel only clears the
                        // flag, so the next press starts fresh.
                        if (!Cancelled)
                        {
                            v.StartAnimation(AnimationUtils.LoadAnimation(mContext, Resource.Animation.ALittleTolerance));
                            ((TextView)v).SetTextColor(Color.White);
                            OnPress();
                        }
                        else
                            Cancelled = false;
                        break;

                    // Once cancelled, further moves are ignored, so sliding back inside does not
                    // re-arm the press.
                    case MotionEventActions.Move:
                        if (!Cancelled)
                        {
                            // GetX and GetY are relative to the view itself; adding v.Left and
                            // v.Top moves them into the parent space of rect. For example, a view
                            // at Left 100 touched at x 250 yields 350, which falls outside a rect
                            // ending at Right 300 and cancels.
                            if (!rect.Contains(v.Left + (int)e.GetX(), v.Top + (int)e.GetY()))
                            {
                                v.StartAnimation(AnimationUtils.LoadAnimation(mContext, Resource.Animation.ALittleTolerance));
                                ((TextView)v).SetTextColor(Color.White);
                                Cancelled = true;
                            }
                        }
                        break;
                }
                return true;
            }
        }

        /// <summary>
        /// Order matters here. Get_References must fill the sticker fields before UpdateState
        /// paints them, and the sizing callbacks are posted last so they run after the first layout
        /// pass, when holder sizes are known.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.Pattern_Solver);

            // Fixing portrait keeps the grid sizing computed in the posted callbacks valid, since
            // a rotation would change the holder dimensions.
            RequestedOrientation = ScreenOrientation.Portrait;
            ActionBar.Hide();
            Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);
            Window.SetStatusBarColor(Color.ParseColor("#151515"));
            // The same typeface is applied to every text view and to the error dialog below, so it
            // is loaded once here and captured by the lambdas.
            Typeface tf = Typeface.CreateFromAsset(Assets, "fonts/Sansation-Regular.ttf");

            FromCubeStateHolder = FindViewById<LinearLayout>(Resource.Id.FromCubeState);
            ToCubeStateHolder = FindViewById<LinearLayout>(Resource.Id.ToCubeState);
          


            // Must run before any UpdateState call; otherwise the From_n and To_n fields are still
            // null.
            Get_References();

            // Another screen can return here with both layouts. A caller that sets WithData must
            // supply both strings, because a missing extra comes back null and indexing it in
            // UpdateState throws.
            if (Intent.GetBooleanExtra("WithData", false))
            {
                FromState = Intent.GetStringExtra("FromState");
                ToState = Intent.GetStringExtra("ToState");
                // 1 selects the From grid and 2 the To grid in UpdateState.
                UpdateState(1, FromState);
                UpdateState(2, ToState);
            }
            
            TextView SetFromState = FindViewById<TextView>(Resource.Id.SetFromState);
            SetFromState.SetTextSize(Android.Util.ComplexUnitType.Sp, 15);
            SetFromState.SetTypeface(tf, TypefaceStyle.Bold);
            TextView SetToState = FindViewById<TextView>(Resource.Id.SetToState);
            SetToState.SetTextSize(Android.Util.ComplexUnitType.Sp, 15);
            SetToState.SetTypeface(tf, TypefaceStyle.Bold);

            // The popup is anchored to the From button and shown by that button's AyAnimListener
            // action, not by a click listener.
            var SetFromMenu = new PopupMenu(this, SetFromState);
            SetFromMenu.MenuInflater.Inflate(Resource.Menu.SetStateMenu, SetFromMenu.Menu);
            SetFromMenu.MenuItemClick += (s, arg) =>
            {
                switch (arg.Item.ItemId)
                {
                    // With camera permission already granted, this goes straight to the camera
                    // screen. Otherwise the request code 1 tells OnRequestPermissionsResult to
                    // open the camera screen with the From flag once the user accepts.
                    case Resource.Id.Camera_Set:
                        if (ContextCompat.CheckSelfPermission(this, Android.Manifest.Permission.Camera) != (int)Permission.Granted)
                            RequestCameraPermission(1);
                        else
                        {
                            // Both layouts travel in the Intent so neither is lost when this
                            // activity finishes; the boolean "From" extra tells the next screen
                            // which side is being edited.
                            StartActivity(new Intent(this, typeof(Camera_Input)).PutExtra("ToState", ToState).PutExtra("FromState", FromState).PutExtra("From", true));
                            Finish();
                        }
                        break;
                    case Resource.Id.Manual_Set:
                        StartActivity(new Intent(this, typeof(ManualInput)).PutExtra("ToState", ToState).PutExtra("FromState", FromState).PutExtra("From", true));
                        Finish();
                        break;
                    case Resource.Id.Default_Set:
                        // Nine of each letter in g, o, b, r, y, w order, so every block is one
                        // solid colour. The change is made in place and drawn immediately, with no
                        // navigation.
                        FromState = "gggggggggooooooooobbbbbbbbbrrrrrrrrryyyyyyyyywwwwwwwww";
                        UpdateState(1, FromState);
                        break;
                    case Resource.Id.PreDefined_Set:
                        // Same hand-off as the camera and manual options, carrying both layouts
                        // and the "From" flag.
                        StartActivity(new Intent(this, typeof(PreDefinedPatterns)).PutExtra("ToState", ToState).PutExtra("FromState", FromState).PutExtra("From", true));
                        Finish();
                        break;
                }
            };
            // Target-side menu from a separate menu resource. Its navigating options pass "To"
            // instead of "From", and it adds a random option that the From menu lacks.
            var SetToMenu = new PopupMenu(this, SetToState);
            SetToMenu.MenuInflater.Inflate(Resource.Menu.MenuSetState2, SetToMenu.Menu);
            SetToMenu.MenuItemClick += (s, arg) =>
            {
                int a = arg.Item.ItemId;
                switch (a)
                {
                    case Resource.Id.Camera2_Set:
                        // Request code 2 makes OnRequestPermissionsResult open the camera screen
                        // with the "To" flag after permission is granted.
                        if (ContextCompat.CheckSelfPermission(this, Android.Manifest.Permission.Camera) != (int)Permission.Granted)
                            RequestCameraPermission(2);
                        else
                        {
                            StartActivity(new Intent(this, typeof(Camera_Input)).PutExtra("ToState", ToState).PutExtra("FromState", FromState).PutExtra("To", true));
                            Finish();
                        }
                        break;
                    case Resource.Id.Manual2_Set:
                        StartActivity(new Intent(this, typeof(ManualInput)).PutExtra("ToState", ToState).PutExtra("FromState", FromState).PutExtra("To", true));
                        Finish();
                        break;
                    case Resource.Id.Default2_Set:
                        ToState = "gggggggggooooooooobbbbbbbbbrrrrrrrrryyyyyyyyywwwwwwwww";
                        UpdateState(2, ToState);
                        break;
                    // Sends both layouts to the predefined-patterns screen with the "To" flag and
                    // finishes this one.
                    case Resource.Id.PreDefined_Set:
                        StartActivity(new Intent(this, typeof(PreDefinedPatterns)).PutExtra("ToState", ToState).PutExtra("FromState", FromState).PutExtra("To", true));
                        Finish();
                        break;
                    // Builds a random target by applying random moves to a fixed starting layout
                    // rather than assigning colours directly. The result is therefore always a
                    // layout reachable by face turns.
                    case Resource.Id.Random_Set:
                        // Twelve entries, so random.Next(0, 12) can pick any of them (indices 0
                        // through 11). Some moves appear more than once and so come up more often.
                        string[] MOVES = { "R2", "U", "F", "L2", "B", "D", "R", "U'", "F", "L", "B'", "D" };
                        // Rotate changes this array in place, so it is converted from the fixed
                        // string first. The literal is left untouched for the next use.
                        char[] CubeState = "gygrgogwgoyogobowobybobrbwbryrbrgrwryoybygyrywrwbwgwow".ToCharArray();
                        // The seed is the millisecond component of the current time, a value from
                        // 0 to 999.
                        Random random = new Random(DateTime.Now.Millisecond);
                        // Next(30, 80) excludes its upper bound, so between 30 and 79 moves are
                        // applied.
                        var LOLLOL = random.Next(30, 80);
                        for (int i = 0; i < LOLLOL; i++)
                            Rotate(MOVES[random.Next(0, 12)], CubeState);
                        // Assigns the new string to ToState and draws it in one step, so the field
                        // and the To grid stay in agreement.
                        UpdateState(2, ToState = new string(CubeState));
                        break;
                }
            };

            // The menus open only through the listener's completed-press action, so a press that
            // slides off a button does not open its menu.
            SetFromState.SetOnTouchListener(new AyAnimListener(this, () => { SetFromMenu.Show(); }));
            SetToState.SetOnTouchListener(new AyAnimListener(this, () => { SetToMenu.Show(); }));

            TextView FromText = FindViewById<TextView>(Resource.Id.FromText);
            FromText.SetTextSize(Android.Util.ComplexUnitType.Sp, 15);
            FromText.SetTypeface(tf, TypefaceStyle.Bold);
            TextView ToText = FindViewById<TextView>(Resource.Id.ToText);
            ToText.SetTextSize(Android.Util.ComplexUnitType.Sp, 15);
            ToText.SetTypeface(tf, TypefaceStyle.Bold);

            TextView Solve = FindViewById<TextView>(Resource.Id.SolvePattern);
            Solve.SetTextSize(Android.Util.ComplexUnitType.Sp, 17);
            Solve.SetTypeface(tf, TypefaceStyle.Bold);
            // Solve either shows a blocking message or runs the solver. It takes the message path
            // when there is nothing to do or a layout is incomplete.
            Solve.SetOnTouchListener(new AyAnimListener(this, () =>
            {
                // Refuses when the layouts match or either still holds an 's' position. For
                // example, a From side set to the default while To is untouched still contains 's'
                // on the To side and lands here.
                if (ToState == FromState || ToState.Contains('s') || FromState.Contains('s'))
                {
                    // Repeated presses while the message is showing return early instead of
                    // stacking dialogs; DismissEvent below clears the flag.
                    if (DialogOpen)
                        return;
                    DialogOpen = true;
                    // Inflated with a null parent because the dialog supplies its own window; the
                    // text views are then looked up inside this inflated view, not the activity.
                    View DialogView = LayoutInflater.Inflate(Resource.Layout.SCRAP, null);

                    var builder = new AlertDialog.Builder(this);
                    builder.SetView(DialogView);
                    var build = builder.Create();
                    // A transparent window background lets the inflated layout's own background
                    // show without the default dialog frame.
                    build.Window.SetBackgroundDrawable(new Android.Graphics.Drawables.ColorDrawable(Android.Graphics.Color.Transparent));

                    TextView faq = DialogView.FindViewById<TextView>(Resource.Id.CRAP);
                    faq.SetTextSize(Android.Util.ComplexUnitType.Sp, 20);
                    faq.SetTypeface(tf, TypefaceStyle.Bold);
                    TextView Q = DialogView.FindViewById<TextView>(Resource.Id.Q);
                    Q.SetTextSize(Android.Util.ComplexUnitType.Sp, 14);
                    Q.SetTypeface(tf, TypefaceStyle.Bold);
                    TextView Okay = DialogView.FindViewById<TextView>(Resource.Id.Okay);
                    // The button background is cast to RippleDrawable with as. If it is some other
                    // drawable the cast gives null and SetColor throws, which the empty catch
                    // swallows, leaving the button unstyled. The single empty state array applies
                    // the colour in every state.
                    try
                    {
                        var ContintueRipple = Okay.Background as Android.Graphics.Drawables.RippleDrawable;
                        ContintueRipple.SetColor(new Android.Content.Res.ColorStateList(new[] { new int[] { } }, new int[] { Color.Rgb(106, 227, 104) }));
                    }
                    catch { }
                    Okay.SetTextSize(Android.Util.ComplexUnitType.Sp, 13);
                    Okay.SetTypeface(tf, TypefaceStyle.Bold);
                    // Dismissing while the activity is finishing is skipped, since the window may
                    // already be going away.
                    Okay.Click += delegate
                    {
                        if (!IsFinishing)
                            build.Dismiss();
                    };
                    // Clearing the flag here rather than in the button handler also covers
                    // dismissal by back press or an outside tap, so Solve can show the message
                    // again.
                    build.DismissEvent += delegate
                    {
                        DialogOpen = false;
                    };
                    // Not shown if the activity is finishing, because showing a dialog on a
                    // finishing activity would fail.
                    if (!IsFinishing)
                        build.Show();
                }
                else
                {
                    // Themed through a ContextThemeWrapper so only this dialog uses the custom
                    // style; it is indeterminate because the solver reports no progress.
                    ProgressDialog progress = new ProgressDialog(new ContextThemeWrapper(this, Resource.Style.MyAlertDialogTheme));
                    progress.SetMessage("Wait a moment..");
                    progress.SetProgressStyle(ProgressDialogStyle.Spinner);
                    progress.Indeterminate = true;
                    progress.Show();
                    // Each layout gets its own solver instance, so the two solutions are
                    // independent of each other.
                    CubeXdotNET.FridrichSolver First = new CubeXdotNET.FridrichSolver(FromState);
                    CubeXdotNET.FridrichSolver Second = new CubeXdotNET.FridrichSolver(ToState);
                    // Both solves run on the UI thread before the code continues, so the spinner
                    // is shown and dismissed within this same handler.
                    First.Solve();
                    Second.Solve();
                    
                    // The first solution is followed by the reversed, inverted second one. If each
                    // solution brings its layout to the same end state, the combined sequence
                    // leads from FromState to ToState. Example: "R U" joined with inverted "F' U2"
                    // gives "R U U2 F ". InvertAlg leaves a trailing space.
                    var ctx = First.Solution + " " + InvertAlg(Second.Solution, Second.Length);
                    progress.Dismiss();
                    // Finishing first still lets StartActivity launch the next screen; the
                    // sequence, the starting layout, and a PAT flag are all passed along.
                    Finish();
                    StartActivity(new Intent(this, typeof(Kociemba_Solver)).PutExtra("SOL", ctx).PutExtra("STAT", FromState).PutExtra("PAT", true));
                }
            }));
            // Post queues the callbacks on the view's message queue, so they run after the current
            // layout pass, when Height and Width hold real sizes instead of 0.
            FromCubeStateHolder.Post(FromCubeStateHolder_GlobalLayout);
            ToCubeStateHolder.Post(ToCubeStateHolder_GlobalLayout);
        }

        /// <summary>
        /// Both branches request the permission. The rationale branch only adds a toast first, and
        /// the request code c comes back unchanged to OnRequestPermissionsResult.
        /// </summary>
        void RequestCameraPermission(int c)
        {
            if (ShouldShowRequestPermissionRationale(Android.Manifest.Permission.Camera))
            {
                Toast.MakeText(this, "Permission is required to access Camera", ToastLength.Short).Show();
                ActivityCompat.RequestPermissions(this, new string[] { Android.Manifest.Permission.Camera }, c);
            }
            else
                ActivityCompat.RequestPermissions(this, new string[] { Android.Manifest.Permission.Camera }, c);
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
            // Only the first result is checked, since only the camera permission was requested. An
            // empty result array, which a cancelled request can produce, falls to the denied
            // toast.
            if (grantResults.Length > 0 && grantResults[0] == Permission.Granted)
                switch (requestCode)
                {
                    // Request code 1 came from the From menu, so the camera screen is opened with
                    // the "From" flag and this activity finishes.
                    case 1:
                        StartActivity(new Intent(this, typeof(Camera_Input)).PutExtra("ToState", ToState).PutExtra("FromState", FromState).PutExtra("From", true));
                        Finish();
                        break;
                    // Request code 2 came from the To menu and opens the camera screen with the
                    // "To" flag instead.
                    case 2:
                        StartActivity(new Intent(this, typeof(Camera_Input)).PutExtra("ToState", ToState).PutExtra("FromState", FromState).PutExtra("To", true));
                        Finish();
                        break;
                }
            else
                Toast.MakeText(this, "Permission to access Camera was Denied", ToastLength.Short).Show();
        }

        /// <summary>
        /// Builds the inverse of a move sequence by walking its tokens from last to first and
        /// inverting each one. Length must not exceed the number of space-separated tokens, or
        /// Split(...)[i] throws. The result ends with a trailing space. Example: "R U2 F'" with
        /// Length 3 gives "F U2 R' ".
        /// </summary>
        string InvertAlg(string Solution, int Length)
        {
            string Sol = "";
            // Solution.Split is recomputed on every pass; the loop index counts down from Length-1
            // to 0 so the tokens come out in reverse order.
            for (int i = Length - 1; i > -1; i--)
                Sol += InvertMove(Solution.Split(' ')[i].Trim()) + " ";
            return Sol;
        }

        /// <summary>
        /// Inverts a single move token. A bare face letter gains a prime, a primed move loses it,
        /// and anything else, such as a half turn like "U2", comes back unchanged because it is its
        /// own inverse.
        /// </summary>
        string InvertMove(string Move)
        {
            // "R" becomes "R'".
            if (Move.Length == 1)
                return Move + "'";
            else if (Move[1] == '\'')
                return Move[0].ToString();
            // Reached for two-character tokens whose second character is not a prime, for example
            // "U2" stays "U2".
            return Move;
        }

        /// <summary>
        /// Paints one grid from a 54-character layout: v = 1 targets the From views and v = 2 the
        /// To views, and any other value does nothing. State needs at least 54 characters or
        /// indexing throws. Indices 4, 13, 22, 31, 40 and 49 are never read.
        /// </summary>
        void UpdateState(int v, string State)
        {
            switch (v)
            {
                case 1:
                    // Each view shows the character one below its number, and index 4 is skipped,
                    // so From_6 shows State[5].
                    From_1.SetBackgroundColor(CharToColor(State[0]));
                    From_2.SetBackgroundColor(CharToColor(State[1]));
                    From_3.SetBackgroundColor(CharToColor(State[2]));
                    From_4.SetBackgroundColor(CharToColor(State[3]));

                    From_6.SetBackgroundColor(CharToColor(State[5]));
                    From_7.SetBackgroundColor(CharToColor(State[6]));
                    From_8.SetBackgroundColor(CharToColor(State[7]));
                    From_9.SetBackgroundColor(CharToColor(State[8]));

                    From_10.SetBackgroundColor(CharToColor(State[9]));
                    From_11.SetBackgroundColor(CharToColor(State[10]));
                    From_12.SetBackgroundColor(CharToColor(State[11]));
                    From_13.SetBackgroundColor(CharToColor(State[12]));

                    From_15.SetBackgroundColor(CharToColor(State[14]));
                    From_16.SetBackgroundColor(CharToColor(State[15]));
                    From_17.SetBackgroundColor(CharToColor(State[16]));
                    From_18.SetBackgroundColor(CharToColor(State[17]));

                    From_19.SetBackgroundColor(CharToColor(State[18]));
                    From_20.SetBackgroundColor(CharToColor(State[19]));
                    From_21.SetBackgroundColor(CharToColor(State[20]));
                    From_22.SetBackgroundColor(CharToColor(State[21]));

                    From_24.SetBackgroundColor(CharToColor(State[23]));
                    From_25.SetBackgroundColor(CharToColor(State[24]));
                    From_26.SetBackgroundColor(CharToColor(State[25]));
                    From_27.SetBackgroundColor(CharToColor(State[26]));

                    From_28.SetBackgroundColor(CharToColor(State[27]));
                    From_29.SetBackgroundColor(CharToColor(State[28]));
                    From_30.SetBackgroundColor(CharToColor(State[29]));
                    From_31.SetBackgroundColor(CharToColor(State[30]));

                    From_33.SetBackgroundColor(CharToColor(State[32]));
                    From_34.SetBackgroundColor(CharToColor(State[33]));
                    From_35.SetBackgroundColor(CharToColor(State[34]));
                    From_36.SetBackgroundColor(CharToColor(State[35]));
                    From_37.SetBackgroundColor(CharToColor(State[36]));
                    From_38.SetBackgroundColor(CharToColor(State[37]));
                    From_39.SetBackgroundColor(CharToColor(State[38]));
                    From_40.SetBackgroundColor(CharToColor(State[39]));

                    From_42.SetBackgroundColor(CharToColor(State[41]));
                    From_43.SetBackgroundColor(CharToColor(State[42]));
                    From_44.SetBackgroundColor(CharToColor(State[43]));
                    From_45.SetBackgroundColor(CharToColor(State[44]));

                    From_46.SetBackgroundColor(CharToColor(State[45]));
                    From_47.SetBackgroundColor(CharToColor(State[46]));
                    From_48.SetBackgroundColor(CharToColor(State[47]));
                    From_49.SetBackgroundColor(CharToColor(State[48]));

                    From_51.SetBackgroundColor(CharToColor(State[50]));
                    From_52.SetBackgroundColor(CharToColor(State[51]));
                    From_53.SetBackgroundColor(CharToColor(State[52]));
                    From_54.SetBackgroundColor(CharToColor(State[53]));
                    break;
                // Same mapping as case 1, applied to the To views.
                case 2:
                    To_1.SetBackgroundColor(CharToColor(State[0]));
                    To_2.SetBackgroundColor(CharToColor(State[1]));
                    To_3.SetBackgroundColor(CharToColor(State[2]));
                    To_4.SetBackgroundColor(CharToColor(State[3]));

                    To_6.SetBackgroundColor(CharToColor(State[5]));
                    To_7.SetBackgroundColor(CharToColor(State[6]));
                    To_8.SetBackgroundColor(CharToColor(State[7]));
                    To_9.SetBackgroundColor(CharToColor(State[8]));

                    To_10.SetBackgroundColor(CharToColor(State[9]));
                    To_11.SetBackgroundColor(CharToColor(State[10]));
                    To_12.SetBackgroundColor(CharToColor(State[11]));
                    To_13.SetBackgroundColor(CharToColor(State[12]));

                    To_15.SetBackgroundColor(CharToColor(State[14]));
                    To_16.SetBackgroundColor(CharToColor(State[15]));
                    To_17.SetBackgroundColor(CharToColor(State[16]));
                    To_18.SetBackgroundColor(CharToColor(State[17]));

                    To_19.SetBackgroundColor(CharToColor(State[18]));
                    To_20.SetBackgroundColor(CharToColor(State[19]));
                    To_21.SetBackgroundColor(CharToColor(State[20]));
                    To_22.SetBackgroundColor(CharToColor(State[21]));

                    To_24.SetBackgroundColor(CharToColor(State[23]));
                    To_25.SetBackgroundColor(CharToColor(State[24]));
                    To_26.SetBackgroundColor(CharToColor(State[25]));
                    To_27.SetBackgroundColor(CharToColor(State[26]));

                    To_28.SetBackgroundColor(CharToColor(State[27]));
                    To_29.SetBackgroundColor(CharToColor(State[28]));
                    To_30.SetBackgroundColor(CharToColor(State[29]));
                    To_31.SetBackgroundColor(CharToColor(State[30]));

                    To_33.SetBackgroundColor(CharToColor(State[32]));
                    To_34.SetBackgroundColor(CharToColor(State[33]));
                    To_35.SetBackgroundColor(CharToColor(State[34]));
                    To_36.SetBackgroundColor(CharToColor(State[35]));
                    To_37.SetBackgroundColor(CharToColor(State[36]));
                    To_38.SetBackgroundColor(CharToColor(State[37]));
                    To_39.SetBackgroundColor(CharToColor(State[38]));
                    To_40.SetBackgroundColor(CharToColor(State[39]));

                    To_42.SetBackgroundColor(CharToColor(State[41]));
                    To_43.SetBackgroundColor(CharToColor(State[42]));
                    To_44.SetBackgroundColor(CharToColor(State[43]));
                    To_45.SetBackgroundColor(CharToColor(State[44]));

                    To_46.SetBackgroundColor(CharToColor(State[45]));
                    To_47.SetBackgroundColor(CharToColor(State[46]));
                    To_48.SetBackgroundColor(CharToColor(State[47]));
                    To_49.SetBackgroundColor(CharToColor(State[48]));

                    To_51.SetBackgroundColor(CharToColor(State[50]));
                    To_52.SetBackgroundColor(CharToColor(State[51]));
                    To_53.SetBackgroundColor(CharToColor(State[52]));
                    To_54.SetBackgroundColor(CharToColor(State[53]));
                    break;
            }
        }

        /// <summary>
        /// Maps a layout letter to a display colour. When the custom scheme is on, g, o, b, r, y
        /// and w use SchemeColors[0] through [5] in that order, parsed on every call; otherwise
        /// fixed defaults apply, for example 'r' gives Color.Red.
        /// </summary>
        Color CharToColor(char v)
        {
            switch (v)
            {
                case 'g':
                    // Color.ParseColor throws on a string it cannot parse, so each SchemeColors
                    // entry must be a valid colour string whenever the custom scheme is enabled.
                    return UserPeferences.CustomSchemeEnabled ? Color.ParseColor(Properties.SchemeColors[0]) : Color.Rgb(0, 170, 0);
                case 'o':
                    return UserPeferences.CustomSchemeEnabled ? Color.ParseColor(Properties.SchemeColors[1]) : Color.Rgb(255, 102, 0);
                case 'b':
                    return UserPeferences.CustomSchemeEnabled ? Color.ParseColor(Properties.SchemeColors[2]) : Color.Rgb(0, 97, 255);
                case 'r':
                    return UserPeferences.CustomSchemeEnabled ? Color.ParseColor(Properties.SchemeColors[3]) : Color.Red;
                case 'y':
                    return UserPeferences.CustomSchemeEnabled ? Color.ParseColor(Properties.SchemeColors[4]) : Color.Rgb(238, 221, 0);
                case 'w':
                    return UserPeferences.CustomSchemeEnabled ? Color.ParseColor(Properties.SchemeColors[5]) : Color.White;
                // Unset positions are grey regardless of the scheme, so they are never mistaken
                // for a real colour.
                case 's':
                    return Color.ParseColor("#C0C0C0");
                // Any other character is drawn silver rather than rejected. Such a layout is not
                // caught by the 's' check in Solve.
                default:
                    return Color.Silver;
            }
        }

        /// <summary>
        /// Binds every sticker view field to its layout id and, when the custom scheme is on,
        /// recolours twelve views looked up only here. Those twelve get SchemeColors[0] through [5]
        /// in the same order CharToColor uses for g, o, b, r, y, w. The casts assume each id names
        /// an ImageView.
        /// </summary>
        void Get_References()
        {
            From_1 = (ImageView)FindViewById(Resource.Id.From_1);
            From_2 = (ImageView)FindViewById(Resource.Id.From_2);
            From_3 = (ImageView)FindViewById(Resource.Id.From_3);
            From_4 = (ImageView)FindViewById(Resource.Id.From_4);
            
            From_6 = (ImageView)FindViewById(Resource.Id.From_6);
            From_7 = (ImageView)FindViewById(Resource.Id.From_7);
            From_8 = (ImageView)FindViewById(Resource.Id.From_8);
            From_9 = (ImageView)FindViewById(Resource.Id.From_9);
            
            From_10 = (ImageView)FindViewById(Resource.Id.From_10);
            From_11 = (ImageView)FindViewById(Resource.Id.From_11);
            From_12 = (ImageView)FindViewById(Resource.Id.From_12);
            From_13 = (ImageView)FindViewById(Resource.Id.From_13);
            
            From_15 = (ImageView)FindViewById(Resource.Id.From_15);
            From_16 = (ImageView)FindViewById(Resource.Id.From_16);
            From_17 = (ImageView)FindViewById(Resource.Id.From_17);
            From_18 = (ImageView)FindViewById(Resource.Id.From_18);
            
            From_19 = (ImageView)FindViewById(Resource.Id.From_19);
            From_20 = (ImageView)FindViewById(Resource.Id.From_20);
            From_21 = (ImageView)FindViewById(Resource.Id.From_21);
            From_22 = (ImageView)FindViewById(Resource.Id.From_22);
            
            From_24 = (ImageView)FindViewById(Resource.Id.From_24);
            From_25 = (ImageView)FindViewById(Resource.Id.From_25);
            From_26 = (ImageView)FindViewById(Resource.Id.From_26);
            From_27 = (ImageView)FindViewById(Resource.Id.From_27);
            
            From_28 = (ImageView)FindViewById(Resource.Id.From_28);
            From_29 = (ImageView)FindViewById(Resource.Id.From_29);
            From_30 = (ImageView)FindViewById(Resource.Id.From_30);
            From_31 = (ImageView)FindViewById(Resource.Id.From_31);
            
            From_33 = (ImageView)FindViewById(Resource.Id.From_33);
            From_34 = (ImageView)FindViewById(Resource.Id.From_34);
            From_35 = (ImageView)FindViewById(Resource.Id.From_35);
            From_36 = (ImageView)FindViewById(Resource.Id.From_36);
            From_37 = (ImageView)FindViewById(Resource.Id.From_37);
            From_38 = (ImageView)FindViewById(Resource.Id.From_38);
            From_39 = (ImageView)FindViewById(Resource.Id.From_39);
            From_40 = (ImageView)FindViewById(Resource.Id.From_40);
            
            From_42 = (ImageView)FindViewById(Resource.Id.From_42);
            From_43 = (ImageView)FindViewById(Resource.Id.From_43);
            From_44 = (ImageView)FindViewById(Resource.Id.From_44);
            From_45 = (ImageView)FindViewById(Resource.Id.From_45);
            
            From_46 = (ImageView)FindViewById(Resource.Id.From_46);
            From_47 = (ImageView)FindViewById(Resource.Id.From_47);
            From_48 = (ImageView)FindViewById(Resource.Id.From_48);
            From_49 = (ImageView)FindViewById(Resource.Id.From_49);
            
            From_51 = (ImageView)FindViewById(Resource.Id.From_51);
            From_52 = (ImageView)FindViewById(Resource.Id.From_52);
            From_53 = (ImageView)FindViewById(Resource.Id.From_53);
            From_54 = (ImageView)FindViewById(Resource.Id.From_54);




            To_1 = (ImageView)FindViewById(Resource.Id.To_1);
            To_2 = (ImageView)FindViewById(Resource.Id.To_2);
            To_3 = (ImageView)FindViewById(Resource.Id.To_3);
            To_4 = (ImageView)FindViewById(Resource.Id.To_4);
            
            To_6 = (ImageView)FindViewById(Resource.Id.To_6);
            To_7 = (ImageView)FindViewById(Resource.Id.To_7);
            To_8 = (ImageView)FindViewById(Resource.Id.To_8);
            To_9 = (ImageView)FindViewById(Resource.Id.To_9);
            
            To_10 = (ImageView)FindViewById(Resource.Id.To_10);
            To_11 = (ImageView)FindViewById(Resource.Id.To_11);
            To_12 = (ImageView)FindViewById(Resource.Id.To_12);
            To_13 = (ImageView)FindViewById(Resource.Id.To_13);
            
            To_15 = (ImageView)FindViewById(Resource.Id.To_15);
            To_16 = (ImageView)FindViewById(Resource.Id.To_16);
            To_17 = (ImageView)FindViewById(Resource.Id.To_17);
            To_18 = (ImageView)FindViewById(Resource.Id.To_18);
            
            To_19 = (ImageView)FindViewById(Resource.Id.To_19);
            To_20 = (ImageView)FindViewById(Resource.Id.To_20);
            To_21 = (ImageView)FindViewById(Resource.Id.To_21);
            To_22 = (ImageView)FindViewById(Resource.Id.To_22);
            
            To_24 = (ImageView)FindViewById(Resource.Id.To_24);
            To_25 = (ImageView)FindViewById(Resource.Id.To_25);
            To_26 = (ImageView)FindViewById(Resource.Id.To_26);
            To_27 = (ImageView)FindViewById(Resource.Id.To_27);
            
            To_28 = (ImageView)FindViewById(Resource.Id.To_28);
            To_29 = (ImageView)FindViewById(Resource.Id.To_29);
            To_30 = (ImageView)FindViewById(Resource.Id.To_30);
            To_31 = (ImageView)FindViewById(Resource.Id.To_31);
            
            To_33 = (ImageView)FindViewById(Resource.Id.To_33);
            To_34 = (ImageView)FindViewById(Resource.Id.To_34);
            To_35 = (ImageView)FindViewById(Resource.Id.To_35);
            To_36 = (ImageView)FindViewById(Resource.Id.To_36);
            To_37 = (ImageView)FindViewById(Resource.Id.To_37);
            To_38 = (ImageView)FindViewById(Resource.Id.To_38);
            To_39 = (ImageView)FindViewById(Resource.Id.To_39);
            To_40 = (ImageView)FindViewById(Resource.Id.To_40);
            
            To_42 = (ImageView)FindViewById(Resource.Id.To_42);
            To_43 = (ImageView)FindViewById(Resource.Id.To_43);
            To_44 = (ImageView)FindViewById(Resource.Id.To_44);
            To_45 = (ImageView)FindViewById(Resource.Id.To_45);
            
            To_46 = (ImageView)FindViewById(Resource.Id.To_46);
            To_47 = (ImageView)FindViewById(Resource.Id.To_47);
            To_48 = (ImageView)FindViewById(Resource.Id.To_48);
            To_49 = (ImageView)FindViewById(Resource.Id.To_49);
            
            To_51 = (ImageView)FindViewById(Resource.Id.To_51);
            To_52 = (ImageView)FindViewById(Resource.Id.To_52);
            To_53 = (ImageView)FindViewById(Resource.Id.To_53);
            To_54 = (ImageView)FindViewById(Resource.Id.To_54);

            // With the scheme off, these twelve views keep whatever colours the layout file gives
            // them, since they are not touched anywhere else in this class.
            if (UserPeferences.CustomSchemeEnabled)
            {
                FindViewById<ImageView>(Resource.Id.U2).SetBackgroundColor(Color.ParseColor(Properties.SchemeColors[0]));
                FindViewById<ImageView>(Resource.Id.F2).SetBackgroundColor(Color.ParseColor(Properties.SchemeColors[1]));
                FindViewById<ImageView>(Resource.Id.D2).SetBackgroundColor(Color.ParseColor(Properties.SchemeColors[2]));
                FindViewById<ImageView>(Resource.Id.L2).SetBackgroundColor(Color.ParseColor(Properties.SchemeColors[3]));
                FindViewById<ImageView>(Resource.Id.R2).SetBackgroundColor(Color.ParseColor(Properties.SchemeColors[4]));
                FindViewById<ImageView>(Resource.Id.B2).SetBackgroundColor(Color.ParseColor(Properties.SchemeColors[5]));

                FindViewById<ImageView>(Resource.Id._U2).SetBackgroundColor(Color.ParseColor(Properties.SchemeColors[0]));
                FindViewById<ImageView>(Resource.Id._F2).SetBackgroundColor(Color.ParseColor(Properties.SchemeColors[1]));
                FindViewById<ImageView>(Resource.Id._D2).SetBackgroundColor(Color.ParseColor(Properties.SchemeColors[2]));
                FindViewById<ImageView>(Resource.Id._L2).SetBackgroundColor(Color.ParseColor(Properties.SchemeColors[3]));
                FindViewById<ImageView>(Resource.Id._R2).SetBackgroundColor(Color.ParseColor(Properties.SchemeColors[4]));
                FindViewById<ImageView>(Resource.Id._B2).SetBackgroundColor(Color.ParseColor(Properties.SchemeColors[5]));
            }
        }

        /// <summary>
        /// Sizing for the To grid. It starts from the current height of the horizontal row view and
        /// shrinks one pixel at a time until a 12-wide by 9-tall block of squares, plus 2 pixels,
        /// fits. The bounds come from FromCubeStateHolder, as in the From version.
        /// </summary>
        void ToCubeStateHolder_GlobalLayout()
        {
            View view = FindViewById(Resource.Id.ToCubeStateHorizontal);
            int holderSize = view.Height;
            // Example: a row height of 40 in a 300 by 400 holder. 40*9+2 = 362 exceeds 300, so the
            // value drops to 33, where 33*9+2 = 299 and 33*12+2 = 398 both fit. If the starting
            // height is already 0 the loop does not run and size 0 is used.
            while (((holderSize * 9) + 2 > FromCubeStateHolder.Height || (holderSize * 12) + 2 > FromCubeStateHolder.Width))
                holderSize--;
            // Changes LayoutParams only; RequestLayout on the next line is what makes the new
            // sizes take effect.
            FixToCubeletSize(holderSize);
            view.RequestLayout();
        }

        /// <summary>
        /// Same fitting loop as the To version, applied to the From grid.
        /// </summary>
        void FromCubeStateHolder_GlobalLayout()
        {
            View view = FindViewById(Resource.Id.FromCubeStateHorizontal);
            int holderSize = view.Height;
            while (((holderSize * 9) + 2 > FromCubeStateHolder.Height || (holderSize * 12) + 2 > FromCubeStateHolder.Width))
                holderSize--;
            FixFromCubeletSize(holderSize);
            view.RequestLayout();
        }

        /// <summary>
        /// Resizes the four From-side containers found by id: three get a 3-by-3 block of squares,
        /// and UpMiddle is 3 wide and 9 tall. With Size 33 that is 99 by 99 and 99 by 297 pixels.
        /// The LayoutParameters objects are changed in place.
        /// </summary>
        void FixFromCubeletSize(int Size)
        {
            ViewGroup.LayoutParams ToHorizontal1 = FindViewById(Resource.Id.UpHorizontal).LayoutParameters;
            ViewGroup.LayoutParams ToHorizontal2 = FindViewById(Resource.Id.UpMiddle).LayoutParameters;
            ViewGroup.LayoutParams ToHorizontal3 = FindViewById(Resource.Id.UpBack).LayoutParameters;
            ViewGroup.LayoutParams ToHorizontal4 = FindViewById(Resource.Id.DownHorizontal).LayoutParameters;
            // UpMiddle gets nine squares of height against three for the others.
            ToHorizontal1.Height = Size * 3;
            ToHorizontal2.Height = Size * 9;
            ToHorizontal3.Height = Size * 3;
            ToHorizontal4.Height = Size * 3;

            // All four are three squares wide.
            ToHorizontal1.Width = Size * 3;
            ToHorizontal2.Width = Size * 3;
            ToHorizontal3.Width = Size * 3;
            ToHorizontal4.Width = Size * 3;
        }

        /// <summary>
        /// Same dimensions as FixFromCubeletSize, applied to the To-side container ids.
        /// </summary>
        void FixToCubeletSize(int Size)
        {
            ViewGroup.LayoutParams Horizontal1 = FindViewById(Resource.Id.ToUpHorizontal).LayoutParameters;
            ViewGroup.LayoutParams Horizontal2 = FindViewById(Resource.Id.ToUpMiddle).LayoutParameters;
            ViewGroup.LayoutParams Horizontal3 = FindViewById(Resource.Id.ToUpBack).LayoutParameters;
            ViewGroup.LayoutParams Horizontal4 = FindViewById(Resource.Id.ToDownHorizontal).LayoutParameters;
            Horizontal1.Height = Size * 3;
            Horizontal2.Height = Size * 9;
            Horizontal3.Height = Size * 3;
            Horizontal4.Height = Size * 3;

            Horizontal1.Width = Size * 3;
            Horizontal2.Width = Size * 3;
            Horizontal3.Width = Size * 3;
            Horizontal4.Width = Size * 3;
        }

        /// <summary>
        /// Applies one move to a 54-character layout in place. The first character picks the face
        /// and the optional second picks the turn: ' for the reverse direction, 2 for a half turn.
        /// The letter-to-block mapping is R on indices 9-17, U on 36-44, F on 0-8, L on 27-35, B on
        /// 18-26 and D on 45-53. Each turn cycles three stickers on four neighbouring blocks and
        /// eight stickers of its own block, and the block's middle index never moves.
        /// </summary>
        void Rotate(string Move, char[] CubeState)
        {
            int MOVE = 0;
            // Only uppercase R, U, F, B, D and L pass. Anything else leaves MOVE at 0, which no
            // case below matches, so the array is returned unchanged.
            if (Move[0] == 'R' || Move[0] == 'U' || Move[0] == 'F' || Move[0] == 'B' || Move[0] == 'D' || Move[0] == 'L')
                switch (char.ToLower(Move[0]))
                {
                    case 'r':
                        MOVE = 1;
                        break;
                    case 'u':
                        MOVE = 2;
                        break;
                    case 'f':
                        MOVE = 3;
                        break;
                    case 'l':
                        MOVE = 4;
                        break;
                    case 'b':
                        MOVE = 5;
                        break;
                    case 'd':
                        MOVE = 6;
                        break;
                }
            // Dir is the direction (1 or -1) and Dir1 the number of quarter turns (1 or 2). A half
            // turn always uses Dir 1, since two quarter turns in either direction give the same
            // result.
            int Dir;
            int Dir1;
            try
            {
                // Reading Move[1] on a one-character move throws IndexOutOfRangeException; the
                // catch below treats that as a plain quarter turn.
                if (Move[1] == '\'')
                {
                    Dir = -1;
                    Dir1 = 1;
                }
                else if (Move[1] == '2')
                {
                    Dir = 1;
                    Dir1 = 2;
                }
                else
                {
                    Dir = 1;
                    Dir1 = 1;
                }
            }
            catch (System.IndexOutOfRangeException)
            {
                // A bare face letter such as "R" ends up here, giving one quarter turn in the
                // default direction.
                Dir = 1;
                Dir1 = 1;
            }
            // Each case below does its direction and half-turn work inline; a half turn runs the
            // Dir 1 body twice.
            switch (MOVE)
            {
                // 'R' turns block 9-17 and the column of stickers on blocks 0-8, 18-26, 36-44 and
                // 45-53 that touches it.
                case 1:
                    switch (Dir1)
                    {
                        case 1:
                            if (Dir == 1)
                            {
                                // Four-way cycle done three stickers at a time through the
                                // temporaries a, b and c. The value at 51 moves to 8, 18 moves to
                                // 51, 38 moves to 18, and the old 8 moves to 38; the pairs 5, 52,
                                // 21, 37 and 2, 53, 24, 36 follow the same way.
                                char a = CubeState[8];
                                char b = CubeState[5];
                                char c = CubeState[2];
                                CubeState[8] = CubeState[51];
                                CubeState[5] = CubeState[52];
                                CubeState[2] = CubeState[53];
                                CubeState[51] = CubeState[18];
                                CubeState[52] = CubeState[21];
                                CubeState[53] = CubeState[24];
                                CubeState[18] = CubeState[38];
                                CubeState[21] = CubeState[37];
                                CubeState[24] = CubeState[36];
                                CubeState[38] = a;
                                CubeState[37] = b;
                                CubeState[36] = c;
                                // Turns block 9-17 with two four-cycles: corners 9←15←17←11 and
                                // edges 10←12←16←14. Index 13 stays put, which is why two
                                // temporaries are enough here.
                                a = CubeState[9];
                                b = CubeState[10];
                                CubeState[9] = CubeState[15];
                                CubeState[10] = CubeState[12];
                                CubeState[15] = CubeState[17];
                                CubeState[12] = CubeState[16];
                                CubeState[17] = CubeState[11];
                                CubeState[16] = CubeState[14];
                                CubeState[11] = a;
                                CubeState[14] = b;
                            }
                            else if (Dir == -1)
                            {
                                // Exact reverse of the Dir 1 cycles, so R followed by R' restores
                                // the array; for example the old 2 now moves to 53 instead of 36.
                                char a = CubeState[2];
                                char b = CubeState[5];
                                char c = CubeState[8];
                                CubeState[2] = CubeState[36];
                                CubeState[5] = CubeState[37];
                                CubeState[8] = CubeState[38];
                                CubeState[36] = CubeState[24];
                                CubeState[37] = CubeState[21];
                                CubeState[38] = CubeState[18];
                                CubeState[24] = CubeState[53];
                                CubeState[21] = CubeState[52];
                                CubeState[18] = CubeState[51];
                                CubeState[53] = a;
                                CubeState[52] = b;
                                CubeState[51] = c;
                                b = CubeState[10];
                                a = CubeState[9];
                                CubeState[10] = CubeState[14];
                                CubeState[9] = CubeState[11];
                                CubeState[14] = CubeState[16];
                                CubeState[11] = CubeState[17];
                                CubeState[16] = CubeState[12];
                                CubeState[17] = CubeState[15];
                                CubeState[12] = b;
                                CubeState[15] = a;
                            }
                            break;
                        // The half turn repeats the Dir 1 quarter turn twice, so it does the same
                        // work as R followed by R.
                        case 2:
                            for (int i = 0; i < 2; i++)
                            {
                                char a = CubeState[8];
                                char b = CubeState[5];
                                char c = CubeState[2];
                                CubeState[8] = CubeState[51];
                                CubeState[5] = CubeState[52];
                                CubeState[2] = CubeState[53];
                                CubeState[51] = CubeState[18];
                                CubeState[52] = CubeState[21];
                                CubeState[53] = CubeState[24];
                                CubeState[18] = CubeState[38];
                                CubeState[21] = CubeState[37];
                                CubeState[24] = CubeState[36];
                                CubeState[38] = a;
                                CubeState[37] = b;
                                CubeState[36] = c;
                                a = CubeState[9];
                                b = CubeState[10];
                                CubeState[9] = CubeState[15];
                                CubeState[10] = CubeState[12];
                                CubeState[15] = CubeState[17];
                                CubeState[12] = CubeState[16];
                                CubeState[17] = CubeState[11];
                                CubeState[16] = CubeState[14];
                                CubeState[11] = a;
                                CubeState[14] = b;
                            }
                            break;
                    }
                    break;
                // 'U' turns block 36-44 and cycles the first row of blocks 0-8, 9-17, 18-26 and
                // 27-35.
                case 2:
                    switch (Dir1)
                    {
                        case 1:
                            if (Dir == 1)
                            {
                                // Row cycle: 9 to 0, 18 to 9, 27 to 18, and the old 0 to 27, with
                                // indices 1 and 2 moving alongside.
                                char a = CubeState[2];
                                char b = CubeState[1];
                                char c = CubeState[0];
                                CubeState[2] = CubeState[11];
                                CubeState[1] = CubeState[10];
                                CubeState[0] = CubeState[9];
                                CubeState[11] = CubeState[20];
                                CubeState[10] = CubeState[19];
                                CubeState[9] = CubeState[18];
                                CubeState[20] = CubeState[29];
                                CubeState[19] = CubeState[28];
                                CubeState[18] = CubeState[27];
                                CubeState[29] = a;
                                CubeState[28] = b;
                                CubeState[27] = c;
                                // Block 36-44: corners 42←44←38←36 and edges 39←43←41←37, with 40
                                // fixed.
                                a = CubeState[42];
                                b = CubeState[39];
                                CubeState[42] = CubeState[44];
                                CubeState[39] = CubeState[43];
                                CubeState[44] = CubeState[38];
                                CubeState[43] = CubeState[41];
                                CubeState[38] = CubeState[36];
                                CubeState[41] = CubeState[37];
                                CubeState[36] = a;
                                CubeState[37] = b;
                            }
                            else if (Dir == -1)
                            {
                                // Reverse of the Dir 1 cycles: the row now shifts the other way,
                                // so 0 goes to 9 instead of 27.
                                char a = CubeState[0];
                                char b = CubeState[1];
                                char c = CubeState[2];
                                CubeState[0] = CubeState[27];
                                CubeState[1] = CubeState[28];
                                CubeState[2] = CubeState[29];
                                CubeState[27] = CubeState[18];
                                CubeState[28] = CubeState[19];
                                CubeState[29] = CubeState[20];
                                CubeState[18] = CubeState[9];
                                CubeState[19] = CubeState[10];
                                CubeState[20] = CubeState[11];
                                CubeState[9] = a;
                                CubeState[10] = b;
                                CubeState[11] = c;
                                a = CubeState[42];
                                b = CubeState[39];
                                CubeState[42] = CubeState[36];
                                CubeState[39] = CubeState[37];
                                CubeState[36] = CubeState[38];
                                CubeState[37] = CubeState[41];
                                CubeState[38] = CubeState[44];
                                CubeState[41] = CubeState[43];
                                CubeState[44] = a;
                                CubeState[43] = b;
                            }
                            break;
                        // Two Dir 1 quarter turns.
                        case 2:
                            for (int i = 0; i < 2; i++)
                            {
                                char a = CubeState[2];
                                char b = CubeState[1];
                                char c = CubeState[0];
                                CubeState[2] = CubeState[11];
                                CubeState[1] = CubeState[10];
                                CubeState[0] = CubeState[9];
                                CubeState[11] = CubeState[20];
                                CubeState[10] = CubeState[19];
                                CubeState[9] = CubeState[18];
                                CubeState[20] = CubeState[29];
                                CubeState[19] = CubeState[28];
                                CubeState[18] = CubeState[27];
                                CubeState[29] = a;
                                CubeState[28] = b;
                                CubeState[27] = c;
                                a = CubeState[42];
                                b = CubeState[39];
                                CubeState[42] = CubeState[44];
                                CubeState[39] = CubeState[43];
                                CubeState[44] = CubeState[38];
                                CubeState[43] = CubeState[41];
                                CubeState[38] = CubeState[36];
                                CubeState[41] = CubeState[37];
                                CubeState[36] = a;
                                CubeState[37] = b;
                            }
                            break;
                    }
                    break;
                // 'F' turns block 0-8 and cycles stickers on blocks 9-17, 27-35, 36-44 and 45-53.
                case 3:
                    switch (Dir1)
                    {
                        case 1:
                            if (Dir == 1)
                            {
                                // Side cycle: 29 to 38, 47 to 29, 15 to 47, and the old 38 to 15,
                                // with the other two columns moving in step.
                                char a = CubeState[38];
                                char b = CubeState[41];
                                char c = CubeState[44];
                                CubeState[38] = CubeState[29];
                                CubeState[41] = CubeState[32];
                                CubeState[44] = CubeState[35];
                                CubeState[29] = CubeState[47];
                                CubeState[32] = CubeState[50];
                                CubeState[35] = CubeState[53];
                                CubeState[47] = CubeState[15];
                                CubeState[50] = CubeState[12];
                                CubeState[53] = CubeState[9];
                                CubeState[15] = a;
                                CubeState[12] = b;
                                CubeState[9] = c;
                                // Block 0-8: corners 0←6←8←2 and edges 1←3←7←5, with index 4
                                // fixed.
                                a = CubeState[0];
                                b = CubeState[1];
                                CubeState[0] = CubeState[6];
                                CubeState[1] = CubeState[3];
                                CubeState[6] = CubeState[8];
                                CubeState[3] = CubeState[7];
                                CubeState[8] = CubeState[2];
                                CubeState[7] = CubeState[5];
                                CubeState[2] = a;
                                CubeState[5] = b;
                            }
                            else if (Dir == -1)
                            {
                                // Reverse direction; each assignment mirrors one from the Dir 1
                                // body, so for example 15 now goes to 38.
                                char a = CubeState[38];
                                char b = CubeState[41];
                                char c = CubeState[44];
                                CubeState[38] = CubeState[15];
                                CubeState[41] = CubeState[12];
                                CubeState[44] = CubeState[9];
                                CubeState[15] = CubeState[47];
                                CubeState[12] = CubeState[50];
                                CubeState[9] = CubeState[53];
                                CubeState[47] = CubeState[29];
                                CubeState[50] = CubeState[32];
                                CubeState[53] = CubeState[35];
                                CubeState[29] = a;
                                CubeState[32] = b;
                                CubeState[35] = c;
                                a = CubeState[0];
                                b = CubeState[1];
                                CubeState[0] = CubeState[2];
                                CubeState[1] = CubeState[5];
                                CubeState[2] = CubeState[8];
                                CubeState[5] = CubeState[7];
                                CubeState[8] = CubeState[6];
                                CubeState[7] = CubeState[3];
                                CubeState[6] = a;
                                CubeState[3] = b;
                            }
                            break;
                        // Half turn, two Dir 1 passes.
                        case 2:
                            for (int i = 0; i < 2; i++)
                            {
                                char a = CubeState[38];
                                char b = CubeState[41];
                                char c = CubeState[44];
                                CubeState[38] = CubeState[29];
                                CubeState[41] = CubeState[32];
                                CubeState[44] = CubeState[35];
                                CubeState[29] = CubeState[47];
                                CubeState[32] = CubeState[50];
                                CubeState[35] = CubeState[53];
                                CubeState[47] = CubeState[15];
                                CubeState[50] = CubeState[12];
                                CubeState[53] = CubeState[9];
                                CubeState[15] = a;
                                CubeState[12] = b;
                                CubeState[9] = c;
                                a = CubeState[0];
                                b = CubeState[1];
                                CubeState[0] = CubeState[6];
                                CubeState[1] = CubeState[3];
                                CubeState[6] = CubeState[8];
                                CubeState[3] = CubeState[7];
                                CubeState[8] = CubeState[2];
                                CubeState[7] = CubeState[5];
                                CubeState[2] = a;
                                CubeState[5] = b;
                            }
                            break;
                    }
                    break;
                // 'L' turns block 27-35 and cycles a column on blocks 0-8, 18-26, 36-44 and 45-53.
                case 4:
                    switch (Dir1)
                    {
                        case 1:
                            if (Dir == 1)
                            {
                                // Column cycle: 42 to 0, 26 to 42, 47 to 26, and the old 0 to 47.
                                // Blocks 18-26 are read bottom-to-top (26, 23, 20) against the
                                // top-to-bottom order of the others.
                                char a = CubeState[0];
                                char b = CubeState[3];
                                char c = CubeState[6];
                                CubeState[0] = CubeState[42];
                                CubeState[3] = CubeState[43];
                                CubeState[6] = CubeState[44];
                                CubeState[42] = CubeState[26];
                                CubeState[43] = CubeState[23];
                                CubeState[44] = CubeState[20];
                                CubeState[26] = CubeState[47];
                                CubeState[23] = CubeState[46];
                                CubeState[20] = CubeState[45];
                                CubeState[47] = a;
                                CubeState[46] = b;
                                CubeState[45] = c;
                                // Block 27-35: corners 27←33←35←29 and edges 28←30←34←32, with 31
                                // fixed.
                                a = CubeState[27];
                                b = CubeState[28];
                                CubeState[27] = CubeState[33];
                                CubeState[28] = CubeState[30];
                                CubeState[33] = CubeState[35];
                                CubeState[30] = CubeState[34];
                                CubeState[35] = CubeState[29];
                                CubeState[34] = CubeState[32];
                                CubeState[29] = a;
                                CubeState[32] = b;
                            }
                            else if (Dir == -1)
                            {
                                // Reverse of the Dir 1 cycles; the temporaries start from index 6
                                // instead of 0, but every position ends where the inverse mapping
                                // puts it.
                                char a = CubeState[6];
                                char b = CubeState[3];
                                char c = CubeState[0];
                                CubeState[6] = CubeState[45];
                                CubeState[3] = CubeState[46];
                                CubeState[0] = CubeState[47];
                                CubeState[45] = CubeState[20];
                                CubeState[46] = CubeState[23];
                                CubeState[47] = CubeState[26];
                                CubeState[20] = CubeState[44];
                                CubeState[23] = CubeState[43];
                                CubeState[26] = CubeState[42];
                                CubeState[44] = a;
                                CubeState[43] = b;
                                CubeState[42] = c;
                                a = CubeState[27];
                                b = CubeState[28];
                                CubeState[27] = CubeState[29];
                                CubeState[28] = CubeState[32];
                                CubeState[29] = CubeState[35];
                                CubeState[32] = CubeState[34];
                                CubeState[35] = CubeState[33];
                                CubeState[34] = CubeState[30];
                                CubeState[33] = a;
                                CubeState[30] = b;
                            }
                            break;
                        // Two Dir 1 passes.
                        case 2:
                            for (int i = 0; i < 2; i++)
                            {
                                char a = CubeState[0];
                                char b = CubeState[3];
                                char c = CubeState[6];
                                CubeState[0] = CubeState[42];
                                CubeState[3] = CubeState[43];
                                CubeState[6] = CubeState[44];
                                CubeState[42] = CubeState[26];
                                CubeState[43] = CubeState[23];
                                CubeState[44] = CubeState[20];
                                CubeState[26] = CubeState[47];
                                CubeState[23] = CubeState[46];
                                CubeState[20] = CubeState[45];
                                CubeState[47] = a;
                                CubeState[46] = b;
                                CubeState[45] = c;
                                a = CubeState[27];
                                b = CubeState[28];
                                CubeState[27] = CubeState[33];
                                CubeState[28] = CubeState[30];
                                CubeState[33] = CubeState[35];
                                CubeState[30] = CubeState[34];
                                CubeState[35] = CubeState[29];
                                CubeState[34] = CubeState[32];
                                CubeState[29] = a;
                                CubeState[32] = b;
                            }
                            break;
                    }
                    break;
                // 'B' turns block 18-26 and cycles stickers on blocks 9-17, 27-35, 36-44 and
                // 45-53.
                case 5:
                    switch (Dir1)
                    {
                        case 1:
                            if (Dir == 1)
                            {
                                // Side cycle: 17 to 36, 45 to 17, 27 to 45, and the old 36 to 27,
                                // with 39/14/48/30 and 42/11/51/33 following.
                                char a = CubeState[36];
                                char b = CubeState[39];
                                char c = CubeState[42];
                                CubeState[36] = CubeState[17];
                                CubeState[39] = CubeState[14];
                                CubeState[42] = CubeState[11];
                                CubeState[17] = CubeState[45];
                                CubeState[14] = CubeState[48];
                                CubeState[11] = CubeState[51];
                                CubeState[45] = CubeState[27];
                                CubeState[48] = CubeState[30];
                                CubeState[51] = CubeState[33];
                                CubeState[27] = a;
                                CubeState[30] = b;
                                CubeState[33] = c;
                                // Block 18-26: corners 18←24←26←20 and edges 19←21←25←23, with 22
                                // fixed.
                                a = CubeState[18];
                                b = CubeState[19];
                                CubeState[18] = CubeState[24];
                                CubeState[19] = CubeState[21];
                                CubeState[24] = CubeState[26];
                                CubeState[21] = CubeState[25];
                                CubeState[26] = CubeState[20];
                                CubeState[25] = CubeState[23];
                                CubeState[20] = a;
                                CubeState[23] = b;
                            }
                            else if (Dir == -1)
                            {
                                // Reverse of the Dir 1 cycles.
                                char a = CubeState[42];
                                char b = CubeState[39];
                                char c = CubeState[36];
                                CubeState[42] = CubeState[33];
                                CubeState[39] = CubeState[30];
                                CubeState[36] = CubeState[27];
                                CubeState[33] = CubeState[51];
                                CubeState[30] = CubeState[48];
                                CubeState[27] = CubeState[45];
                                CubeState[51] = CubeState[11];
                                CubeState[48] = CubeState[14];
                                CubeState[45] = CubeState[17];
                                CubeState[11] = a;
                                CubeState[14] = b;
                                CubeState[17] = c;
                                // Loading b before a makes no difference; both are read before any
                                // write in this block.
                                b = CubeState[19];
                                a = CubeState[18];
                                CubeState[19] = CubeState[23];
                                CubeState[18] = CubeState[20];
                                CubeState[23] = CubeState[25];
                                CubeState[20] = CubeState[26];
                                CubeState[25] = CubeState[21];
                                CubeState[26] = CubeState[24];
                                CubeState[21] = b;
                                CubeState[24] = a;
                            }
                            break;
                        // Two Dir 1 passes.
                        case 2:
                            for (int i = 0; i < 2; i++)
                            {
                                char a = CubeState[36];
                                char b = CubeState[39];
                                char c = CubeState[42];
                                CubeState[36] = CubeState[17];
                                CubeState[39] = CubeState[14];
                                CubeState[42] = CubeState[11];
                                CubeState[17] = CubeState[45];
                                CubeState[14] = CubeState[48];
                                CubeState[11] = CubeState[51];
                                CubeState[45] = CubeState[27];
                                CubeState[48] = CubeState[30];
                                CubeState[51] = CubeState[33];
                                CubeState[27] = a;
                                CubeState[30] = b;
                                CubeState[33] = c;
                                a = CubeState[18];
                                b = CubeState[19];
                                CubeState[18] = CubeState[24];
                                CubeState[19] = CubeState[21];
                                CubeState[24] = CubeState[26];
                                CubeState[21] = CubeState[25];
                                CubeState[26] = CubeState[20];
                                CubeState[25] = CubeState[23];
                                CubeState[20] = a;
                                CubeState[23] = b;
                            }
                            break;
                    }
                    break;
                // 'D' turns block 45-53 and cycles the bottom row (indices 6-8, 15-17, 24-26,
                // 33-35) of blocks 0-8, 9-17, 18-26 and 27-35.
                case 6:
                    switch (Dir1)
                    {
                        case 1:
                            if (Dir == 1)
                            {
                                // Row cycle: 33 to 6, 24 to 33, 15 to 24, and the old 6 to 15,
                                // with the neighbouring indices moving alongside.
                                char a = CubeState[6];
                                char b = CubeState[7];
                                char c = CubeState[8];
                                CubeState[6] = CubeState[33];
                                CubeState[7] = CubeState[34];
                                CubeState[8] = CubeState[35];
                                CubeState[33] = CubeState[24];
                                CubeState[34] = CubeState[25];
                                CubeState[35] = CubeState[26];
                                CubeState[24] = CubeState[15];
                                CubeState[25] = CubeState[16];
                                CubeState[26] = CubeState[17];
                                CubeState[15] = a;
                                CubeState[16] = b;
                                CubeState[17] = c;
                                // Block 45-53: corners 47←45←51←53 and edges 50←46←48←52, with 49
                                // fixed.
                                a = CubeState[47];
                                b = CubeState[50];
                                CubeState[47] = CubeState[45];
                                CubeState[50] = CubeState[46];
                                CubeState[45] = CubeState[51];
                                CubeState[46] = CubeState[48];
                                CubeState[51] = CubeState[53];
                                CubeState[48] = CubeState[52];
                                CubeState[53] = a;
                                CubeState[52] = b;
                            }
                            else if (Dir == -1)
                            {
                                // Reverse of the Dir 1 cycles, for example 17 to 8 and the old 8
                                // to 35.
                                char a = CubeState[8];
                                char b = CubeState[7];
                                char c = CubeState[6];
                                CubeState[8] = CubeState[17];
                                CubeState[7] = CubeState[16];
                                CubeState[6] = CubeState[15];
                                CubeState[17] = CubeState[26];
                                CubeState[16] = CubeState[25];
                                CubeState[15] = CubeState[24];
                                CubeState[26] = CubeState[35];
                                CubeState[25] = CubeState[34];
                                CubeState[24] = CubeState[33];
                                CubeState[35] = a;
                                CubeState[34] = b;
                                CubeState[33] = c;
                                b = CubeState[50];
                                a = CubeState[47];
                                CubeState[50] = CubeState[52];
                                CubeState[47] = CubeState[53];
                                CubeState[52] = CubeState[48];
                                CubeState[53] = CubeState[51];
                                CubeState[48] = CubeState[46];
                                CubeState[51] = CubeState[45];
                                CubeState[46] = b;
                                CubeState[45] = a;
                            }
                            break;
                        // Two Dir 1 passes.
                        case 2:
                            for (int i = 0; i < 2; i++)
                            {
                                char a = CubeState[6];
                                char b = CubeState[7];
                                char c = CubeState[8];
                                CubeState[6] = CubeState[33];
                                CubeState[7] = CubeState[34];
                                CubeState[8] = CubeState[35];
                                CubeState[33] = CubeState[24];
                                CubeState[34] = CubeState[25];
                                CubeState[35] = CubeState[26];
                                CubeState[24] = CubeState[15];
                                CubeState[25] = CubeState[16];
                                CubeState[26] = CubeState[17];
                                CubeState[15] = a;
                                CubeState[16] = b;
                                CubeState[17] = c;
                                a = CubeState[47];
                                b = CubeState[50];
                                CubeState[47] = CubeState[45];
                                CubeState[50] = CubeState[46];
                                CubeState[45] = CubeState[51];
                                CubeState[46] = CubeState[48];
                                CubeState[51] = CubeState[53];
                                CubeState[48] = CubeState[52];
                                CubeState[53] = a;
                                CubeState[52] = b;
                            }
                            break;
                    }
                    break;
            }
            // The caller sees the result only through the CubeState array, which has been changed
            // in place.
            return;
        }
    }
}
