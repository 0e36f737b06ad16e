/*
 * Provides shared Android helpers: an animator listener that tracks whether an animation is
 * running, copying of an asset into a directory, font and size styling with typefaces loaded once
 * from assets, a vibration call that picks the API by platform level, two random yes/no draws, and
 * placing a toast centred just below a view.
 */
using Android.Animation;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Media;
using Android.Net;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using Java.IO;
using Java.Security;
using Javax.Crypto;
using Refractored.Fab;
using System;
using Console = System.Console;

namespace CubeX
{
    public static class LanvinixUtilities
    {
        /// <summary>
        /// Animating becomes true on start and false on end. Cancel and repeat leave it untouched.
        /// </summary>
        public class AnimWatcher : Java.Lang.Object, Animator.IAnimatorListener
        {
            public bool Animating;

            public AnimWatcher()
            {
                Animating = false;
            }

            public void OnAnimationEnd(Animator animation)
            {
                Animating = false;
            }

            public void OnAnimationStart(Animator animation)
            {
                Animating = true;
            }

            public void OnAnimationCancel(Animator animation) { }

            public void OnAnimationRepeat(Animator animation) { }
        }

        public static void CopyFileFromAssets(string assetFilePath, string baseDir)
        {
            // Asset paths always use '/', so the segments are rejoined with the platform separator
            // under baseDir. Any subdirectories must already exist, or the output stream cannot be
            // opened.
            string outPath = baseDir + File.Separator + string.Join(File.Separator, assetFilePath.Split('/'));

            using (var inputStream = Application.Context.Assets.Open(assetFilePath))
            using (var outputStream = new FileOutputStream(outPath))
            {
                byte[] buffer = new byte[1024];
                int read;
                while ((read = inputStream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    outputStream.Write(buffer, 0, read);
                }
                outputStream.Flush();
                outputStream.Close();
                inputStream.Close();
            }
        }

        /// <summary>
        /// Loaded once when the class is first used, then shared by every SetFontAndSize call.
        /// </summary>
        private static readonly Typeface BoldOne = Typeface.CreateFromAsset(Application.Context.Assets, "fonts" + "/" + "Sansation-Bold.ttf");
        private static readonly Typeface RegularOne = Typeface.CreateFromAsset(Application.Context.Assets, "fonts" + "/" + "Sansation-Regular.ttf");
        public static void SetFontAndSize(TextView textView, int size, bool bold = false)
        {
            textView.SetTextSize(ComplexUnitType.Sp, size);

            if (bold)
            {
                textView.SetTypeface(BoldOne, TypefaceStyle.Bold);
            }
            else
            {
                textView.SetTypeface(RegularOne, TypefaceStyle.Normal);
            }
        }

        public static void VibrateZZ(Context context, long MilliSeconds)
        {
            Vibrator vibrator = (Vibrator)context.GetSystemService(Context.VibratorService);

            // Only levels above O (API 26) take the VibrationEffect path, and -1 is the default
            // amplitude. Level O itself uses the older millisecond overload.
            if (Build.VERSION.SdkInt > BuildVersionCodes.O)
            {
                vibrator.Vibrate(VibrationEffect.CreateOneShot(MilliSeconds, -1));
            }
            else
            {
                vibrator.Vibrate(MilliSeconds);
            }
        }

        public static bool Lucky()
        {
            // Next(0, 11) yields 0 to 10, so 6 of the 11 values (5 to 10) return true. The seed
            // comes from the current millisecond (0 to 999), so calls within the same millisecond
            // give the same answer.
            Random random = new Random(DateTime.Now.Millisecond);
            int Chance = random.Next(0, 11);
            return Chance > 4;
        }

        public static bool ShouldIBeGreedy()
        {
            Random random = new Random(DateTime.Now.Millisecond);
            // Values 0 to 10 of 0 to 19 return true, which is 11 of 20.
            int Chance = random.Next(0, 20);
            return Chance < 11;
        }

        public static void PositionToast(Toast toast, View view, Window window, int offsetX, int offsetY)
        {
            Rect rect = new Rect();
            window.DecorView.GetWindowVisibleDisplayFrame(rect);
            int[] viewLocation = new int[2];
            view.GetLocationInWindow(viewLocation);

            int viewX = viewLocation[0] - rect.Left;
            int viewY = viewLocation[1] - rect.Top;
            DisplayMetrics displayMetrics = new DisplayMetrics();
            window.WindowManager.DefaultDisplay.GetMetrics(displayMetrics);
            int width = View.MeasureSpec.MakeMeasureSpec(displayMetrics.WidthPixels, MeasureSpecMode.Unspecified);
            int height = View.MeasureSpec.MakeMeasureSpec(displayMetrics.HeightPixels, MeasureSpecMode.Unspecified);
            toast.View.Measure(width, height);
            int toastWidth = toast.View.MeasuredWidth;
            // The toast is measured at full display size to get its width, then centred on the
            // view. With viewX=100, view width 200, toast width 120 and offsetX=0, x = 100 + 40 =
            // 140, and y sits just below the view's bottom edge.
            int x = viewX + ((view.Width - toastWidth) / 2) + offsetX;
            int y = viewY + view.Height + offsetY;

            toast.SetGravity(GravityFlags.Left | GravityFlags.Top, x, y);
        }
    }
}
