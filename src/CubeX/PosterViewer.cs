/*
 * Shows a fullscreen poster image downloaded from the "PosterUrl" extra and, when tapped, opens
 * the "GotoUrl" extra and closes. A GotoUrl starting with "id=" opens a Play Store listing, one
 * starting with "_u/" opens an Instagram path, and anything else is opened as a plain URI.
 * ImageLoadTask downloads and decodes the bitmap in the background, then fades it in. A failed
 * download finishes the activity.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Android.Runtime;
using Android.Views.Animations;
using System.Threading.Tasks;

namespace CubeX
{
    [Activity(Label = "Poster Viewer")]
    public class PosterViewer : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.layoutPoster);
            RequestedOrientation = ScreenOrientation.Portrait;
            ActionBar.Hide();

            // If fullscreen cannot be set, the error is ignored and the screen is shown anyway.
            try
            { Window.SetFlags(WindowManagerFlags.Fullscreen, WindowManagerFlags.Fullscreen); }
            catch
            { }

            var im = FindViewById<ImageView>(Resource.Id.imageLayout);
            im.Click += delegate {
                var loc = Intent.GetStringExtra("GotoUrl");
                if (loc.StartsWith("id="))
                {
                    try
                    {
                        StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse("market://details?" + loc)));
                    }
                    catch
                    {
                        // The bare catch also catches the ActivityNotFoundException raised when
                        // nothing handles the market URI.
                        StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse("https://play.google.com/store/apps/details?" + loc)));
                    }
                }
                else if (loc.StartsWith("_u/"))
                {
                    var uri = Android.Net.Uri.Parse("https://www.instagram.com/" + loc);
                    var insta = new Intent(Intent.ActionView, uri);
                    // Limiting the intent to the Instagram package throws
                    // ActivityNotFoundException when that app is not installed. The catch below
                    // then sends the same URI to any handler.
                    insta.SetPackage("com.instagram.android");
                    try
                    {
                        StartActivity(insta);
                    }
                    catch (ActivityNotFoundException)
                    {
                        StartActivity(new Intent(Intent.ActionView, uri));
                    }
                }
                else
                { 
                    StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse(loc)));

                }
                // The viewer closes after any of the three routes.
                Finish();
            };

            var layout = FindViewById<LinearLayout>(Resource.Id.ColorLayout);
            // Stretches the color layout to the full screen height in pixels.
            layout.LayoutParameters.Height = (int)Resources.DisplayMetrics.HeightPixels;


            SetTheDamnPic(Intent.GetStringExtra("PosterUrl"), im);
        }

        /// <summary>
        /// A failed start retries once with a fresh ImageLoadTask, since an AsyncTask can be
        /// executed only once; a second failure closes the viewer. Only exceptions thrown while
        /// starting the task are caught here, not those raised later on the background thread.
        /// </summary>
        public void SetTheDamnPic(string UserPictureURL, ImageView Container)
        {
            try
            {
                new ImageLoadTask(this, UserPictureURL, Container).Execute();
            }
            catch
            {
                try
                {
                    new ImageLoadTask(this, UserPictureURL, Container).Execute();
                }
                catch
                {
                    Finish();
                }
            }
        }

        public class ImageLoadTask : AsyncTask
        {
            private readonly PosterViewer that;
            private readonly string url;
            private ImageView imageView;

            public ImageLoadTask(PosterViewer that, string url, ImageView imageView)
            {
                this.imageView = imageView;
                this.that = that;
                this.url = url;
            }

            /// <summary>
            /// A null result, meaning a failed decode, closes the viewer. Otherwise the image fades
            /// to 0.1 over 200 ms, is swapped, then fades back to full opacity.
            /// </summary>
            protected override async void OnPostExecute(Java.Lang.Object result)
            {
                base.OnPostExecute(result);
                if (result == null)
                {
                    that.Finish();
                    return;
                }
                
                imageView.Animate().Alpha(0.1f).SetDuration(200);
                // Waiting 201 ms, just past the 200 ms fade, makes the bitmap swap happen after
                // the fade-out finishes.
                await Task.Delay(201);
                imageView.SetImageBitmap((Bitmap)result);
                imageView.Animate().Alpha(1f).SetDuration(200);
            }

            /// <summary>
            /// Runs off the UI thread. Any exception while reading or decoding the stream becomes a
            /// null result, which OnPostExecute treats as failure.
            /// </summary>
            protected override Java.Lang.Object DoInBackground(params Java.Lang.Object[] @params)
            {
                using (var connection = (Java.Net.HttpURLConnection)new Java.Net.URL(url).OpenConnection())
                {
                    connection.DoInput = true;
                    try
                    {
                        return BitmapFactory.DecodeStream(connection.InputStream);
                    }
                    catch
                    {
                        return null;
                    }
                }
            }
        }
    }
}
