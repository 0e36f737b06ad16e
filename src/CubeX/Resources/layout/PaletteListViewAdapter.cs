/*
 * Shows each saved palette as a list row with its name and six colour swatches, and lets the user
 * pick, rename or delete a palette, saving each change through Settings. GetView fills a row from
 * Settings.Properties, where PaletteNames holds one name per palette and ValidColors holds six
 * colour strings per palette in one flat list. Tapping a row or its checkbox unchecks every
 * checkbox in the static chks list, checks this one, stores the position as SelectedPalette and
 * saves. A long press on any row but the first opens a dialog to rename or delete that palette.
 * Deleting restarts the PaletteSettings activity, so the list is rebuilt from the new counts.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Content.Res;
using static Android.Widget.AdapterView;
using Android.Support.V4.View;
using Android.Animation;
using Android.Views.Animations;
using Android.Content.PM;
using Android.OS;
using Android.Text;
using CubeX.Activities;

namespace CubeX.Resources.layout
{
    public class PaletteListViewAdapter : BaseAdapter
    {


        /// <summary>
        /// Used to inflate rows and the dialog, to load font assets, and to restart or finish the
        /// screen after a delete.
        /// </summary>
        Activity activity;
        /// <summary>
        /// Shared across instances so that any row's tap can clear every checkbox created by the
        /// current adapter and leave just one checked.
        /// </summary>
        public static List<CheckBox> chks = new List<CheckBox>();

        public PaletteListViewAdapter(Activity activity)
        {
            this.activity = activity;
            // Drops checkboxes gathered by an earlier adapter, so the single-choice loop touches
            // only rows of this list.
            chks.Clear();
        }

        /// <summary>
        /// The row count comes from the stored palette count, so PaletteNames must have at least
        /// that many entries and ValidColors six times as many.
        /// </summary>
        public override int Count => Settings.Properties.PaletteCount;

        public override Java.Lang.Object GetItem(int position)
        {
            // Rows read their data straight from Settings by position, so no item object is
            // returned.
            return null;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        /// <summary>
        /// Keeps a second rename dialog from opening while one is showing; the dialog's
        /// DismissEvent sets it back to false.
        /// </summary>
        bool dialogOpen = false;

        public override View GetView(int Position, View convertView, ViewGroup parent)
        {
            if (convertView == null)
            {
                convertView = activity.LayoutInflater.Inflate(Resource.Layout.paletteRowLayout, parent, false);
            }

            var box = convertView.FindViewById<LinearLayout>(Resource.Id.PaletteContain);
            // The tag records which position this row view shows now, and the long-click handler
            // compares it with the position it captured.
            convertView.SetTag(Resource.Id.PaletteContain, Position);

            // A ColorStateList with one empty state set matches every state, so the ripple is this
            // green in all states; if the background is not a RippleDrawable the cast throws and
            // the error is ignored.
            try
            {
                ((RippleDrawable)box.Background).SetColor(new ColorStateList(new int[][] {
                        new int[]{
                        },
                            },
            new int[] {
                            Color.Rgb(106,227,104)
                        }));

            }
            catch { }

            var check = convertView.FindViewById<CheckBox>(Resource.Id.PaletteCheckBox);
            
            // Only the row whose position equals the stored selection starts checked.
            check.Checked = (Position == Settings.UserPeferences.SelectedPalette);

            // Clearing every known checkbox before checking this one leaves one row checked. The
            // selection is saved before the label update, so a failure updating SettingsActivity's
            // label is ignored and does not undo it.
            check.Click += delegate (object sender, EventArgs e)
            {
                foreach(var c in chks)
                {
                    c.Checked = false;
                }
                check.Checked = true;
                Settings.UserPeferences.SelectedPalette = Position;
                Settings.Save();
                try
                {
                    SettingsActivity.PaletteLabel.Text = Settings.Properties.PaletteNames[Position];
                }catch { }
            };

            // Tapping anywhere in the row has the same effect as tapping its checkbox.
            box.Click += delegate (object sender, EventArgs e)
            {
                foreach (var c in chks)
                {
                    c.Checked = false;
                }
                check.Checked = true;
                Settings.UserPeferences.SelectedPalette = Position;
                Settings.Save();

                try
                {
                    SettingsActivity.PaletteLabel.Text = Settings.Properties.PaletteNames[Position];
                }
                catch { }
            };

            box.LongClick += delegate (object sender, View.LongClickEventArgs e)
            {

                // A reused row view can carry long-click handlers captured for earlier positions,
                // and only the handler whose Position matches the current tag goes on. For
                // example, a view first shown at position 1 and then at 4 has tag 4, so the
                // position-1 handler returns.
                if ((int)convertView.GetTag(Resource.Id.PaletteContain) != Position)
                    return;

                // The first palette can't be renamed or deleted, and it is the fallback selection
                // after a delete.
                if (Position == 0)
                    return;

                if (!dialogOpen)
                {

                    dialogOpen = true;

                    var menuFont = Typeface.CreateFromAsset(activity.Assets, "fonts/Sansation-Regular.ttf");
                    var checkColorList = new ColorStateList(new int[][] {
                        new int[]{
                        },
                            },
            new int[] {
                            Color.Rgb(106,227,104)
                        });


                    View dialogLayout = activity.LayoutInflater.Inflate(Resource.Layout.paletteChangeDialog, null);

                    Android.App.AlertDialog.Builder dialogBuilder = new Android.App.AlertDialog.Builder(activity);
                    dialogBuilder.SetView(dialogLayout);
                    AlertDialog optionsDialog = dialogBuilder.Create();


                    var header = dialogLayout.FindViewById<TextView>(Resource.Id.paletteChange_header_text);
                    header.SetTextSize(Android.Util.ComplexUnitType.Sp, 22);
                    header.SetTypeface(menuFont, TypefaceStyle.Bold);
                    header.Text = Settings.Properties.PaletteNames[Position];


                    var NameText = dialogLayout.FindViewById<EditText>(Resource.Id.paletteChange_input);
                    // Limits a typed name to 18 characters.
                    NameText.SetFilters(new IInputFilter[] { new InputFilterLengthFilter(18) });
                    NameText.SetTextSize(Android.Util.ComplexUnitType.Sp, 19);
                    NameText.SetTypeface(menuFont, TypefaceStyle.Bold);
                    NameText.Text = Settings.Properties.PaletteNames[Position];
                    

                    var dismiss = dialogLayout.FindViewById<TextView>(Resource.Id.paletteChange_dismiss_button);

                    try
                    {
                        ((RippleDrawable)dismiss.Background).SetColor(checkColorList);
                    }
                    catch { }


                    dismiss.SetTextSize(Android.Util.ComplexUnitType.Sp, 14);
                    dismiss.SetTypeface(menuFont, TypefaceStyle.Bold);
                    dismiss.Click += delegate (object obj, EventArgs evnt)
                    {
                        optionsDialog.Dismiss();
                    };


                    var delete = dialogLayout.FindViewById<TextView>(Resource.Id.paletteChange_delete_button);

                    try
                    {
                        ((RippleDrawable)delete.Background).SetColor(checkColorList);
                    }
                    catch { }


                    delete.SetTextSize(Android.Util.ComplexUnitType.Sp, 14);
                    delete.SetTypeface(menuFont, TypefaceStyle.Bold);
                    delete.Click += delegate (object obj, EventArgs evnt)
                    {
                        
                        optionsDialog.Dismiss();
                        

                        // Removing the name, lowering the count and removing the palette's six
                        // colours together keeps ValidColors at six entries per palette. Deleting
                        // position 2 removes indices 12 to 17.
                        Settings.Properties.PaletteNames.RemoveAt(Position);
                        Settings.Properties.PaletteCount--;
                        Settings.Properties.ValidColors.RemoveRange(Position * 6, 6);

                        // Deleting the selected palette makes palette 0 the selection. Deleting
                        // one before it shifts the selection down: with selection 3 and a deletion
                        // at 1, the selection becomes 2 and still names the same palette.
                        if (Position == Settings.UserPeferences.SelectedPalette)
                        {
                            Settings.UserPeferences.SelectedPalette = 0;
                            try
                            {
                                SettingsActivity.PaletteLabel.Text = "Default";
                            }
                            catch { }
                        }
                        else if (Position < Settings.UserPeferences.SelectedPalette)
                        {
                            Settings.UserPeferences.SelectedPalette--;
                        }
                        Settings.Save();
                        // Restarting the screen builds a new adapter with the reduced count and
                        // shifted positions.
                        activity.StartActivity(typeof(PaletteSettings));
                        activity.Finish();
                    };
                    

                    var enter = dialogLayout.FindViewById<TextView>(Resource.Id.paletteChange_enter_button);

                    try
                    {
                        ((RippleDrawable)enter.Background).SetColor(checkColorList);
                    }
                    catch { }


                    enter.SetTextSize(Android.Util.ComplexUnitType.Sp, 14);
                    enter.SetTypeface(menuFont, TypefaceStyle.Bold);

                    enter.Click += delegate (object o, EventArgs evenet)
                    {
                        // A blank or whitespace-only name is refused with a toast, and the dialog
                        // stays open.
                        if (String.IsNullOrWhiteSpace(NameText.Text))
                        {
                            Toast.MakeText(activity, "Enter a name for your Palette Set", ToastLength.Short).Show();
                            return;
                        }

                        optionsDialog.Dismiss();


                        // The trimmed name is stored and written into the row's text directly,
                        // because no adapter refresh follows.
                        Settings.Properties.PaletteNames[Position] = NameText.Text.Trim();
                        Settings.Save();
                        convertView.FindViewById<TextView>(Resource.Id.Rowtext).Text = NameText.Text.Trim();

                        if (Position == Settings.UserPeferences.SelectedPalette)
                        {
                            try
                            {
                                SettingsActivity.PaletteLabel.Text = NameText.Text;
                            }
                            catch { }
                        }
                    };

                    // DismissEvent fires for each way the dialog closes, including the three
                    // buttons, so a later long press can open it again.
                    optionsDialog.DismissEvent += delegate (object sender2, EventArgs ee)
                    {
                        dialogOpen = false;

                    };

                    optionsDialog.Show();
                    
                }
            };

            // Each checkbox is added once. A recycled row's checkbox is not added again.
            if (!chks.Contains(check))
                chks.Add(check);

            var itemname = convertView.FindViewById<TextView>(Resource.Id.Rowtext);
            itemname.Text = Settings.Properties.PaletteNames[Position];

            var menuFont2 = Typeface.CreateFromAsset(activity.Assets, "fonts/Sansation-Bold.ttf");
            itemname.SetTypeface(menuFont2, TypefaceStyle.Bold);
            itemname.SetTextSize(Android.Util.ComplexUnitType.Sp, 18);


            var swatch1 = convertView.FindViewById<ImageView>(Resource.Id.imageView6);
            var swatch2 = convertView.FindViewById<ImageView>(Resource.Id.imageView7);
            var swatch3 = convertView.FindViewById<ImageView>(Resource.Id.imageView8);
            var swatch4 = convertView.FindViewById<ImageView>(Resource.Id.imageView9);
            var swatch5 = convertView.FindViewById<ImageView>(Resource.Id.imageView10);
            var swatch6 = convertView.FindViewById<ImageView>(Resource.Id.imageView11);

            // Palette Position owns ValidColors entries Position*6 to Position*6+5, so palette 1
            // uses entries 6 to 11. Color.ParseColor throws on a string it cannot parse.
            swatch1.SetBackgroundColor(Color.ParseColor(Settings.Properties.ValidColors[Position * 6]));
            swatch2.SetBackgroundColor(Color.ParseColor(Settings.Properties.ValidColors[Position * 6 + 1]));
            swatch3.SetBackgroundColor(Color.ParseColor(Settings.Properties.ValidColors[Position * 6 + 2]));
            swatch4.SetBackgroundColor(Color.ParseColor(Settings.Properties.ValidColors[Position * 6 + 3]));
            swatch5.SetBackgroundColor(Color.ParseColor(Settings.Properties.ValidColors[Position * 6 + 4]));
            swatch6.SetBackgroundColor(Color.ParseColor(Settings.Properties.ValidColors[Position * 6 + 5]));

            return convertView;
        }
    }
}
