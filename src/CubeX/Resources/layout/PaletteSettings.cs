/*
 * Lists every saved colour palette as a row and lets the user select, rename or remove a palette,
 * or start making a new one. OnCreate inflates one row per palette and tags its check box, edit
 * icon and row layout with the palette's index; the click handlers read that tag back to find the
 * palette in Settings. The four view lists are kept parallel to Settings.Properties.PaletteNames,
 * so a removal must shift the tags and remove entries from all of them together. Creating a
 * palette first needs camera permission, then asks for a name and hands off to Calibrator.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Net;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Refractored.Fab;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using static Android.Support.V4.App.ActivityCompat;
using static Android.Support.V4.Content.ContextCompat;

namespace CubeX.Resources.layout
{
    /// <summary>
    /// Hosts the palette list screen; any change is written through Settings.Save and, where it can
    /// be, mirrored to Settings_Activity.PaletteLabel.
    /// </summary>
    [Activity(Label = "Palette Settings")]
    public class PaletteSettings : Activity
    {
        /// <summary>
        /// Per-row views, indexed by palette position; entry i in each list belongs to the same row
        /// as PaletteNames[i].
        /// </summary>
        List<CheckBox> CheckBoxes = new List<CheckBox>();
        List<TextView> TextViews = new List<TextView>();

        /// <summary>
        /// ImageViews holds each row's edit icon and LinearLayouts holds each row's clickable
        /// layout; both are parallel to CheckBoxes.
        /// </summary>
        List<ImageView> ImageViews = new List<ImageView>();
        List<LinearLayout> LinearLayouts = new List<LinearLayout>();

        /// <summary>
        /// Container that holds the inflated rows in palette order, so its child index equals the
        /// palette index.
        /// </summary>
        LinearLayout Kuttundaappi;

        /// <summary>
        /// dialogOpen stops a second edit dialog opening while one is shown; RemoveConfirmed
        /// records that Remove was pressed once in the current dialog. The dialog's DismissEvent
        /// resets both.
        /// </summary>
        bool dialogOpen = false;
        bool RemoveConfirmed = false;

        /// <summary>
        /// Sets up the screen, builds one row per palette, and may open the new-palette flow
        /// straight away when launched with the Pop extra.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.PaletteSettings);
            RequestedOrientation = ScreenOrientation.Portrait;
            ActionBar.Hide();
            Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);
            Window.SetStatusBarColor(Color.ParseColor("#101010"));

            // The back icon goes through the same routing as the hardware back key.
            FindViewById<ImageView>(Resource.Id.back).SetOnTouchListener(new SpotifyAnimListener(this, () => { OnBackPressed();}));
            Typeface heading = Typeface.CreateFromAsset(Assets, "fonts/Sansation-Regular.ttf");
            FindViewById<TextView>(Resource.Id.title).SetTypeface(heading, TypefaceStyle.Bold);
            FindViewById<TextView>(Resource.Id.title).SetTextSize(ComplexUnitType.Sp, 29);

            var fab = FindViewById<Refractored.Fab.FloatingActionButton>(Resource.Id.fabbb);
            // The floating button is attached to the scroll view the rows live in.
            fab.AttachToScrollView(FindViewById<ObservableScrollView>(Resource.Id.scroll), null, null);
            fab.HasShadow = true;

            Kuttundaappi = FindViewById<LinearLayout>(Resource.Id.kuttundaappi);

            // Builds a row for each index from 0 to PaletteCount - 1, reading PaletteNames and
            // ValidColors at that index.
            for (int i = 0; i < Settings.Properties.PaletteCount; i++)
            {
                var item = LayoutInflater.Inflate(Resource.Layout.SingleOption, null);

                var checkBox = item.FindViewById<CheckBox>(Resource.Id.checkk);
                var ImageBox = item.FindViewById<ImageView>(Resource.Id.edit);
                var Kuttu = item.FindViewById<LinearLayout>(Resource.Id.kulm);
                var Text = item.FindViewById<TextView>(Resource.Id.kek);

                var image1 = item.FindViewById<ImageView>(Resource.Id.image1);
                var image2 = item.FindViewById<ImageView>(Resource.Id.image2);
                var image3 = item.FindViewById<ImageView>(Resource.Id.image3);
                var image4 = item.FindViewById<ImageView>(Resource.Id.image4);
                var image5 = item.FindViewById<ImageView>(Resource.Id.image5);
                var image6 = item.FindViewById<ImageView>(Resource.Id.image6);

                // If a background isn't a RippleDrawable the cast throws and the catch skips the
                // green ripple tint, so the row still works untinted.
                try
                {
                    ((RippleDrawable)Kuttu.Background).SetColor(new ColorStateList(new int[][] { new int[] { } }, new int[] { Color.Rgb(106, 227, 104) }));
                    ((RippleDrawable)ImageBox.Background).SetColor(new ColorStateList(new int[][] { new int[] { } }, new int[] { Color.Rgb(106, 227, 104) }));
                }
                catch { }

                // Handlers recover the palette index from Tag; the removal code decrements these
                // tags when an earlier palette is deleted.
                checkBox.Tag = i;
                ImageBox.Tag = i;
                Kuttu.Tag = i;

                ImageBox.Click += Edit_Click;
                // Only the row matching SelectedPalette starts checked.
                checkBox.Checked = i == Settings.UserPeferences.SelectedPalette;

                checkBox.Click += Select_Palette;
                Kuttu.Click += Select_Palette;

                // Palette 0 gets no edit icon and no long-click, so it can't be renamed or
                // removed; index 0 therefore always exists and removal always acts on an index of
                // 1 or more.
                if (i == 0)
                    ImageBox.Visibility = ViewStates.Gone;
                else
                    Kuttu.LongClick += Edit_Click;

                CheckBoxes.Add(checkBox);
                ImageViews.Add(ImageBox);
                LinearLayouts.Add(Kuttu);
                TextViews.Add(Text);

                Text.Text = Settings.Properties.PaletteNames[i];
                Text.SetTypeface(Typeface.CreateFromAsset(Assets, "fonts/Sansation-Bold.ttf"), TypefaceStyle.Bold);
                Text.SetTextSize(ComplexUnitType.Sp, 16);

                // Palette 0 shows SchemeColors when the custom scheme is on; every other case
                // reads six consecutive entries of ValidColors.
                if (i == 0 && Settings.UserPeferences.CustomSchemeEnabled)
                {
                    image1.SetBackgroundColor(Color.ParseColor(Settings.Properties.SchemeColors[0]));
                    image2.SetBackgroundColor(Color.ParseColor(Settings.Properties.SchemeColors[1]));
                    image3.SetBackgroundColor(Color.ParseColor(Settings.Properties.SchemeColors[2]));
                    image4.SetBackgroundColor(Color.ParseColor(Settings.Properties.SchemeColors[3]));
                    image5.SetBackgroundColor(Color.ParseColor(Settings.Properties.SchemeColors[4]));
                    image6.SetBackgroundColor(Color.ParseColor(Settings.Properties.SchemeColors[5]));
                }
                else
                {
                    // ValidColors stores six colours per palette back to back, so palette i uses
                    // entries i*6 to i*6+5; palette 2, for example, uses entries 12 through 17.
                    image1.SetBackgroundColor(Color.ParseColor(Settings.Properties.ValidColors[i*6+0]));
                    image2.SetBackgroundColor(Color.ParseColor(Settings.Properties.ValidColors[i * 6 + 1]));
                    image3.SetBackgroundColor(Color.ParseColor(Settings.Properties.ValidColors[i * 6 + 2]));
                    image4.SetBackgroundColor(Color.ParseColor(Settings.Properties.ValidColors[i * 6 + 3]));
                    image5.SetBackgroundColor(Color.ParseColor(Settings.Properties.ValidColors[i * 6 + 4]));
                    image6.SetBackgroundColor(Color.ParseColor(Settings.Properties.ValidColors[i * 6 + 5]));
                }

                Kuttundaappi.AddView(item);
            }

            fab.Click += NewPalette_Click;

            // When started with Pop, a background task waits 500 ms and then runs the new-palette
            // flow on the UI thread.
            if (Intent.GetBooleanExtra("Pop", false))
                Task.Factory.StartNew(() => Thread.Sleep(500)).ContinueWith((a) => RunOnUiThread(() => NewPalette_Click(null, null)));
        }

        /// <summary>
        /// Makes the tapped row the only checked one, stores its index as SelectedPalette and
        /// saves.
        /// </summary>
        void Select_Palette(object sender, EventArgs e)
        {
            foreach (var cb in CheckBoxes)
                cb.Checked = false;

            // Both the check box and the row layout carry the palette index as Tag, so either one
            // can be the sender.
            int pos = (int)((View)sender).Tag;            
            CheckBoxes[pos].Checked = true;

            Settings.UserPeferences.SelectedPalette = pos;
            // Save and label update failures are swallowed, so the in-memory selection still
            // changes even if saving or the label update throws.
            try { Settings.Save(); } catch { }
            try { Settings_Activity.PaletteLabel.Text = Settings.Properties.PaletteNames[pos]; } catch { }

        }

        /// <summary>
        /// Opens a rename/remove dialog for the palette whose index is in the sender's Tag; does
        /// nothing while another such dialog is open.
        /// </summary>
        void Edit_Click(object sender, EventArgs e)
        {
            if (!dialogOpen)
            {
                dialogOpen = true;

                int Position = (int)((View)sender).Tag;

                var font = Typeface.CreateFromAsset(Assets, "fonts/Sansation-Regular.ttf");
                var colorState = new ColorStateList(new int[][] { new int[] { } }, new int[] { Color.Rgb(106, 227, 104) });               

                //CREATE VIEW
                var nameView = LayoutInflater.Inflate(Resource.Layout.TestPopup, null);

                AlertDialog.Builder builder = new AlertDialog.Builder(this);
                builder.SetView(nameView);
                var alert = builder.Create();
                alert.Window.SetBackgroundDrawable(new ColorDrawable(Color.Transparent));

                // The check view in this popup layout is hidden.
                nameView.FindViewById(Resource.Id.check).Visibility = ViewStates.Gone;

                TextView tittle = nameView.FindViewById<TextView>(Resource.Id.tittle);
                tittle.SetTextSize(ComplexUnitType.Sp, 20);
                tittle.SetTypeface(font, TypefaceStyle.Bold);
                tittle.Text = Settings.Properties.PaletteNames[Position];

                EditText NameText = nameView.FindViewById<EditText>(Resource.Id.NameText);
                // Names are capped at 18 characters, the same limit used when naming a new
                // palette.
                NameText.SetFilters(new Android.Text.IInputFilter[] { new Android.Text.InputFilterLengthFilter(18) });
                NameText.SetTextSize(ComplexUnitType.Sp, 17);
                NameText.SetTypeface(font, TypefaceStyle.Bold);
                NameText.Text = Settings.Properties.PaletteNames[Position];

                //CANCEL BUTTON
                var cancelBtn = nameView.FindViewById<TextView>(Resource.Id.cancel_button);
                try { ((RippleDrawable)cancelBtn.Background).SetColor(colorState); } catch { }
                cancelBtn.SetTextSize(ComplexUnitType.Sp, 13);
                cancelBtn.SetTypeface(font, TypefaceStyle.Bold);

                cancelBtn.Click += (a, b) =>
                {
                    if (!IsFinishing)
                        alert.Dismiss();
                };

                //REMOVE BUTTON
                var Remove = nameView.FindViewById<TextView>(Resource.Id.remove_button);
                try { ((RippleDrawable)Remove.Background).SetColor(colorState); } catch { }
                Remove.SetTextSize(ComplexUnitType.Sp, 13);
                Remove.SetTypeface(font, TypefaceStyle.Bold);

                // Removal takes two taps: the first only arms RemoveConfirmed and turns the button
                // red; the second tap in the same dialog deletes.
                Remove.Click += (a, b) =>
                {
                    if (!RemoveConfirmed)
                    {
                        RemoveConfirmed = true;
                        Remove.Text = "Sure? (Y)";
                        Remove.SetTextColor(Color.ParseColor("#ff4242"));
                        return;
                    }

                    if (!IsFinishing)
                        alert.Dismiss();

                    // Settings data goes first: the name, the count, and the palette's six colours
                    // starting at Position * 6.
                    Settings.Properties.PaletteNames.RemoveAt(Position);
                    Settings.Properties.PaletteCount--;
                    Settings.Properties.ValidColors.RemoveRange(Position * 6, 6);

                    // If the removed palette was selected, selection falls back to palette 0; if
                    // it lay before the selection, the selected index moves down by one. With a
                    // selection of 3, removing palette 1 leaves 2.
                    if (Position == Settings.UserPeferences.SelectedPalette)
                    {
                        CheckBoxes[0].Checked = true;
                        Settings.UserPeferences.SelectedPalette = 0;
                        try { Settings_Activity.PaletteLabel.Text = "Default"; } catch { }
                    }
                    else if (Position < Settings.UserPeferences.SelectedPalette)
                        Settings.UserPeferences.SelectedPalette--;

                    try { Settings.Save(); } catch { }

                    // PaletteCount is already decremented, so this loop runs over the old indices
                    // after Position up to the last old row and lowers their tags by one. With 4
                    // palettes and Position 1, rows 2 and 3 become tagged 1 and 2.
                    for (int i = Position + 1; i < Settings.Properties.PaletteCount + 1; i++)
                    {
                        int current = (int)CheckBoxes[i].Tag - 1;
                        CheckBoxes[i].Tag = current;
                        ImageViews[i].Tag = current;
                        LinearLayouts[i].Tag = current;
                    }

                    // Dropping the removed entry from each list and the container keeps list
                    // index, child index and tag equal for every remaining row.
                    CheckBoxes.RemoveAt(Position);
                    ImageViews.RemoveAt(Position);
                    LinearLayouts.RemoveAt(Position);
                    TextViews.RemoveAt(Position);
                    Kuttundaappi.RemoveViewAt(Position);
                };

                //OK BUTTON
                var okBtn = nameView.FindViewById<TextView>(Resource.Id.ok_button);
                try { ((RippleDrawable)okBtn.Background).SetColor(colorState); } catch { }
                okBtn.SetTextSize(ComplexUnitType.Sp, 13);
                okBtn.SetTypeface(font, TypefaceStyle.Bold);

                // Rejects a blank or whitespace-only name with a toast and clears the field;
                // otherwise stores the trimmed name, saves and updates the row text.
                okBtn.Click += (a, b) =>
                {
                    if (String.IsNullOrWhiteSpace(NameText.Text))
                    {
                        Toast.MakeText(this, "Enter a name for your Palette Set", ToastLength.Short).Show();
                        NameText.Text = "";
                        return;
                    }

                    Settings.Properties.PaletteNames[Position] = NameText.Text.Trim();
                    try { Settings.Save(); } catch { }
                    TextViews[Position].Text = NameText.Text.Trim();

                    // The settings screen label only tracks the selected palette, so it changes
                    // only when that palette is renamed.
                    if (Position == Settings.UserPeferences.SelectedPalette)
                        try { Settings_Activity.PaletteLabel.Text = NameText.Text; } catch { }

                    if (!IsFinishing)
                        alert.Dismiss();
                };

                // Whatever way the dialog closes, its guard and the two-step remove state are
                // reset for the next dialog.
                alert.DismissEvent += (a, b) => { dialogOpen = false; RemoveConfirmed = false; };

                //COMPLETE
                if (!IsFinishing)
                    alert.Show();
                // Asks for the soft keyboard to stay visible so the name field can be typed into
                // right away.
                alert.Window.SetSoftInputMode(SoftInput.StateAlwaysVisible);
            }
        }

        /// <summary>
        /// Camera permission is checked first; without it a request is made and the naming popup
        /// opens from OnRequestPermissionsResult once it is granted.
        /// </summary>
        void NewPalette_Click(object sender, EventArgs e)
        {
            if (Android.Support.V4.Content.ContextCompat.CheckSelfPermission(this, Android.Manifest.Permission.Camera) != Permission.Granted)
            {
                RequestCameraPermission();
                return;
            }

            ShowClibPopup();
        }

        /// <summary>
        /// Asks for a name for a new palette, then moves on to Calibrator with that name.
        /// </summary>
        void ShowClibPopup()
        {
            var font = Typeface.CreateFromAsset(Assets, "fonts/Sansation-Regular.ttf");
            var colorState = new ColorStateList(new int[][] { new int[] { } }, new int[] { Color.Rgb(106, 227, 104) });

            var continueView = LayoutInflater.Inflate(Resource.Layout.ContinuePopup, null);

            AlertDialog.Builder builder = new AlertDialog.Builder(this);
            builder.SetView(continueView);
            var alert = builder.Create();
            alert.Window.SetBackgroundDrawable(new ColorDrawable(Color.Transparent));

            TextView tittle = continueView.FindViewById<TextView>(Resource.Id.tittle);
            tittle.SetTextSize(ComplexUnitType.Sp, 20);
            tittle.SetTypeface(font, TypefaceStyle.Bold);

            TextView Help = continueView.FindViewById<TextView>(Resource.Id.Help);
            Help.SetTextSize(ComplexUnitType.Sp, 14);
            Help.SetTypeface(font, TypefaceStyle.Bold);

            EditText NameText = continueView.FindViewById<EditText>(Resource.Id.NameText);
            NameText.SetFilters(new Android.Text.IInputFilter[] { new Android.Text.InputFilterLengthFilter(18) });
            // Suggests a default name from the current count; with 3 palettes it reads "My Cube
            // 3".
            NameText.Text = "My Cube " + Settings.Properties.PaletteCount;
            NameText.SetTextSize(ComplexUnitType.Sp, 17);
            NameText.SetTypeface(font, TypefaceStyle.Bold);

            var cancelBtn = continueView.FindViewById<TextView>(Resource.Id.cancel_button);
            try { ((RippleDrawable)cancelBtn.Background).SetColor(colorState); } catch { }
            cancelBtn.SetTextSize(ComplexUnitType.Sp, 13);
            cancelBtn.SetTypeface(font, TypefaceStyle.Bold);

            cancelBtn.Click += (a, b) =>
            {
                if (!IsFinishing)
                    alert.Dismiss();
            };

            var okBtn = continueView.FindViewById<TextView>(Resource.Id.remove_button);
            try { ((RippleDrawable)okBtn.Background).SetColor(colorState); } catch { }
            okBtn.SetTextSize(ComplexUnitType.Sp, 13);
            okBtn.SetTypeface(font, TypefaceStyle.Bold);

            // Uses the same empty-name rule as renaming, then starts Calibrator with the trimmed
            // name and passes along this activity's ThrowBack and Pop extras.
            okBtn.Click += (a, b) =>
            {
                if (String.IsNullOrWhiteSpace(NameText.Text))
                {
                    Toast.MakeText(this, "Enter a name for your Palette Set", ToastLength.Short).Show();
                    NameText.Text = "";
                    return;
                }

                if (!IsFinishing)
                    alert.Dismiss();
                var intent = new Intent(this, typeof(Calibrator));
                intent.PutExtra("PaletteName", NameText.Text.Trim());
                intent.PutExtra("ThrowBack", Intent.GetBooleanExtra("ThrowBack", false));
                intent.PutExtra("Pop", Intent.GetBooleanExtra("Pop", false));

                // The camera view is closed before Calibrator starts, and this screen finishes so
                // it isn't left behind it.
                Plugin.CustomCamera.CustomCameraView.CloseCamera();
                StartActivity(intent);
                Finish();
            };

            if (!IsFinishing)
                alert.Show();
            alert.Window.SetSoftInputMode(SoftInput.StateAlwaysVisible);
        }

        /// <summary>
        /// Both branches send the same request; when the platform says a rationale should be shown,
        /// a toast explains why first. Request code 123 must match the check in
        /// OnRequestPermissionsResult.
        /// </summary>
        void RequestCameraPermission()
        {
            if (ShouldShowRequestPermissionRationale(Android.Manifest.Permission.Camera))
            {
                Toast.MakeText(this, "Permission is required to access Camera", ToastLength.Short).Show();
                Android.Support.V4.App.ActivityCompat.RequestPermissions(this, new string[] { Android.Manifest.Permission.Camera }, 123);
            }
            else
                Android.Support.V4.App.ActivityCompat.RequestPermissions(this, new string[] { Android.Manifest.Permission.Camera }, 123);
        }

        /// <summary>
        /// Only responses to request 123 are handled; an empty result array counts as denied.
        /// </summary>
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            if (requestCode == 123)
            {
                if (grantResults.Length > 0 && grantResults[0] == Permission.Granted)                
                    ShowClibPopup();                
                else
                    Toast.MakeText(this, "Permission to access Camera was Denied", ToastLength.Short).Show();
            }
        }

        /// <summary>
        /// Chooses where back leads from the launch extras: To or From return to Camera_Input with
        /// ToState and FromState and that same flag, ThrowBack returns to Camera_Input with no
        /// extras, and otherwise the default back behaviour runs.
        /// </summary>
        public override void OnBackPressed()
        {
                
                // To is checked before From, so if both are set, only To is forwarded.
                if (Intent.GetBooleanExtra("To",false))
                {
                    StartActivity(new Intent(this, typeof(Camera_Input)).PutExtra("ToState", Intent.GetStringExtra("ToState")).PutExtra("FromState", Intent.GetStringExtra("FromState")).PutExtra("To", true));
                    Finish();
                }
                else if(Intent.GetBooleanExtra("From", false))
                {
                    StartActivity(new Intent(this, typeof(Camera_Input)).PutExtra("ToState", Intent.GetStringExtra("ToState")).PutExtra("FromState", Intent.GetStringExtra("FromState")).PutExtra("From", true));
                    Finish();
                }
                else if (Intent.GetBooleanExtra("ThrowBack", false))
                {

                StartActivity(typeof(Camera_Input));
                Finish();
            }
            else 
                base.OnBackPressed();

        }

    }
}
