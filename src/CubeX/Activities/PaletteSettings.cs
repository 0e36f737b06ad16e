/*
 * Lists the stored colour palettes, one inflated row per palette, and lets the user select one,
 * rename or delete a non-default one, or start creating a new one. The row widgets are kept in
 * four parallel lists indexed by palette position. Each row's checkbox, edit icon and row layout
 * carry that position in their Tag, which the handlers read to find the palette they act on.
 * Selecting, renaming and deleting change Settings in memory, call Settings.Save, and update
 * SettingsActivity.PaletteLabel when that succeeds. A new palette needs camera permission first;
 * then a name dialog hands the name to Calibrator and this activity finishes.
 */
using Android;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Refractored.Fab;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace CubeX.Activities
{
    /// <summary>
    /// Palette list screen, locked to portrait with its action bar hidden; the back icon and the
    /// hardware back key use the same routing in OnBackPressed.
    /// </summary>
    [Activity(Label = "Palette Settings")]
    public class PaletteSettings : Activity
    {
        /// <summary>
        /// Container that receives one inflated row per palette; rows are removed by index, so
        /// child order must match palette order.
        /// </summary>
        LinearLayout Kuttundaappi;
        /// <summary>
        /// CheckBoxes, TextViews, ImageViews and LinearLayouts are parallel: entry i in each
        /// belongs to palette i, and a deletion removes the same index from all four.
        /// </summary>
        List<CheckBox> CheckBoxes = new List<CheckBox>();
        List<TextView> TextViews = new List<TextView>();
        List<ImageView> ImageViews = new List<ImageView>();
        List<LinearLayout> LinearLayouts = new List<LinearLayout>();
        /// <summary>
        /// Blocks a second edit dialog, for example from a click followed by a long-click, until
        /// the DismissEvent handler clears it.
        /// </summary>
        bool dialogOpen;
        /// <summary>
        /// Makes deletion take two taps: the first tap arms it and the second removes the palette;
        /// it is reset when the dialog closes.
        /// </summary>
        bool RemoveConfirmed;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.paletteselector);
            RequestedOrientation = ScreenOrientation.Portrait;
            ActionBar.Hide();
            Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);
            Window.SetStatusBarColor(Android.Graphics.Color.ParseColor("#101010"));

            // ButtonAnimator runs OnBackPressed on touch, so the back icon gets the same
            // intent-based routing as the system back key.
            FindViewById<ImageView>(Resource.Id.Back).SetOnTouchListener(new ButtonAnimator(this, () => OnBackPressed(), ButtonAnimator.AnimaionStyles.Spotify));

            Typeface typeface = Typeface.CreateFromAsset(Assets, "fonts/Sansation-Regular.ttf");
            FindViewById<TextView>(Resource.Id.Title).SetTypeface(typeface, Android.Graphics.TypefaceStyle.Bold);
            FindViewById<TextView>(Resource.Id.Title).SetTextSize(ComplexUnitType.Sp, 29);

            FloatingActionButton fab = FindViewById<FloatingActionButton>(Resource.Id.plus);
            fab.AttachToScrollView(FindViewById<ObservableScrollView>(Resource.Id.scroll));
            fab.HasShadow = true;

            Kuttundaappi = FindViewById<LinearLayout>(Resource.Id.PaletteList);

            // Colours are stored flat in ValidColors, six per palette, so palette i uses indices
            // i*6 to i*6+5; for example, palette 2 reads entries 12 to 17.
            for (int i = 0; i < Settings.Properties.PaletteCount; i++)
            {
                View child = LayoutInflater.Inflate(Resource.Layout.palettenameandcubes, null);

                CheckBox checkBox = child.FindViewById<CheckBox>(Resource.Id.PaletteSelector);
                ImageView imageview = child.FindViewById<ImageView>(Resource.Id.EditPreset);
                LinearLayout layout = child.FindViewById<LinearLayout>(Resource.Id.PresetConfig);
                TextView paletteName = child.FindViewById<TextView>(Resource.Id.PaletteName);
                ImageView face1 = child.FindViewById<ImageView>(Resource.Id.face1);
                ImageView face2 = child.FindViewById<ImageView>(Resource.Id.face2);
                ImageView face3 = child.FindViewById<ImageView>(Resource.Id.face3);
                ImageView face4 = child.FindViewById<ImageView>(Resource.Id.face4);
                ImageView face5 = child.FindViewById<ImageView>(Resource.Id.face5);
                ImageView face6 = child.FindViewById<ImageView>(Resource.Id.face6);

                // The tag holds the row's current palette index, which the handlers cast back to
                // int; deletion renumbers these tags so they stay equal to list positions.
                checkBox.Tag = i;
                imageview.Tag = i;
                layout.Tag = i;

                imageview.Click += Edit_Click;

                // Only the row matching the saved selection starts checked.
                checkBox.Checked = i == Settings.UserPeferences.SelectedPalette;

                checkBox.Click += Select_Palette;
                layout.Click += Select_Palette;

                // Row 0 is the built-in default: it gets no edit icon, no long-click handler and a
                // localized name, so this screen offers no way to rename or remove it.
                if (i == 0)
                {
                    imageview.Visibility = ViewStates.Gone;
                    paletteName.Text = Resources.GetString(Resource.String.Default);
                }
                else
                {
                    layout.LongClick += Edit_Click;
                    paletteName.Text = Settings.Properties.PaletteNames[i];
                }

                CheckBoxes.Add(checkBox);
                ImageViews.Add(imageview);
                LinearLayouts.Add(layout);
                TextViews.Add(paletteName);

                paletteName.SetTypeface(Typeface.CreateFromAsset(Assets, "fonts/Sansation-Bold.ttf"), Android.Graphics.TypefaceStyle.Bold);
                paletteName.SetTextSize(ComplexUnitType.Sp, 16);

                // With a custom scheme enabled, the default row previews SchemeColors instead of
                // its own six ValidColors entries.
                if (i == 0 && Settings.UserPeferences.CustomSchemeEnabled)
                {
                    face1.SetBackgroundColor(Android.Graphics.Color.ParseColor(Settings.Properties.SchemeColors[0]));
                    face2.SetBackgroundColor(Android.Graphics.Color.ParseColor(Settings.Properties.SchemeColors[1]));
                    face3.SetBackgroundColor(Android.Graphics.Color.ParseColor(Settings.Properties.SchemeColors[2]));
                    face4.SetBackgroundColor(Android.Graphics.Color.ParseColor(Settings.Properties.SchemeColors[3]));
                    face5.SetBackgroundColor(Android.Graphics.Color.ParseColor(Settings.Properties.SchemeColors[4]));
                    face6.SetBackgroundColor(Android.Graphics.Color.ParseColor(Settings.Properties.SchemeColors[5]));
                }
                else
                {
                    face1.SetBackgroundColor(Android.Graphics.Color.ParseColor(Settings.Properties.ValidColors[i * 6]));
                    face2.SetBackgroundColor(Android.Graphics.Color.ParseColor(Settings.Properties.ValidColors[i * 6 + 1]));
                    face3.SetBackgroundColor(Android.Graphics.Color.ParseColor(Settings.Properties.ValidColors[i * 6 + 2]));
                    face4.SetBackgroundColor(Android.Graphics.Color.ParseColor(Settings.Properties.ValidColors[i * 6 + 3]));
                    face5.SetBackgroundColor(Android.Graphics.Color.ParseColor(Settings.Properties.ValidColors[i * 6 + 4]));
                    face6.SetBackgroundColor(Android.Graphics.Color.ParseColor(Settings.Properties.ValidColors[i * 6 + 5]));
                }

                Kuttundaappi.AddView(child);
            }

            fab.Click += NewPalette_Click;

            // When opened with the "Pop" extra, the new-palette flow starts by itself after a 500
            // ms background wait, posted back to the UI thread; the null arguments are fine
            // because NewPalette_Click ignores them.
            if(Intent.GetBooleanExtra("Pop", false))
            {
                Task.Factory.StartNew(() => Thread.Sleep(500)).ContinueWith((a) => RunOnUiThread(() => NewPalette_Click(null, null)));
            }
        }

        /// <summary>
        /// Handles taps on both the checkbox and the row layout. Every box is cleared first because
        /// tapping a checkbox toggles it on its own; clearing and then checking only the tapped row
        /// leaves exactly one box checked.
        /// </summary>
        private void Select_Palette(object sender, EventArgs e)
        {
            foreach (CheckBox c in CheckBoxes)
                c.Checked = false;

            int Position = (int)((View)sender).Tag;

            CheckBoxes[Position].Checked = true;

            Settings.UserPeferences.SelectedPalette = Position;

            // A failed save is ignored, so the in-memory selection stays changed even if it was
            // not written.
            try
            {
                Settings.Save();
            }
            catch { }

            // Updating the label on the settings screen can throw; any exception is swallowed and
            // the selection still stands.
            try
            {
                if (Position == 0)
                    SettingsActivity.PaletteLabel.Text = Resources.GetString(Resource.String.Default);
                else
                    SettingsActivity.PaletteLabel.Text = Settings.Properties.PaletteNames[Position];

            }
            catch { }
        }

        /// <summary>
        /// Opens the rename or delete dialog for the row whose tag was clicked; only non-default
        /// rows have this handler attached.
        /// </summary>
        private void Edit_Click(object sender, EventArgs e)
        {
            if (!dialogOpen)
            {
                dialogOpen = true;
                // The position is read once, when the dialog opens, and every button handler below
                // uses this captured value.
                int Position = (int)((View)sender).Tag;

                Typeface typeface = Typeface.CreateFromAsset(Assets, "fonts/Sansation-Regular.ttf");

                View view = LayoutInflater.Inflate(Resource.Layout.saveschemepopup, null);

                AlertDialog.Builder alert = new AlertDialog.Builder(this);
                alert.SetView(view);

                var dialog = alert.Create();
                dialog.Window.SetBackgroundDrawable(new ColorDrawable(Android.Graphics.Color.Transparent));

                TextView tv = view.FindViewById<TextView>(Resource.Id.PopupSaveConfigTitle);
                tv.SetTextSize(ComplexUnitType.Sp, 20);
                tv.SetTypeface(typeface, Android.Graphics.TypefaceStyle.Bold);
                tv.Text = Settings.Properties.PaletteNames[Position];

                EditText NameText = view.FindViewById<EditText>(Resource.Id.PresetNameText);
                // Palette names are limited to 18 characters.
                NameText.SetFilters(new IInputFilter[] { new InputFilterLengthFilter(18) });
                NameText.SetTextSize(ComplexUnitType.Sp, 17);
                NameText.SetTypeface(typeface, Android.Graphics.TypefaceStyle.Bold);
                NameText.Text = Settings.Properties.PaletteNames[Position];

                TextView Cancel = view.FindViewById<TextView>(Resource.Id.PopupCancelOption);
                Cancel.SetTextSize(ComplexUnitType.Sp, 13);
                Cancel.SetTypeface(typeface, Android.Graphics.TypefaceStyle.Bold);

                Cancel.Click += delegate {
                    if (!IsFinishing)
                        dialog.Dismiss();
                };

                TextView Remove = view.FindViewById<TextView>(Resource.Id.CubeLibraryRemovePreset);
                Remove.SetTextSize(ComplexUnitType.Sp, 13);
                Remove.SetTypeface(typeface, Android.Graphics.TypefaceStyle.Bold);

                Remove.Click += delegate {
                    if (!RemoveConfirmed)
                    {
                        RemoveConfirmed = true;
                        Remove.Text = Resources.GetString(Resource.String.Confirm);
                        Remove.SetTextColor(Android.Graphics.Color.ParseColor("#ff4242"));
                    }
                    else
                    {
                        if (!IsFinishing)
                            dialog.Dismiss();

                        // Removes the name, lowers the count and drops the palette's six colours;
                        // these three stores must stay in step, or later rows would show another
                        // palette's colours.
                        Settings.Properties.PaletteNames.RemoveAt(Position);
                        Settings.Properties.PaletteCount--;
                        Settings.Properties.ValidColors.RemoveRange(Position * 6, 6);

                        // Keeps the selection on the same palette after removal: if the selected
                        // palette is removed, the selection falls back to default 0; if an earlier
                        // one is removed, the index shifts down, so a selection of 3 becomes 2
                        // when palette 1 is deleted.
                        if(Position == Settings.UserPeferences.SelectedPalette)
                        {
                            CheckBoxes[0].Checked = true;
                            Settings.UserPeferences.SelectedPalette = 0;

                            try
                            {
                                SettingsActivity.PaletteLabel.Text = Resources.GetString(Resource.String.Default);
                            }
                            catch { }
                        }
                        else if (Position < Settings.UserPeferences.SelectedPalette)
                            Settings.UserPeferences.SelectedPalette--;
                        
                        try
                        {
                            Settings.Save();
                        }
                        catch { }

                        // The count is already decremented, but the lists still hold the old
                        // number of rows, so the loop runs to PaletteCount + 1. For example, with
                        // 5 palettes and palette 2 removed, the count is 4 and i runs from 3 to 4,
                        // changing tags 3 and 4 to 2 and 3.
                        for (int i = Position + 1; i < Settings.Properties.PaletteCount + 1; i++)
                        {
                            int j = (int)CheckBoxes[i].Tag - 1;
                            CheckBoxes[i].Tag = j;
                            ImageViews[i].Tag = j;
                            LinearLayouts[i].Tag = j;
                        }

                        // The entries are removed only after renumbering, so that in the loop
                        // above index i still referred to the row's old position.
                        CheckBoxes.RemoveAt(Position);
                        ImageViews.RemoveAt(Position);
                        LinearLayouts.RemoveAt(Position);
                        TextViews.RemoveAt(Position);
                        Kuttundaappi.RemoveViewAt(Position);
                    }
                };

                TextView Confirm = view.FindViewById<TextView>(Resource.Id.PopupConfirmOption);
                Confirm.SetTextSize(ComplexUnitType.Sp, 13);
                Confirm.SetTypeface(typeface, Android.Graphics.TypefaceStyle.Bold);

                // A blank or whitespace-only name is rejected with a toast and the field is
                // cleared; otherwise the trimmed name is stored, saved and shown in the row.
                Confirm.Click += delegate {
                    if (string.IsNullOrWhiteSpace(NameText.Text))
                    {
                        Toast.MakeText(this, Resources.GetString(Resource.String.No_Preset_Name), ToastLength.Short).Show();
                        NameText.Text = "";
                        return;
                    }

                    Settings.Properties.PaletteNames[Position] = NameText.Text.Trim();

                    try
                    {
                        Settings.Save();
                    }
                    catch { }

                    TextViews[Position].Text = NameText.Text.Trim();

                    if(Position == Settings.UserPeferences.SelectedPalette)
                    {
                        try
                        {
                            SettingsActivity.PaletteLabel.Text = NameText.Text;
                        }
                        catch { }
                    }

                    if (!IsFinishing)
                        dialog.Dismiss();
                };

                // Fires however the dialog closes (cancel, confirm, delete or an outside tap), so
                // both flags are always reset for the next edit.
                dialog.DismissEvent += delegate {
                    dialogOpen = false;
                    RemoveConfirmed = false;
                };

                if (!IsFinishing)
                    dialog.Show();

				// Asks for the keyboard to be visible so the name field can be typed into straight
				// away.
				dialog.Window.SetSoftInputMode(SoftInput.StateVisible);
            }
        }

        /// <summary>
        /// Without camera permission this only sends the request and returns; the name dialog then
        /// opens from OnRequestPermissionsResult if the user grants it.
        /// </summary>
        private void NewPalette_Click(object sender, EventArgs e)
        {
            if (ContextCompat.CheckSelfPermission(this, Manifest.Permission.Camera) != Android.Content.PM.Permission.Granted)
            {
                RequestCameraPermission();
                return;
            }

            ShowClibPopup();
        }

        /// <summary>
        /// Name dialog for a new palette, prefilled with the NewColor string and the current
        /// palette count; with 3 palettes the number shown is 3.
        /// </summary>
        private void ShowClibPopup()
        {
            Typeface typeface = Typeface.CreateFromAsset(Assets, "fonts/Sansation-Regular.ttf");

            View view = LayoutInflater.Inflate(Resource.Layout.saveconfigpopup, null);

            AlertDialog.Builder alert = new AlertDialog.Builder(this);
            alert.SetView(view);

            var dialog = alert.Create();
            dialog.Window.SetBackgroundDrawable(new ColorDrawable(Android.Graphics.Color.Transparent));

            TextView tv = view.FindViewById<TextView>(Resource.Id.PopupSaveConfigTitle);
            tv.SetTextSize(ComplexUnitType.Sp, 20);
            tv.SetTypeface(typeface, Android.Graphics.TypefaceStyle.Bold);

            TextView tv2 = view.FindViewById<TextView>(Resource.Id.textView1);
            tv2.SetTextSize(ComplexUnitType.Sp, 14);
            tv2.SetTypeface(typeface, Android.Graphics.TypefaceStyle.Bold);

            EditText NameText = view.FindViewById<EditText>(Resource.Id.PresetNameText);
            NameText.SetFilters(new IInputFilter[] { new InputFilterLengthFilter(18) });
            NameText.Text = Resources.GetString(Resource.String.NewColor) + " " + Settings.Properties.PaletteCount.ToString();
            NameText.SetTextSize(ComplexUnitType.Sp, 17);
            NameText.SetTypeface(typeface, Android.Graphics.TypefaceStyle.Bold);

            TextView Cancel = view.FindViewById<TextView>(Resource.Id.PopupCancelOption);
            Cancel.SetTextSize(ComplexUnitType.Sp, 13);
            Cancel.SetTypeface(typeface, Android.Graphics.TypefaceStyle.Bold);

            Cancel.Click += delegate {
                if (!IsFinishing)
                    dialog.Dismiss();
            };

            TextView Confirm = view.FindViewById<TextView>(Resource.Id.PopupConfirmOption);
            Confirm.SetTextSize(ComplexUnitType.Sp, 13);
            Confirm.SetTypeface(typeface, Android.Graphics.TypefaceStyle.Bold);

            // Uses the same blank-name check as renaming. The palette itself is not added here:
            // the trimmed name goes to Calibrator, together with the ThrowBack and Pop flags this
            // activity received.
            Confirm.Click += delegate {
                if (string.IsNullOrWhiteSpace(NameText.Text))
                {
                    Toast.MakeText(this, Resources.GetString(Resource.String.No_Preset_Name), ToastLength.Short).Show();
                    NameText.Text = "";
                    return;
                }

                if (!IsFinishing)
                    dialog.Dismiss();

                Intent intent = new Intent(this, typeof(Calibrator));
                intent.PutExtra("PaletteName", NameText.Text.Trim());
                intent.PutExtra("ThrowBack", Intent.GetBooleanExtra("ThrowBack", false));
                intent.PutExtra("Pop", Intent.GetBooleanExtra("Pop", false));
                // The custom camera view is closed before this activity starts Calibrator and
                // finishes.
                Plugin.CustomCamera.CustomCameraView.CloseCamera();
                StartActivity(intent);
                Finish();
            };

            if (!IsFinishing)
                dialog.Show();

			dialog.Window.SetSoftInputMode(SoftInput.StateVisible);
        }

        /// <summary>
        /// Both branches send the same request; when Android says a rationale should be shown, a
        /// toast explains first. Request code 123 is matched in OnRequestPermissionsResult.
        /// </summary>
        private void RequestCameraPermission()
        {
            if (ShouldShowRequestPermissionRationale(Manifest.Permission.Camera))
            {
                Toast.MakeText(this, Resources.GetString(Resource.String.No_Camera_Permission), ToastLength.Short).Show();
                ActivityCompat.RequestPermissions(this, new[] { Manifest.Permission.Camera }, 123);
            }
            else
                ActivityCompat.RequestPermissions(this, new[] { Manifest.Permission.Camera }, 123);
        }

        /// <summary>
        /// Only the first result is checked, since exactly one permission is requested under code
        /// 123.
        /// </summary>
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            if (requestCode == 123)
            {
                if (grantResults.Length > 0 && grantResults[0] == Permission.Granted)
                    ShowClibPopup();
                else
                    Toast.MakeText(this, Resources.GetString(Resource.String.Permission_Denied), ToastLength.Short).Show();
            }
        }

        /// <summary>
        /// The extras are checked in this order: "To", then "From", then "ThrowBack". The first two
        /// reopen CameraInput, passing on the ToState and FromState strings plus the matching flag.
        /// "ThrowBack" starts CameraInput with no extras. Each of these finishes this activity;
        /// with none set, the default back behaviour applies.
        /// </summary>
        public override void OnBackPressed()
        {
            if (Intent.GetBooleanExtra("To", false))
            {
                StartActivity(new Intent(this, typeof(CameraInput)).PutExtra("ToState", Intent.GetStringExtra("ToState")).PutExtra("FromState", Intent.GetStringExtra("FromState")).PutExtra("To", true));
                Finish();
            }
            else if (Intent.GetBooleanExtra("From", false))
            {
                StartActivity(new Intent(this, typeof(CameraInput)).PutExtra("ToState", Intent.GetStringExtra("ToState")).PutExtra("FromState", Intent.GetStringExtra("FromState")).PutExtra("From", true));
                Finish();
            }
            else if (Intent.GetBooleanExtra("ThrowBack", false))
            {
                StartActivity(typeof(CameraInput));
                Finish();
            }
            else
                base.OnBackPressed();

        }
    }
}
