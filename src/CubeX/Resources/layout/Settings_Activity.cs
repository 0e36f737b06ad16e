/*
 * Builds the settings screen and keeps its rows, dialogs and saved preferences in step. OnCreate
 * finds every view, styles the text and ripples, fills each row's current value from Settings, and
 * attaches one click handler per row. Dialogs for speed, colour scheme and translation are
 * inflated anew on each tap and write their result back through Settings.Save. The solver toggle
 * slides a double-height panel up or down, and the static Animating flag set by ListenIntro
 * ignores taps while it moves. A banner ad is added at runtime only when the session and no-ad
 * conditions hold, and the lifecycle overrides forward pause, resume and destroy to it.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Android.Net;
using Android.Content;
using Android.Animation;
using Android.Runtime;
using Android.Graphics.Drawables;
using Android.Gms.Ads;
using Android.Content.Res;
using Android.Util;
using System;

namespace CubeX.Activities
{
    /// <summary>
    /// Settings activity; it reads and writes the shared Settings object directly rather than
    /// returning a result to its caller.
    /// </summary>
    [Activity(Label = "Settings")]
    public class SettingsActivity : Activity
    {
        /// <summary>
        /// PaletteLabel and PatternCountLabel are static, so they can be reached without an
        /// instance of this activity. Animating and DialogOpen are static because the nested
        /// ListenIntro and the dialog handlers both need them.
        /// </summary>
        TextView SpeedLabel, SettingsHeading, GeneralLabel, PlaySpeedLabel, PaletteSettingLabel, OtherLabel, AboutLabel, ProLabel, FeedbackLabel,
            RateLabel, HelpLabel, PatternLabel, TranslateLabel, CustomColorLabel, ColorSchemeLabel; LinearLayout ProSel, RateSel, HelpSel, AboutSel, SpeedSel, PaletteSel, FeedbackSel,
            ToAnimate, ToggleSolver, CustomPatternsSel, TranslationSel, ColorSchemeSel; Typeface tf; public static TextView PaletteLabel, PatternCountLabel; public static bool Animating, DialogOpen;

        /// <summary>
        /// Every FindViewById lookup must finish before SetTypeFace, SetRipple and the label
        /// assignments, because those use the fields unchecked.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // The content view has to be set before any FindViewById call, or each lookup returns
            // null.
            SetContentView(Resource.Layout.Settings_Activity);
            // The activity is locked to portrait.
            RequestedOrientation = ScreenOrientation.Portrait;
            ActionBar.Hide();
            // Android status bar
            Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);
            // DrawsSystemBarBackgrounds must be on for SetStatusBarColor to take effect.
            Window.SetStatusBarColor(Color.ParseColor("#101010"));

            // Fonts
            tf = Typeface.CreateFromAsset(Assets, "fonts/Sansation-Regular.ttf");

            // Reference all views
            ProSel = FindViewById<LinearLayout>(Resource.Id.ProSel);
            RateSel = FindViewById<LinearLayout>(Resource.Id.RateSel);
            HelpSel = FindViewById<LinearLayout>(Resource.Id.HelpSel);
            AboutSel = FindViewById<LinearLayout>(Resource.Id.AboutSel);
            SpeedSel = FindViewById<LinearLayout>(Resource.Id.SpeedSel);
            PaletteSel = FindViewById<LinearLayout>(Resource.Id.PaletteSel);
            FeedbackSel = FindViewById<LinearLayout>(Resource.Id.FeedbackSel);
            ToggleSolver = FindViewById<LinearLayout>(Resource.Id.ToggleSolver);
            ToAnimate = FindViewById<LinearLayout>(Resource.Id.ToAnimate);
            TranslationSel = FindViewById<LinearLayout>(Resource.Id.TranslationSel);
            ColorSchemeSel = FindViewById<LinearLayout>(Resource.Id.ColorSchemeSel);
            CustomPatternsSel = FindViewById<LinearLayout>(Resource.Id.CustomPatternsSel);
            SpeedLabel = FindViewById<TextView>(Resource.Id.SpeedLabel);
            PatternLabel = FindViewById<TextView>(Resource.Id.PatternLabel);
            PaletteLabel = FindViewById<TextView>(Resource.Id.PaletteLabel);
            PlaySpeedLabel = FindViewById<TextView>(Resource.Id.PlaySpeedLabel);
            SettingsHeading = FindViewById<TextView>(Resource.Id.SettingsHeading);
            CustomColorLabel = FindViewById<TextView>(Resource.Id.CustomColorLabel);
            ColorSchemeLabel = FindViewById<TextView>(Resource.Id.ColorSchemeLabel);
            PatternCountLabel = FindViewById<TextView>(Resource.Id.PatternCountLabel);
            PaletteSettingLabel = FindViewById<TextView>(Resource.Id.PaletteSettingLabel);
            ProLabel = FindViewById<TextView>(Resource.Id.ProLabel);
            RateLabel = FindViewById<TextView>(Resource.Id.RateLabel);
            HelpLabel = FindViewById<TextView>(Resource.Id.HelpLabel);
            OtherLabel = FindViewById<TextView>(Resource.Id.OtherLabel);
            AboutLabel = FindViewById<TextView>(Resource.Id.AboutLabel);
            GeneralLabel = FindViewById<TextView>(Resource.Id.GeneralLabel);
            FeedbackLabel = FindViewById<TextView>(Resource.Id.FeedbackLabel);
            TranslateLabel = FindViewById<TextView>(Resource.Id.TranslateLabel);

            // Animate
            FindViewById<ImageView>(Resource.Id.Back).SetOnTouchListener(new ButtonAnimator(this, new System.Action(() =>
            {
                // The back arrow behaves like the system back button, and ButtonAnimator adds the
                // press animation.
                OnBackPressed();
            }), ButtonAnimator.AnimaionStyles.Spotify));

            // Get decided height
            ToggleSolver.Post(new System.Action(() =>
            {
                // This runs inside Post because ToggleSolver.Height is still zero until the first
                // layout pass. ToAnimate is made two rows tall so one half stays visible as it
                // slides; for example, a row of 120 px gives a 240 px panel.
                ToAnimate.LayoutParameters.Height = ToggleSolver.Height * 2; ToAnimate.RequestLayout();
                // When the other solver is the saved choice, the panel starts shifted up by one
                // row. This matches the offset the toggle handler applies when switching to that
                // state.
                if (!Settings.UserPeferences.UseKociemba) ToAnimate.SetY(ToAnimate.GetY() - ToggleSolver.Height);
            }));

            // For assigning anim util
            ToAnimate.Animate().SetListener(new ListenIntro());

            // Add click listeners to pro and rate us button -------------------------------------------------------------------------------------------------/
            if (Settings.Properties.NoAd == false)
            {
                // The pro row and its divider show only for users without the no-ad purchase.
                // OnResume removes them once that flag turns true.
                ProSel.Visibility = ViewStates.Visible; FindViewById(Resource.Id.ProLine).Visibility = ViewStates.Visible;
            }
            ProSel.Click += (a, b) =>
            {
                StartActivity(typeof(BillingActivity));
            };

            // The store app URI is tried first. If no activity can handle it, StartActivity throws
            // and the catch opens the same listing in a browser instead.
            RateSel.Click += (a, b) =>
            {
                try
                {
                    StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse("market://details?id=lanvinix.cubex")));
                }
                catch
                {
                    StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse("https://play.google.com/store/apps/details?id=lanvinix.cubex")));
                }
            };

            // Typeface and ripple setting ----------------------------------------------------------------------------------------------------------------------/
            SetTypeFace(); SetRipple();

            // Set palette label
            PaletteLabel.Text = Settings.UserPeferences.SelectedPalette == 0 ? Resources.GetString(Resource.String.Default) : Settings.Properties.PaletteNames[Settings.UserPeferences.SelectedPalette];

            // Pattern count as a string
            PatternCountLabel.Text = Settings.Properties.PatternCount == 0 ? "None" : Settings.Properties.PatternCount.ToString() + " Saved";

            // Color Scheme
            ColorSchemeLabel.Text = Settings.UserPeferences.CustomSchemeEnabled == true ? "Custom" : "Default";

            // Pattern predefined
            CustomPatternsSel.Click += (a, b) =>
            {
                // From and To states - these don't matter except for one thing: they determine the IDs of the patterns - as long as they are
                // consistently the same, we're all good

                StartActivity(new Intent(this, typeof(PreDefinedPatterns)).PutExtra("ToState", "ssssgssssssssossssssssbssssssssrssssssssysssssssswssss")
                .PutExtra("FromState", "ssssgssssssssossssssssbssssssssrssssssssysssssssswssss").PutExtra("To", true).PutExtra("GotoCust", true).PutExtra("FromSettings", true));
            };

            // Handle help button click ------------------------------------------------------------------------------------------------------------------------/
            HelpSel.Click += (a, b) =>
            {
                // Help, About and Palette each open their own activity with no extras.
                StartActivity(typeof(CubeX.Activities.Help));
            };

            // Handle About click ------------------------------------------------------------------------------------------------------------------------/
            AboutSel.Click += (a, b) =>
            {
                StartActivity(typeof(About_Activity));
            };

            // Color Scheme click handler -------------------------------------------------------------------------------------------------------
            ColorSchemeSel.Click += (a, b) =>
            {
                // A new dialog is built on every tap, so the listeners below attach to fresh views
                // each time and never pile up.
                View view = LayoutInflater.Inflate(Resource.Layout.Color_Scheme_Popup, null);

                AlertDialog.Builder b2 = new AlertDialog.Builder(this);
                b2.SetView(view);

                AlertDialog alert2 = b2.Create();

                // The transparent window background lets the rounded shape of the inflated layout
                // show instead of the default dialog frame.
                alert2.Window.SetBackgroundDrawable(new ColorDrawable(Color.Transparent));

                var Witch = view.FindViewById<Switch>(Resource.Id.ColorSchemeSwitch);

                var Reset = view.FindViewById<TextView>(Resource.Id.ResetClr);

                var mess = view.FindViewById<TextView>(Resource.Id.ViewTitle);
                mess.SetTextSize(ComplexUnitType.Sp, 13f); mess.SetTypeface(tf, TypefaceStyle.Bold);

                // The switch is set before the CheckedChange handler is attached, so this first
                // assignment saves nothing.
                Witch.Checked = Settings.UserPeferences.CustomSchemeEnabled;

                // The hint text and the Reset button only matter when the custom scheme is on.
                // When it is off, Reset is disabled and drawn at half opacity.
                mess.Visibility = Witch.Checked == true ? ViewStates.Visible : ViewStates.Gone;
                Reset.Enabled = Witch.Checked == true; Reset.Alpha = Witch.Checked == true ? 1 : 0.5f;

                // Tapping anywhere in the switch's row flips it the same way as tapping the
                // switch.
                view.FindViewById<LinearLayout>(Resource.Id.RootClr).Click += (c, i) =>
                {
                    Witch.Toggle();
                };

                var GreenPlate = view.FindViewById<View>(Resource.Id.GreenButton);
                // ContentDescription holds each plate's index into
                // Settings.Properties.SchemeColors, 0 through 5. DisplayColorPicker parses it
                // back, so the order green, orange, blue, red, yellow, white must match that
                // array.
                GreenPlate.ContentDescription = "0"; // Index - used for picking color
                GreenPlate.Click += DisplayColorPicker;

                var OrangePlate = view.FindViewById<View>(Resource.Id.OrangeButton);
                OrangePlate.ContentDescription = "1";
                OrangePlate.Click += DisplayColorPicker;

                var BluePlate = view.FindViewById<View>(Resource.Id.BlueButton);
                BluePlate.ContentDescription = "2";
                BluePlate.Click += DisplayColorPicker;

                var RedPlate = view.FindViewById<View>(Resource.Id.RedButton);
                RedPlate.ContentDescription = "3";
                RedPlate.Click += DisplayColorPicker;

                var YellowPlate = view.FindViewById<View>(Resource.Id.YellowButton);
                YellowPlate.ContentDescription = "4";
                YellowPlate.Click += DisplayColorPicker;

                var WhitePlate = view.FindViewById<View>(Resource.Id.WhiteButton);
                WhitePlate.ContentDescription = "5";
                WhitePlate.Click += DisplayColorPicker;

                // Plates show the saved custom colours when the scheme is on, and the ValidColors
                // defaults otherwise. Each string must be something Color.ParseColor accepts, or
                // it throws.
                if (Witch.Checked == true)
                {
                    GreenPlate.SetBackgroundColor(Color.ParseColor(Settings.Properties.SchemeColors[0]));
                    OrangePlate.SetBackgroundColor(Color.ParseColor(Settings.Properties.SchemeColors[1]));
                    BluePlate.SetBackgroundColor(Color.ParseColor(Settings.Properties.SchemeColors[2]));
                    RedPlate.SetBackgroundColor(Color.ParseColor(Settings.Properties.SchemeColors[3]));
                    YellowPlate.SetBackgroundColor(Color.ParseColor(Settings.Properties.SchemeColors[4]));
                    WhitePlate.SetBackgroundColor(Color.ParseColor(Settings.Properties.SchemeColors[5]));
                }
                else
                {
                    GreenPlate.SetBackgroundColor(Color.ParseColor(Settings.Properties.ValidColors[0]));
                    OrangePlate.SetBackgroundColor(Color.ParseColor(Settings.Properties.ValidColors[1]));
                    BluePlate.SetBackgroundColor(Color.ParseColor(Settings.Properties.ValidColors[2]));
                    RedPlate.SetBackgroundColor(Color.ParseColor(Settings.Properties.ValidColors[3]));
                    YellowPlate.SetBackgroundColor(Color.ParseColor(Settings.Properties.ValidColors[4]));
                    WhitePlate.SetBackgroundColor(Color.ParseColor(Settings.Properties.ValidColors[5]));
                }

                var custClrText = view.FindViewById<TextView>(Resource.Id.CustomColors);

                custClrText.SetTextSize(ComplexUnitType.Sp, 16f); custClrText.SetTypeface(tf, TypefaceStyle.Bold);

                var Done2 = view.FindViewById<TextView>(Resource.Id.DoneClr);

                // Set its ripple
                try
                {
                    (Done2.Background as RippleDrawable).SetColor(new ColorStateList(new int[][] { new int[] { } }, new int[] { (int)Color.Rgb(106, 227, 104) }));
                }
                catch { }

                Done2.SetTextSize(ComplexUnitType.Sp, 13f); Done2.SetTypeface(tf, TypefaceStyle.Bold);

                // The IsFinishing check keeps Dismiss from being called on a dialog whose activity
                // is already closing.
                Done2.Click += (k, l) =>
                {
                    if (!IsFinishing)
                        alert2.Dismiss();
                };

                // Every toggle saves at once, updates the settings row label, and repaints all six
                // plates from whichever array now applies, keeping the popup and the row in step.
                Witch.CheckedChange += (m, s) =>
                {
                    Settings.UserPeferences.CustomSchemeEnabled = Witch.Checked; Settings.Save();
                    Reset.Enabled = Witch.Checked; Reset.Alpha = Witch.Checked == true ? 1 : 0.5f;
                    mess.Visibility = Witch.Checked == true ? ViewStates.Visible : ViewStates.Gone;
                    if (Witch.Checked == true)
                    {
                        ColorSchemeLabel.Text = "Custom";
                        GreenPlate.SetBackgroundColor(Color.ParseColor(Settings.Properties.SchemeColors[0]));
                        OrangePlate.SetBackgroundColor(Color.ParseColor(Settings.Properties.SchemeColors[1]));
                        BluePlate.SetBackgroundColor(Color.ParseColor(Settings.Properties.SchemeColors[2]));
                        RedPlate.SetBackgroundColor(Color.ParseColor(Settings.Properties.SchemeColors[3]));
                        YellowPlate.SetBackgroundColor(Color.ParseColor(Settings.Properties.SchemeColors[4]));
                        WhitePlate.SetBackgroundColor(Color.ParseColor(Settings.Properties.SchemeColors[5]));
                    }
                    else
                    {
                        ColorSchemeLabel.Text = "Default";
                        GreenPlate.SetBackgroundColor(Color.ParseColor(Settings.Properties.ValidColors[0]));
                        OrangePlate.SetBackgroundColor(Color.ParseColor(Settings.Properties.ValidColors[1]));
                        BluePlate.SetBackgroundColor(Color.ParseColor(Settings.Properties.ValidColors[2]));
                        RedPlate.SetBackgroundColor(Color.ParseColor(Settings.Properties.ValidColors[3]));
                        YellowPlate.SetBackgroundColor(Color.ParseColor(Settings.Properties.ValidColors[4]));
                        WhitePlate.SetBackgroundColor(Color.ParseColor(Settings.Properties.ValidColors[5]));
                    }
                };

                // Set its ripple
                try
                {
                    (Reset.Background as RippleDrawable).SetColor(new ColorStateList(new int[][] { new int[] { } }, new int[] { (int)Color.Rgb(106, 227, 104) }));
                }
                catch { }

                Reset.SetTextSize(ComplexUnitType.Sp, 13f); Reset.SetTypeface(tf, TypefaceStyle.Bold);

                // Reset only clears the switch. The CheckedChange handler above then saves the
                // flag and redraws with the defaults. The custom colours stay in SchemeColors and
                // come back if the switch is turned on again.
                Reset.Click += (t, v) =>
                {
                    Witch.Checked = false; // Triggers off the above listener
                };

                // Finally show view
                if (!IsFinishing)
                    alert2.Show();
            };

            // Feedback click handler -------------------------------------------------------------------------------------------------------
            FeedbackSel.Click += (a, b) =>
            {
                // ActionSendto with a mailto URI limits the chooser to email apps. The subject
                // carries the current version string.
                var emailIntent = new Intent(Intent.ActionSendto);
                emailIntent.SetData(Android.Net.Uri.Parse("mailto: feedback@mail.example"));
                emailIntent.PutExtra(Intent.ExtraSubject, "CubeX " + Settings.Properties.CurrentVersion);
                StartActivity(Intent.CreateChooser(emailIntent, "Send Feedback - CubeX"));
            };

            // Speed setting click handler ----------------------------------------------------------------------------------------------------------
            SpeedSel.Click += (a, b) =>
            {
                // The speed dialog does not save as the slider moves. The stored duration is
                // written only in DismissEvent.
                View view = LayoutInflater.Inflate(Resource.Layout.Speed_Preference_Popup, null);

                AlertDialog.Builder builder = new AlertDialog.Builder(this);
                builder.SetView(view);

                AlertDialog alert = builder.Create();

                alert.Window.SetBackgroundDrawable(new ColorDrawable(Color.Transparent));

                var SpeedTitle = view.FindViewById<TextView>(Resource.Id.SpeedSettingLabel);
                SpeedTitle.SetTextSize(ComplexUnitType.Sp, 20f);
                SpeedTitle.SetTypeface(tf, TypefaceStyle.Bold);

                // Done is first the SpeedDone text, which only gets styled here. It is then
                // reassigned to the cancel button, which gets the dismiss handler and ripple.
                var Done = view.FindViewById<TextView>(Resource.Id.SpeedDone);
                Done.SetTextSize(ComplexUnitType.Sp, 13f);
                Done.SetTypeface(tf, TypefaceStyle.Bold);

                Done = view.FindViewById<TextView>(Resource.Id.CancelButton);
                Done.SetTextSize(ComplexUnitType.Sp, 16f);
                Done.SetTypeface(tf, TypefaceStyle.Bold);
                Done.Click += (c, k) =>
                {
                    if (!IsFinishing)
                        alert.Dismiss();
                };

                // Set its ripple
                try
                {
                    (Done.Background as RippleDrawable).SetColor(new ColorStateList(new int[][] { new int[] { } }, new int[] { (int)Color.Rgb(106, 227, 104) }));
                }
                catch { }

                var MsValue = view.FindViewById<TextView>(Resource.Id.SpeedValue);
                MsValue.SetTextSize(ComplexUnitType.Sp, 13f);
                MsValue.SetTypeface(tf, TypefaceStyle.Bold);
                // The value shows raw milliseconds, for example "750 ms".
                MsValue.Text = Settings.UserPeferences.CubeSpeedDuration + " ms";

                var speedLabel = view.FindViewById<TextView>(Resource.Id.SpeedPrefLabel);
                speedLabel.SetTextSize(ComplexUnitType.Sp, 13f);
                speedLabel.SetTypeface(tf, TypefaceStyle.Bold);

                // These thresholds are in milliseconds: up to 500 is Fast, up to 1250 is Medium,
                // and anything above is Slow. The slider handler below checks the same bands in
                // slider units, which are 250 lower.
                if (Settings.UserPeferences.CubeSpeedDuration <= 500)
                    speedLabel.Text = "Fast";

                else if (Settings.UserPeferences.CubeSpeedDuration <= 1250)
                    speedLabel.Text = "Medium";

                else speedLabel.Text = "Slow";

                var SpeedSeek = view.FindViewById<SeekBar>(Resource.Id.SpeedSeekbar);
                // The slider is offset by 250, so a stored 750 ms puts it at 500, and the shortest
                // value the slider can give is 250 ms.
                SpeedSeek.Progress = Settings.UserPeferences.CubeSpeedDuration - 250; // 250ms is added below, so subtracting 250
                SpeedSeek.KeyProgressIncrement = 50;

                // Only drags by the user are handled. Setting Progress inside this handler raises
                // the event again with FromUser false, which returns at once and stops it from
                // recursing.
                SpeedSeek.ProgressChanged += (ee, vv) =>
                {
                    if (!vv.FromUser)
                        return;

                    // Integer division snaps the value down to a multiple of 50; for example, 437
                    // becomes 8, then 400, shown as 650 ms and labelled Medium.
                    int TheVal = SpeedSeek.Progress; TheVal /= 50; TheVal *= 50;

                    SpeedSeek.Progress = TheVal;

                    MsValue.Text = (SpeedSeek.Progress + 250).ToString() + " ms"; // +250 becoz quarter slider is too ugly

                    // Slider value 250 equals 500 ms and 1000 equals 1250 ms, so these bands match
                    // the ones used for the stored value. Both the popup label and the row label
                    // on the settings screen are updated.
                    if (SpeedSeek.Progress <= 250)
                        speedLabel.Text = "Fast";

                    else if (SpeedSeek.Progress <= 1000)
                        speedLabel.Text = "Medium";

                    else speedLabel.Text = "Slow";

                    // Use label handlers not value handlers for making changes to the main settings label and other vars
                    if (SpeedSeek.Progress <= 250)
                        SpeedLabel.Text = "Fast";

                    else if (SpeedSeek.Progress <= 1000)
                        SpeedLabel.Text = "Medium";

                    else SpeedLabel.Text = "Slow";

                };

                // Saving on DismissEvent means every way of closing the dialog keeps the chosen
                // speed, including Cancel, back, or a tap outside. The stored value is the slider
                // value plus 250, and a failed save is ignored.
                alert.DismissEvent += delegate
                {
                    Settings.UserPeferences.CubeSpeedDuration = SpeedSeek.Progress + 250;
                    try { Settings.Save(); }
                    catch { }
                };

                // Call measure on seekbar
                view.FindViewById<LinearLayout>(Resource.Id.SetSpeedRoot).RequestLayout();

                // Finally show view
                if (!IsFinishing)
                    alert.Show();
            };

            // Toggle Solver click handler -----------------------------------------------------------------------------------------------------------
            ToggleSolver.Click += (a, b) =>
            {
                // Taps are ignored while the slide runs. Without this, a second tap would flip the
                // flag again and add another offset mid-animation, leaving the panel out of line
                // with the saved choice.
                if (!Animating)
                {
                    if (Settings.UserPeferences.UseKociemba)
                    {
                        Settings.UserPeferences.UseKociemba = false;
                        // Turning the solver off moves the panel up one row height over 350 ms,
                        // and turning it on moves it down. The Animating flag is set and cleared
                        // by the ListenIntro listener attached in OnCreate.
                        ToAnimate.Animate().YBy(-ToggleSolver.Height).SetDuration(350).Start();
                    }
                    else
                    {
                        Settings.UserPeferences.UseKociemba = true;
                        ToAnimate.Animate().YBy(ToggleSolver.Height).SetDuration(350).Start();
                    };
                    // The toggle has already been applied in memory. A failed save only loses
                    // persistence and is ignored.
                    try { Settings.Save(); } catch { }
                }
            };

            // Palette click handler -----------------------------------------------------------------------------------------------------------
            PaletteSel.Click += (a, b) =>
            {
                StartActivity(typeof(PaletteSettings));
            };

            // Set Cached Speed
            if (Settings.UserPeferences.CubeSpeedDuration <= 500)
                SpeedLabel.Text = "Fast";

            else if (Settings.UserPeferences.CubeSpeedDuration <= 1250)
                SpeedLabel.Text = "Medium";

            else SpeedLabel.Text = "Slow";


            // Translation handler -----------------------------------------------------------------------------------------------------
            TranslationSel.Click += (a, b) =>
            {
                // DialogOpen is static and blocks a second translate dialog from opening on quick
                // repeated taps. It is cleared only when the dialog is dismissed.
                if (DialogOpen) return;

                // This is set before anything else, so a second tap that arrives while the dialog
                // is being built is also rejected.
                DialogOpen = true;

                View view = LayoutInflater.Inflate(Resource.Layout.Translate, null);

                AlertDialog.Builder builder = new AlertDialog.Builder(this);
                builder.SetView(view);

                AlertDialog alert = builder.Create();

                alert.Window.SetBackgroundDrawable(new ColorDrawable(Color.Transparent));

                var transTitle = view.FindViewById<TextView>(Resource.Id.TranslateTitle);
                transTitle.SetTextSize(ComplexUnitType.Sp, 20f);
                transTitle.SetTypeface(tf, TypefaceStyle.Bold);

                var transMess = view.FindViewById<TextView>(Resource.Id.TranslateMsg);
                transMess.SetTextSize(ComplexUnitType.Sp, 14f);
                transMess.SetTypeface(tf, TypefaceStyle.Bold);

                var Yes = view.FindViewById<TextView>(Resource.Id.TranslateYes);
                Yes.SetTextSize(ComplexUnitType.Sp, 13f);
                Yes.SetTypeface(tf, TypefaceStyle.Bold);
                // Yes only closes the dialog.
                Yes.Click += (c, p) =>
                {
                    if (!IsFinishing)
                        alert.Dismiss();
                };

                // Set its ripple
                try
                {
                    (Yes.Background as RippleDrawable).SetColor(new ColorStateList(new int[][] { new int[] { } }, new int[] { (int)Color.Rgb(106, 227, 104) }));
                }
                catch { }

                var No = view.FindViewById<TextView>(Resource.Id.CancelButton);
                No.SetTextSize(ComplexUnitType.Sp, 13f);
                No.SetTypeface(tf, TypefaceStyle.Bold);

                // Set its ripple
                try
                {
                    (No.Background as RippleDrawable).SetColor(new ColorStateList(new int[][] { new int[] { } }, new int[] { (int)Color.Rgb(106, 227, 104) }));
                }
                catch { }

                // No opens the translation form in a browser and then closes the dialog.
                No.Click += (r, s) =>
                {
                    StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse("https://forms.example/translate")));

                    if (!IsFinishing)
                        alert.Dismiss();
                };

                // Every way of closing the dialog clears DialogOpen, so the row can be tapped
                // again.
                alert.DismissEvent += delegate
                {
                    DialogOpen = false;
                };

                // Finally show view
                if (!IsFinishing)
                    alert.Show();
            };

            // The ad is added last, after the layout and listeners are ready.
            AdManager(); // Displays an ad for users of session count > 2 and if user doesn't have pro
        }

        /// <summary>
        /// Shared click handler for all six colour plates. The sender's ContentDescription says
        /// which scheme slot to edit.
        /// </summary>
        void DisplayColorPicker(object sender, EventArgs e)
        {
            // With the custom scheme off, the plates show defaults and taps do nothing.
            if (!Settings.UserPeferences.CustomSchemeEnabled)
                return;

            View Plate = sender as View;

            ColorPicker picker = new ColorPicker();

            picker.ColorSelected += (s, arg) =>
            {
                Color userColor = ((ColorPicker.SelectedColorArg)arg).SelectedColor;

                // The colour is stored as six hex digits with alpha masked off; for example,
                // opaque red 0xFFFF0000 becomes "#FF0000". The slot index comes from the plate's
                // ContentDescription, and the change is saved immediately.
                Settings.Properties.SchemeColors[int.Parse(Plate.ContentDescription)] = Java.Lang.String.Format("#%06X", (Java.Lang.Object)(0xFFFFFF & (int)userColor));
                Settings.Save();

                // The plate is repainted with the picked colour, so the popup matches what was
                // saved.
                Plate.SetBackgroundColor(userColor);
            };

            // The picker opens on the plate's current colour, read from its ColorDrawable
            // background and turned into the same "#RRGGBB" form.
            picker.Show(this, Java.Lang.String.Format("#%06X", (Java.Lang.Object)(0xFFFFFF & (int)(Plate.Background as ColorDrawable).Color)));
        }

        /// <summary>
        /// Builds the banner ad in code, only when there have been more than two sessions and no
        /// no-ad purchase.
        /// </summary>
        void AdManager()
        {
            if (Settings.Stats.SessionCount > 2 && !Settings.Properties.NoAd)
            {
                MobileAds.Initialize(ApplicationContext, GetString(Resource.String.AdId));
                mAdView = new AdView(this);
                mAdView.AdSize = AdSize.Banner;
                mAdView.AdUnitId = GetString(Resource.String.AdUnitId);
                // The height is 50 dp converted to pixels for this screen; at density 2.0 that
                // gives 100 px.
                mAdView.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent,
                    (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, 50, Resources.DisplayMetrics));
                mAdView.AdListener = new Ad_Listener(this);
                // The banner starts hidden. Ad_Listener shows it only after an ad loads, so a
                // failed load leaves no empty gap.
                mAdView.Visibility = ViewStates.Gone;
                var layout = FindViewById<LinearLayout>(Resource.Id.mainRoot);
                // The banner is appended as the last child of the root layout.
                layout.AddView(mAdView);
                mAdView.LoadAd(new AdRequest.Builder().Build());
            }
        }

        /// <summary>
        /// Stays null whenever AdManager skips the ad, so every lifecycle override checks it first.
        /// </summary>
        AdView mAdView;

        /// <summary>
        /// Releases the banner's resources before the activity is destroyed.
        /// </summary>
        protected override void OnDestroy()
        {
            if (mAdView != null)
                mAdView.Destroy();
            base.OnDestroy();
        }

        /// <summary>
        /// Pauses the banner along with the activity.
        /// </summary>
        protected override void OnPause()
        {
            if (mAdView != null)
                mAdView.Pause();
            base.OnPause();
        }

        /// <summary>
        /// OnResume runs again when the user comes back from another activity, for example the
        /// purchase screen. This picks up a purchase made there.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            // Once the no-ad flag is set, the banner is hidden and the pro row with its divider is
            // removed from the list. Any exception from the removal is swallowed.
            if (Settings.Properties.NoAd) // Remove ad'
            {
                if (mAdView != null) mAdView.Visibility = ViewStates.Gone;
                try
                {
                    var root = FindViewById<LinearLayout>(Resource.Id.ListRoot);
                    // Remove pro option if present
                    root.RemoveView(FindViewById(Resource.Id.ProLine));root.RemoveView(ProSel);
                }
                catch { }
            }
            // The banner is resumed whether or not it was just hidden.
            if (mAdView != null)
                mAdView.Resume();
        }

        /// <summary>
        /// Gives every settings row the same green ripple. A single try covers all of them, so if
        /// one background is not a RippleDrawable, that row and every row after it keep their
        /// default ripple.
        /// </summary>
        void SetRipple()
        {
            // The empty state array makes the colour apply in every state.
            ColorStateList Sp = new ColorStateList(new int[][] { new int[] { } }, new int[] { (int)Color.Rgb(106, 227, 104) });

            try
            {
                (ToggleSolver.Background as RippleDrawable).SetColor(Sp);
                (SpeedSel.Background as RippleDrawable).SetColor(Sp);
                (AboutSel.Background as RippleDrawable).SetColor(Sp);
                (ProSel.Background as RippleDrawable).SetColor(Sp);
                (FeedbackSel.Background as RippleDrawable).SetColor(Sp);
                (RateSel.Background as RippleDrawable).SetColor(Sp);
                (PaletteSel.Background as RippleDrawable).SetColor(Sp);
                (HelpSel.Background as RippleDrawable).SetColor(Sp);
                (CustomPatternsSel.Background as RippleDrawable).SetColor(Sp);
                (TranslationSel.Background as RippleDrawable).SetColor(Sp);
                (ColorSchemeSel.Background as RippleDrawable).SetColor(Sp);
            }
            catch { }
        }

        /// <summary>
        /// Applies the bundled font in bold to all labels, with fixed sp sizes: 29 for the heading,
        /// 15 for section titles, 16 for row titles and 14 for row values.
        /// </summary>
        void SetTypeFace()
        {
            SettingsHeading.SetTypeface(tf, TypefaceStyle.Bold); SettingsHeading.SetTextSize(ComplexUnitType.Sp, 29f);

            GeneralLabel.SetTypeface(tf, TypefaceStyle.Bold); GeneralLabel.SetTextSize(ComplexUnitType.Sp, 15f);

            PlaySpeedLabel.SetTypeface(tf, TypefaceStyle.Bold); PlaySpeedLabel.SetTextSize(ComplexUnitType.Sp, 16f);

            SpeedLabel.SetTypeface(tf, TypefaceStyle.Bold); SpeedLabel.SetTextSize(ComplexUnitType.Sp, 14f);

            PatternLabel.SetTypeface(tf, TypefaceStyle.Bold); PatternLabel.SetTextSize(ComplexUnitType.Sp, 16f);

            PatternCountLabel.SetTypeface(tf, TypefaceStyle.Bold); PatternCountLabel.SetTextSize(ComplexUnitType.Sp, 14f);

            CustomColorLabel.SetTypeface(tf, TypefaceStyle.Bold); CustomColorLabel.SetTextSize(ComplexUnitType.Sp, 16f);

            ColorSchemeLabel.SetTypeface(tf, TypefaceStyle.Bold); ColorSchemeLabel.SetTextSize(ComplexUnitType.Sp, 14f);

            // These three labels are looked up here rather than stored, because they are only
            // styled once.
            var anotherSpeed = FindViewById<TextView>(Resource.Id.AnotherSpeed);
            anotherSpeed.SetTypeface(tf, TypefaceStyle.Bold);
            anotherSpeed.SetTextSize(ComplexUnitType.Sp, 16f);

            var otherSpeedLabel = FindViewById<TextView>(Resource.Id.OtherSpeedLabel);
            otherSpeedLabel.SetTypeface(tf, TypefaceStyle.Bold);
            otherSpeedLabel.SetTextSize(ComplexUnitType.Sp, 16f);

            var anotherSpeed2 = FindViewById<TextView>(Resource.Id.AnotherSpeed2);
            anotherSpeed2.SetTypeface(tf, TypefaceStyle.Bold);
            anotherSpeed2.SetTextSize(ComplexUnitType.Sp, 16f);

            PaletteSettingLabel.SetTypeface(tf, TypefaceStyle.Bold);
            PaletteSettingLabel.SetTextSize(ComplexUnitType.Sp, 16f);

            PaletteLabel.SetTypeface(tf, TypefaceStyle.Bold);
            PaletteLabel.SetTextSize(ComplexUnitType.Sp, 14f);

            OtherLabel.SetTypeface(tf, TypefaceStyle.Bold); OtherLabel.SetTextSize(ComplexUnitType.Sp, 15f);

            AboutLabel.SetTypeface(tf, TypefaceStyle.Bold); AboutLabel.SetTextSize(ComplexUnitType.Sp, 16f);

            ProLabel.SetTypeface(tf, TypefaceStyle.Bold); ProLabel.SetTextSize(ComplexUnitType.Sp, 16f);

            FeedbackLabel.SetTypeface(tf, TypefaceStyle.Bold); FeedbackLabel.SetTextSize(ComplexUnitType.Sp, 16f);

            RateLabel.SetTypeface(tf, TypefaceStyle.Bold); RateLabel.SetTextSize(ComplexUnitType.Sp, 16f);

            HelpLabel.SetTypeface(tf, TypefaceStyle.Bold); HelpLabel.SetTextSize(ComplexUnitType.Sp, 16f);

            TranslateLabel.SetTypeface(tf, TypefaceStyle.Bold);
            TranslateLabel.SetTextSize(ComplexUnitType.Sp, 16f);
        }
        /// <summary>
        /// Keeps Animating true while the solver toggle slide runs, so the click handler can ignore
        /// taps during it.
        /// </summary>
        class ListenIntro : Java.Lang.Object, Android.Animation.Animator.IAnimatorListener
        {
            /// <summary>
            /// Clears the flag so the solver toggle accepts taps again.
            /// </summary>
            public void OnAnimationEnd(Animator animation)
            {
                Animating = false;
            }
            /// <summary>
            /// Set when the slide begins; the toggle handler checks it.
            /// </summary>
            public void OnAnimationStart(Animator animation)
            {
                Animating = true;
            }

            /// <summary>
            /// A cancelled animation does not clear Animating.
            /// </summary>
            public void OnAnimationCancel(Animator animation)
            {

            }

            public void OnAnimationRepeat(Animator animation)
            {

            }
        }

        /// <summary>
        /// Shows or hides the activity's banner according to the load result. It keeps a reference
        /// to the activity to reach mAdView.
        /// </summary>
        class Ad_Listener : Android.Gms.Ads.AdListener
        {
            SettingsActivity that;
            public Ad_Listener(SettingsActivity C)
            {
                that = C;
            }
            /// <summary>
            /// A loaded ad makes the banner visible.
            /// </summary>
            public override void OnAdLoaded()
            {
                that.mAdView.Visibility = ViewStates.Visible;
                base.OnAdLoaded();
            }

            /// <summary>
            /// A failed load keeps the banner hidden.
            /// </summary>
            public override void OnAdFailedToLoad(int errorCode)
            {
                that.mAdView.Visibility = ViewStates.Gone;
                base.OnAdFailedToLoad(errorCode);
            }
        }
    }
}
