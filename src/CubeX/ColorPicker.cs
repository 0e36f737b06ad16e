/*
 * Builds a modal RGB color picker dialog whose three seek bars drive a live preview swatch. Show
 * inflates the layout, parses the initial hex color into the bars and wires the handlers. Each
 * bar's handler updates its value label and repaints the preview from all three bars. Preset
 * swatches copy their background color into the bars, which fires those same handlers. The select
 * button, through the Listen touch listener, raises ColorSelected with the bar values and then
 * dismisses the dialog.
 */
using System;
using Android.App;
using Android.Content;
using Android.Views.Animations;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Media;
using Android.Content.Res;
using Android.Runtime;

namespace CubeX
{
    internal class ColorPicker
    {
        /// <summary>
        /// ColorSelected is a plain EventHandler, so subscribers must cast the EventArgs to this
        /// type to read the color. The sender is the Preview view.
        /// </summary>
        public class SelectedColorArg : EventArgs
        {
            public Color SelectedColor;
        }

        public event EventHandler ColorSelected;
        private SeekBar RedSeek;
        private SeekBar GreenSeek;
        private SeekBar BlueSeek;
        private TextView RedValue;
        private TextView GreenValue;
        private TextView BlueValue;
        private TextView SelectButton;
        private View Preview;
        /// <summary>
        /// Initial must be a string Color.ParseColor accepts; the default #FFFFFF puts all three
        /// bars at 255. Each call rebinds the view fields to the new dialog, so one instance serves
        /// one open dialog at a time.
        /// </summary>
        public void Show(Activity that, String Initial = "#FFFFFF")
        {
            View v = that.LayoutInflater.Inflate(Resource.Layout.layoutColorPicker, null);
            AlertDialog.Builder b = new AlertDialog.Builder(that);
            b.SetView(v);
            AlertDialog build = b.Create();
            var initColor = Color.ParseColor(Initial);
            Preview = v.FindViewById<View>(Resource.Id.Preview);
            Preview.SetBackgroundColor(initColor);
            RedSeek = v.FindViewById<SeekBar>(Resource.Id.Red_progress);
            GreenSeek = v.FindViewById<SeekBar>(Resource.Id.Green_progress);
            BlueSeek = v.FindViewById<SeekBar>(Resource.Id.Blue_progress);
            RedValue = v.FindViewById<TextView>(Resource.Id.Red_progressText);
            GreenValue = v.FindViewById<TextView>(Resource.Id.Green_progressText);
            BlueValue = v.FindViewById<TextView>(Resource.Id.Blue_progressText);

            // All seven swatches share one handler, which reads the color from the clicked view's
            // own background.
            v.FindViewById<View>(Resource.Id.w0).Click += SetPrePreview;
            v.FindViewById<View>(Resource.Id.w1).Click += SetPrePreview;
            v.FindViewById<View>(Resource.Id.w2).Click += SetPrePreview;
            v.FindViewById<View>(Resource.Id.w3).Click += SetPrePreview;
            v.FindViewById<View>(Resource.Id.w5).Click += SetPrePreview;
            v.FindViewById<View>(Resource.Id.w4).Click += SetPrePreview;
            v.FindViewById<View>(Resource.Id.w6).Click += SetPrePreview;

            SetFontAndSize(that, v.FindViewById<TextView>(Resource.Id.Red_ptext), 12, true);
            SetFontAndSize(that, v.FindViewById<TextView>(Resource.Id.Green_ptext), 12, true);
            SetFontAndSize(that, v.FindViewById<TextView>(Resource.Id.Blue_ptext), 12, true);
            SetFontAndSize(that, RedValue, 10, true);
            SetFontAndSize(that, GreenValue, 10, true);
            SetFontAndSize(that, BlueValue, 10, true);

            // The bars are set before the handlers are attached below, so these assignments do not
            // run the ProgressChanged handlers.
            RedSeek.Progress = initColor.R;
            GreenSeek.Progress = initColor.G;
            BlueSeek.Progress = initColor.B;

            RedSeek.ProgressChanged += RedSeek_ProgressChanged;
            GreenSeek.ProgressChanged += GreenSeek_ProgressChanged;
            BlueSeek.ProgressChanged += BlueSeek_ProgressChanged;

            SelectButton = v.FindViewById<TextView>(Resource.Id.selectbutton);
            SetFontAndSize(that, SelectButton, 12, true);

            // The color is rebuilt from the bars, not read from the preview. The event fires
            // before Dismiss, and the dismiss is skipped if the activity is already finishing.
            SelectButton.SetOnTouchListener(new Listen(that, () =>
            {
                Color c = Color.Rgb(RedSeek.Progress, GreenSeek.Progress, BlueSeek.Progress);
                ColorSelected?.Invoke(Preview, new SelectedColorArg() { SelectedColor = c });
                if (that.IsFinishing)
                    return;
                build.Dismiss();
            }));

            // Showing is guarded so the dialog is not shown for an activity that is already
            // finishing.
            if(!that.IsFinishing)
                build.Show();
        }

        /// <summary>
        /// The clicked view's background must be a ColorDrawable, or the cast throws. For example,
        /// a swatch of #FF0000 sets the bars to 255, 0 and 0, and each change repaints the preview.
        /// </summary>
        private void SetPrePreview(object sender, EventArgs e)
        {
            var _c = ((ColorDrawable)((View)sender).Background).Color;
            RedSeek.Progress = _c.R;
            GreenSeek.Progress = _c.G;
            BlueSeek.Progress = _c.B;
        }

        private void RedSeek_ProgressChanged(object sender, SeekBar.ProgressChangedEventArgs e)
        {
            RedValue.Text = RedSeek.Progress.ToString();
            Preview.SetBackgroundColor(Color.Rgb(RedSeek.Progress, GreenSeek.Progress, BlueSeek.Progress));
        }

        private void GreenSeek_ProgressChanged(object sender, SeekBar.ProgressChangedEventArgs e)
        {
            GreenValue.Text = GreenSeek.Progress.ToString();
            Preview.SetBackgroundColor(Color.Rgb(RedSeek.Progress, GreenSeek.Progress, BlueSeek.Progress));
        }

        private void BlueSeek_ProgressChanged(object sender, SeekBar.ProgressChangedEventArgs e)
        {
            BlueValue.Text = BlueSeek.Progress.ToString();
            Preview.SetBackgroundColor(Color.Rgb(RedSeek.Progress, GreenSeek.Progress, BlueSeek.Progress));
        }

        /// <summary>
        /// A touch listener that plays a press animation and runs OnPress only on a release that
        /// did not leave the view's bounds.
        /// </summary>
        private class Listen : Java.Lang.Object, View.IOnTouchListener
        {
            Context mContext = null;
            /// <summary>
            /// Because rect is static, all Listen instances share it; the most recent Down on any
            /// of them sets its value.
            /// </summary>
            static private Rect rect;
            private readonly Action OnPress;
            private bool cancelled = false;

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
                        v.StartAnimation(AnimationUtils.LoadAnimation(mContext.ApplicationContext, Resource.Animation.CardViewSpotifyDown));
                        rect = new Rect(v.Left, v.Top, v.Right, v.Bottom);
                        break;
                    case MotionEventActions.Up:
                        if (!cancelled)
                        {
                            v.StartAnimation(AnimationUtils.LoadAnimation(mContext.ApplicationContext, Resource.Animation.CardViewSpotifyUp));
                            OnPress();
                        }
                        else
                            cancelled = false;
                        break;
                    case MotionEventActions.Move:
                        // The bounds are in parent coordinates while GetX/GetY are relative to the
                        // view, so the view's Left and Top are added. For example, with Left=100
                        // and width 50 the bounds are 100–150, and a touch at x=60 tests 160 and
                        // cancels the press.
                        if (!cancelled && !rect.Contains(v.Left + (int)e.GetX(), v.Top + (int)e.GetY()))
                        {
                            v.StartAnimation(AnimationUtils.LoadAnimation(mContext.ApplicationContext, Resource.Animation.CardViewSpotifyUp));
                            cancelled = true;
                        }
                        break;
                }
                // Every event is consumed, so the view's normal click handling never sees these
                // touches.
                return true;
            }
        }

        /// <summary>
        /// Sets the size in sp and always applies Bold style. The bold flag only picks the font
        /// file, Exo-ExtraBold when true and Sansation-Bold when false.
        /// </summary>
        private static void SetFontAndSize(Context that, TextView tv, int size, bool bold = false)
        {
            tv.SetTextSize(Android.Util.ComplexUnitType.Sp, size);
            var ExoBold = Typeface.CreateFromAsset(that.Assets, (bold ? "fonts/Exo-ExtraBold.ttf" : "fonts/Sansation-Bold.ttf"));
            tv.SetTypeface(ExoBold, TypefaceStyle.Bold);
        }
    }
}
