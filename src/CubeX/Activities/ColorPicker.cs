/*
 * Runs a modal RGB colour chooser dialog in which the three seek bars hold the current colour. The
 * hex field, the preset swatches and the initial colour all write into the seek bars. Each seek
 * bar change then redraws the preview, that channel's number label and the hex text.
 * HexEditText.Tag is a boolean guard set while ChangeText writes the hex field, so the TextChanged
 * this causes does not parse the text back into the seek bars. The select button raises
 * ColorSelected with the colour built from the seek bars and then closes the dialog.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Views.InputMethods;
using Android.Widget;
using Java.Lang;
using System;
using System.Linq;
using Color = Android.Graphics.Color;
using String = Java.Lang.String;

namespace CubeX.Activities
{
    class ColorPicker
    {
        SeekBar RedSeek, GreenSeek, BlueSeek;
        TextView RedValue, GreenValue, BlueValue;
        TextView SelectButton;
        EditText HexEditText;
        View Preview;
        /// <summary>
        /// Raised with the preview view as sender and a SelectedColorArg. It is invoked without a
        /// null check, so a handler must be attached before the select button is pressed.
        /// </summary>
        public event EventHandler ColorSelected;
        /// <summary>
        /// Initial must be a string Color.ParseColor accepts, such as "#RRGGBB"; anything else
        /// throws before the dialog is built. Each call inflates a new view and overwrites the
        /// fields, so one instance follows only its latest dialog.
        /// </summary>
        public void Show(Activity that, string Initial = "#FFFFFF")
        {
            View dialogView = that.LayoutInflater.Inflate(Resource.Layout.ColorPicker, null);
            var dialog = new AlertDialog.Builder(that);
            dialog.SetView(dialogView);
            AlertDialog b = dialog.Create();
            Color InitColor = Color.ParseColor(Initial);
            Preview = dialogView.FindViewById<View>(Resource.Id.Preview);
            Preview.SetBackgroundColor(InitColor);
            HexEditText = dialogView.FindViewById<EditText>(Resource.Id.HexColor);
            SetFontAndSize(that, HexEditText, 14, true);
            HexEditText.TextChanged += HexEditText_TextChanged;
            // The guard starts false so text the user types reaches the parser.
            HexEditText.Tag = false;
            // Post waits until layout, when Width and Height are measured. Pinning them as fixed
            // layout params keeps the field from resizing as its text changes.
            HexEditText.Post(() =>
            {
                HexEditText.LayoutParameters = new LinearLayout.LayoutParams(HexEditText.Width, HexEditText.Height);
                // The mask drops alpha; for example 0xFF3366CC becomes 0x3366CC, written "3366CC"
                // without '#'. Setting the text fires TextChanged with the guard off, which parses
                // it back to the same seek values.
                HexEditText.Text = String.Format("%06X", (0xFFFFFF & InitColor));
                HexEditText.Animate().Alpha(1).SetDuration(150).Start();
            });
            RedSeek = dialogView.FindViewById<SeekBar>(Resource.Id.RSeekBar);
            GreenSeek = dialogView.FindViewById<SeekBar>(Resource.Id.GSeekBar);
            BlueSeek = dialogView.FindViewById<SeekBar>(Resource.Id.BSeekBar);
            RedValue = dialogView.FindViewById<TextView>(Resource.Id.RValue);
            GreenValue = dialogView.FindViewById<TextView>(Resource.Id.GValue);
            BlueValue = dialogView.FindViewById<TextView>(Resource.Id.BValue);
            // Every swatch shares SetPrePreview, which copies the swatch's own background colour.
            dialogView.FindViewById<View>(Resource.Id.View000).Click += SetPrePreview;
            dialogView.FindViewById<View>(Resource.Id.View001).Click += SetPrePreview;
            dialogView.FindViewById<View>(Resource.Id.View010).Click += SetPrePreview;
            dialogView.FindViewById<View>(Resource.Id.View011).Click += SetPrePreview;
            dialogView.FindViewById<View>(Resource.Id.View100).Click += SetPrePreview;
            dialogView.FindViewById<View>(Resource.Id.View101).Click += SetPrePreview;
            dialogView.FindViewById<View>(Resource.Id.View111).Click += SetPrePreview;
            SetFontAndSize(that, dialogView.FindViewById<TextView>(Resource.Id.Rtext), 12, true);
            SetFontAndSize(that, dialogView.FindViewById<TextView>(Resource.Id.Gtext), 12, true);
            SetFontAndSize(that, dialogView.FindViewById<TextView>(Resource.Id.Btext), 12, true);
            SetFontAndSize(that, RedValue, 10, true);
            SetFontAndSize(that, GreenValue, 10, true);
            SetFontAndSize(that, BlueValue, 10, true);
            // Progress is set before the ProgressChanged handlers are attached, so the labels are
            // filled by hand just below.
            RedSeek.Progress = InitColor.R;
            GreenSeek.Progress = InitColor.G;
            BlueSeek.Progress = InitColor.B;
            RedValue.Text = RedSeek.Progress.ToString();
            GreenValue.Text = GreenSeek.Progress.ToString();
            BlueValue.Text = BlueSeek.Progress.ToString();
            RedSeek.ProgressChanged += RedSeek_ProgressChanged;
            GreenSeek.ProgressChanged += GreenSeek_ProgressChanged;
            BlueSeek.ProgressChanged += BlueSeek_ProgressChanged;
            SelectButton = dialogView.FindViewById<TextView>(Resource.Id.selectbutton);
            SetFontAndSize(that, SelectButton, 12, true);
            // The action runs only when a touch is released inside the button's bounds; see
            // Listen.
            SelectButton.SetOnTouchListener(new Listen(that,()=>  {
                    Color toset = Color.Rgb(RedSeek.Progress, GreenSeek.Progress, BlueSeek.Progress);
                    ColorSelected(Preview, new SelectedColorArg() { SelectedColor = toset });
                    // Dismiss and Show are skipped while the host activity is finishing.
                    if (!that.IsFinishing)
                        b.Dismiss();
            }));
            if (!that.IsFinishing)
                b.Show();
        }
        private void HexEditText_TextChanged(object sender, TextChangedEventArgs e)
        {
            // True only while ChangeText is writing the field; this stops a loop of seek bar and
            // text updates.
            if ((bool)HexEditText.Tag)
                return;
            try
            {
                // The user types digits without '#'. "FF8000" gives R=255, G=128, B=0, while
                // partial input such as "FF80" fails to parse and is ignored. Each progress
                // assignment fires that seek handler, which rewrites the text under the guard.
                Color color = Color.ParseColor("#" + HexEditText.Text);
                RedSeek.Progress = color.R;
                GreenSeek.Progress = color.G;
                BlueSeek.Progress = color.B;
            }
            catch { }
        }
        void ChangeText()
        {
            // The guard makes the TextChanged from the next assignment return at once; it is
            // cleared right after.
            HexEditText.Tag = true;
            Color toset = Color.Rgb(RedSeek.Progress, GreenSeek.Progress, BlueSeek.Progress);
            HexEditText.Text = String.Format("%06X", (0xFFFFFF & toset));
            HexEditText.Tag = false;
        }
        void SetPrePreview(object sender, EventArgs e)
        {
            // Expects each swatch background to be a ColorDrawable. Only R, G and B are copied, so
            // swatch alpha is dropped.
            Color color = ((sender as View).Background as ColorDrawable).Color;
            RedSeek.Progress = color.R;
            GreenSeek.Progress = color.G;
            BlueSeek.Progress = color.B;
        }
        /// <summary>
        /// The three channel handlers differ only in which label they update.
        /// </summary>
        void RedSeek_ProgressChanged(object sender, SeekBar.ProgressChangedEventArgs e)
        {
            RedValue.Text = RedSeek.Progress.ToString();
            Preview.SetBackgroundColor(Color.Rgb(RedSeek.Progress, GreenSeek.Progress, BlueSeek.Progress));
            ChangeText();
        }
        void GreenSeek_ProgressChanged(object sender, SeekBar.ProgressChangedEventArgs e)
        {
            GreenValue.Text = GreenSeek.Progress.ToString();
            Preview.SetBackgroundColor(Color.Rgb(RedSeek.Progress, GreenSeek.Progress, BlueSeek.Progress));
            ChangeText();
        }
        void BlueSeek_ProgressChanged(object sender, SeekBar.ProgressChangedEventArgs e)
        {
            BlueValue.Text = BlueSeek.Progress.ToString();
            Preview.SetBackgroundColor(Color.Rgb(RedSeek.Progress, GreenSeek.Progress, BlueSeek.Progress));
            ChangeText();
        }
        /// <summary>
        /// Sizes are in sp. bold picks Exo-ExtraBold, otherwise Sansation-Bold, and both are
        /// applied with the Bold style. A new typeface is loaded from assets on each call.
        /// </summary>
        static void SetFontAndSize(Context that, TextView tv, int size, bool bold = false)
        {
            tv.SetTextSize(ComplexUnitType.Sp, size);
            var d = Typeface.CreateFromAsset(that.Assets, bold ? "fonts/Exo-ExtraBold.ttf" : "fonts/Sansation-Bold.ttf");
            tv.SetTypeface(d, TypefaceStyle.Bold);
        }
        public class SelectedColorArg : EventArgs
        {
            public Color SelectedColor;
        }
        class Listen : Java.Lang.Object, View.IOnTouchListener
        {
            Context mContext;
            /// <summary>
            /// Static, so all Listen instances share it; it holds the bounds of the view last
            /// pressed, in parent coordinates.
            /// </summary>
            static Rect rect;
            readonly Action OnPress;
            bool cancelled;
            public Listen(Context C, Action OnPress)
            {
                mContext = C;
                this.OnPress = OnPress;
            }
            public bool OnTouch(View v, MotionEvent e)
            {
                switch (e.Action)
                {
                    case MotionEventActions.Down:
                        v.StartAnimation(AnimationUtils.LoadAnimation(mContext.ApplicationContext, Resource.Animation.MouseScale1));
                        rect = new Rect(v.Left, v.Top, v.Right, v.Bottom);
                        break;
                    // A release after a cancelled press runs nothing but clears the flag, so the
                    // next press works.
                    case MotionEventActions.Up:
                        if (!cancelled)
                        {
                            v.StartAnimation(AnimationUtils.LoadAnimation(mContext.ApplicationContext, Resource.Animation.MouseScale));
                            OnPress();
                        }
                        else
                        {
                            cancelled = false;
                        }
                        break;
                    case MotionEventActions.Move:
                        if (!cancelled)
                            if (!rect.Contains(v.Left + (int)e.GetX(), v.Top + (int)e.GetY()))
                            {
                                v.StartAnimation(AnimationUtils.LoadAnimation(mContext.ApplicationContext, Resource.Animation.MouseScale));
                                cancelled = true;
                            }
                        break;
                }
                // Consuming every event makes the view receive the whole Move and Up sequence of
                // each gesture.
                return true;
            }
        }
    }
}
