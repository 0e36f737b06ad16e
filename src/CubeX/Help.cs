/*
 * Shows the help screen: it styles text with a font loaded from assets, makes parts of two
 * localized strings tappable, and after the first layout pass scrolls to and briefly highlights
 * the section named by the starting intent's "Line" extra. Tapping one of three headings opens a
 * tutorial dialog whose three pages sit side by side in one wide row. Two buttons slide that row
 * left or right, and a counter tracks the current page. The ClickableSpan subclass at the end
 * forwards span taps to whatever delegate OnCreate attaches.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Graphics;
using Android.Views;
using Android.Graphics.Drawables;
using Android.Animation;
using Android.Widget;
using System.Threading.Tasks;
using static CubeX.LanvinixUtilities;
using Android.Text;
using Android.Text.Style;
using Android.Util;

using AlertDialog = Android.App.AlertDialog;

namespace CubeX
{
    namespace Activities
    {
        [Activity(Label = "Help")]
        public class Help : Android.App.Activity
        {
            /// <summary>
            /// Loaded in OnCreate before any view is styled. RecursivelyChangeFont reads this
            /// field, so it must be set before that call.
            /// </summary>
            Typeface tf;
            protected override void OnCreate(Bundle savedInstanceState)
            {
                base.OnCreate(savedInstanceState);

                SetContentView(Resource.Layout.Help);

                ActionBar.Hide();
                RequestedOrientation = Android.Content.PM.ScreenOrientation.Portrait;
                // SetStatusBarColor only takes effect when the window draws the system bar
                // backgrounds, so the flag is added first.
                Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);
                Window.SetStatusBarColor(Android.Graphics.Color.ParseColor("#101010"));


                // The touch listener runs OnBackPressed when the back image is tapped.
                FindViewById<ImageView>(Resource.Id.Back).SetOnTouchListener(new ButtonAnimator(this, () => OnBackPressed(), ButtonAnimator.AnimaionStyles.Spotify));
                tf = Typeface.CreateFromAsset(Assets, "fonts/Sansation-Regular.ttf");

                TextView N1 = FindViewById<TextView>(Resource.Id.N1);

                SpannableString CEmail = new SpannableString(Resources.GetString(Resource.String.N1));
                MyClickableSpan CEmail1 = new MyClickableSpan();

                

                // On API 24 and later the first entry of the locale list is used; older devices
                // only expose the single Locale property.
                string lang = Build.VERSION.SdkInt >= BuildVersionCodes.N ? Resources.Configuration.Locales.Get(0).Language : Resources.Configuration.Locale.Language;

                switch (lang)
                {
                    case "en":
                        // End is exclusive, so the first seven characters of the N1 string become
                        // tappable, and the first ten in Russian. Any other language falls back to
                        // the English range, so a translation whose wording differs needs its own
                        // case.
                        CEmail.SetSpan(CEmail1, 0, 7, 0);
                        break;
                    case "ru":
                        CEmail.SetSpan(CEmail1, 0, 10, 0);
                        break;
                    default:
                        CEmail.SetSpan(CEmail1, 0, 7, 0);
                        break;
                }

                N1.TextFormatted = CEmail;
                // Without LinkMovementMethod the TextView does not pass taps to its ClickableSpan,
                // and the span would never fire.
                N1.MovementMethod = new Android.Text.Method.LinkMovementMethod();

                // Attaching the handler after SetSpan works because the span reads Click only when
                // it is tapped.
                CEmail1.Click += delegate { Feedback(); };

                N1 = FindViewById<TextView>(Resource.Id.N51);

                string s51 = Resources.GetString(Resource.String.N51);
                CEmail = new SpannableString(s51);
                // A fresh span is used for N51, so the first span keeps its own Feedback handler.
                CEmail1 = new MyClickableSpan();
                switch (lang)
                {
                    case "en":
                        // These character offsets must match the current N51 text for each
                        // language. SpannableString.SetSpan throws if the end runs past the
                        // string, so editing the resource text means updating these ranges.
                        CEmail.SetSpan(CEmail1, 411, 429, 0);
                        break;
                    case "ru":
                        CEmail.SetSpan(CEmail1, 473, 489, 0);
                        break;
                    default:
                        CEmail.SetSpan(CEmail1, 411, 429, 0);
                        break;
                }

                N1.TextFormatted = CEmail;
                N1.MovementMethod = new Android.Text.Method.LinkMovementMethod();

                 // Scrolls the Notations block to the top of the scroller. The 300 ms wait lets
                 // the smooth scroll get under way before the highlight starts.
                 CEmail1.Click += async delegate (View a)
                {
                    LinearLayout tp = FindViewById<LinearLayout>(Resource.Id.Notations);

                    FindViewById<ScrollView>(Resource.Id.Scroller).SmoothScrollTo(0, (int)(tp as View).GetY());

                    await Task.Delay(300);

                    // Animates the view's background from transparent to light gray and back, with
                    // ArgbEvaluator blending the colour channels instead of interpolating the raw
                    // int.
                    ObjectAnimator animator4 = ObjectAnimator.OfInt(tp, "backgroundColor", (int)Android.Graphics.Color.Transparent, Android.Graphics.Color.Rgb(211, 211, 211), (int)Android.Graphics.Color.Transparent);
                    animator4.SetDuration(300);
                    animator4.SetEvaluator(new ArgbEvaluator());
                    // Reverse mode with one repeat plays the flash again backwards, giving 600 ms
                    // in total.
                    animator4.RepeatMode = ValueAnimatorRepeatMode.Reverse;
                    animator4.RepeatCount = 1;
                    animator4.Start();
                };


                // Post defers this until after layout, so the image's Width has been measured and
                // is not zero.
                FindViewById<Android.Widget.ImageView>(Resource.Id.Gif1).Post(new System.Action(async () =>
                {
                    // Setting the container's height to the image's width makes it square.
                    FindViewById<LinearLayout>(Resource.Id.Gif1Container).LayoutParameters.Height = FindViewById<Android.Widget.ImageView>(Resource.Id.Gif1).Width;
                    FindViewById<LinearLayout>(Resource.Id.Gif1Container).RequestLayout();

                    LinearLayout tp = null;
                    TextView rtp = null;

                    // The extra picks the section to reveal. A null or unrecognised value leaves
                    // tp and rtp null and nothing is scrolled.
                    switch (Intent.GetStringExtra("Line"))
                    {
                        case "solvers":
                            tp = FindViewById<LinearLayout>(Resource.Id.Solutions);
                            // Scrolls a little above the section so its first child's height plus
                            // 12 pixels stays in view. For example, a section at y 800 with a
                            // 60-pixel first child scrolls to 728.
                            FindViewById<ScrollView>(Resource.Id.Scroller).SmoothScrollTo(0, (int)((tp as View).GetY() - (tp as ViewGroup).GetChildAt(0).Height) - 12);
                            break;
                        case "notations":
                            tp = FindViewById<LinearLayout>(Resource.Id.Notations);
                            FindViewById<ScrollView>(Resource.Id.Scroller).SmoothScrollTo(0, (int)((tp as View).GetY() - (tp as ViewGroup).GetChildAt(0).Height) - 12);
                            break;
                        case "vcube":
                            tp = FindViewById<LinearLayout>(Resource.Id.VCubeLayout);
                            FindViewById<ScrollView>(Resource.Id.Scroller).SmoothScrollTo(0, (int)((tp as View).GetY() - (tp as ViewGroup).GetChildAt(0).Height) - 12);
                            break;
                        case "timer":
                            tp = FindViewById<LinearLayout>(Resource.Id.Timer1);
                            FindViewById<ScrollView>(Resource.Id.Scroller).SmoothScrollTo(0, (int)((tp as View).GetY() - (tp as ViewGroup).GetChildAt(0).Height) - 12);
                            break;
                        case "timer-finger":
                            tp = FindViewById<LinearLayout>(Resource.Id.Timer1);
                            rtp = FindViewById<TextView>(Resource.Id.RtnTimerText);
                            // Unlike the other cases, this scrolls to the middle of Timer1 and
                            // sets rtp, so the flash lands on RtnTimerText instead of the whole
                            // block.
                            FindViewById<ScrollView>(Resource.Id.Scroller).SmoothScrollTo(0, (int)((tp as View).GetY() + (tp as View).Height / 2));
                            break;
                    }

                    // Waits for the smooth scroll before flashing the target.
                    await Task.Delay(500);

                    ObjectAnimator animator4 = null;

                    if (rtp == null)
                        animator4 = ObjectAnimator.OfInt(tp, "backgroundColor", (int)Android.Graphics.Color.Transparent, Android.Graphics.Color.Rgb(211, 211, 211), (int)Android.Graphics.Color.Transparent);
                    else
                        animator4 = ObjectAnimator.OfInt(rtp, "backgroundColor", (int)Android.Graphics.Color.Transparent, Android.Graphics.Color.Rgb(211, 211, 211), (int)Android.Graphics.Color.Transparent);

                    animator4.SetDuration(300);
                    animator4.SetEvaluator(new ArgbEvaluator());
                    animator4.RepeatMode = ValueAnimatorRepeatMode.Reverse;
                    animator4.RepeatCount = 1;
                    animator4.Start();
                }));

                // Each heading's Tag (1, 2 or 3) tells Tutor which tutorial layout to inflate.
                TextView DieViewHead1 = FindViewById<TextView>(Resource.Id.Head1);
                DieViewHead1.SetTextSize(ComplexUnitType.Sp, 14); DieViewHead1.SetTypeface(tf, TypefaceStyle.Bold);
                DieViewHead1.Click += Tutor; DieViewHead1.Tag = 1;

                TextView DieViewHead2 = FindViewById<TextView>(Resource.Id.Head2);
                DieViewHead2.SetTextSize(ComplexUnitType.Sp, 14); DieViewHead2.SetTypeface(tf, TypefaceStyle.Bold);
                DieViewHead2.Click += Tutor; DieViewHead2.Tag = 2;

                TextView DieViewHead3 = FindViewById<TextView>(Resource.Id.Head3);
                DieViewHead3.SetTextSize(ComplexUnitType.Sp, 14); DieViewHead3.SetTypeface(tf, TypefaceStyle.Bold);
                DieViewHead3.Click += Tutor; DieViewHead3.Tag = 3;

                TextView DieView = FindViewById<TextView>(Resource.Id.N51);
                DieView.SetTextSize(ComplexUnitType.Sp, 14); DieView.SetTypeface(tf, TypefaceStyle.Normal);

                TextView DieViewH = FindViewById<TextView>(Resource.Id.HelpText);
                DieViewH.SetTextSize(ComplexUnitType.Sp, 29); DieViewH.SetTypeface(tf, TypefaceStyle.Bold);

                // Runs after the explicit styling above, so a view that also carries a matching
                // hint ends up with the size set here.
                RecursivelyChangeFont(FindViewById<LinearLayout>(Resource.Id.MainLayout));
            }

            /// <summary>
            /// Walks down through LinearLayouts only. Children of any other ViewGroup type are not
            /// visited, and each TextView is styled by its Hint.
            /// </summary>
            private void RecursivelyChangeFont(View v)
            {
                if (v as LinearLayout != null)
                {
                    LinearLayout v1 = v as LinearLayout;

                    for (int i = 0; i < v1.ChildCount; i++)
                    {
                        RecursivelyChangeFont(v1.GetChildAt(i));
                    }
                }
                else if (v as TextView != null)
                {
                    TextView v1 = v as TextView;

                    // The Hint is used as a marker: "text" gives 14 sp justified regular text, and
                    // "head" gives 18 sp bold. Any other hint is left alone.
                    if (v1.Hint == "text")
                    {
                        // JustificationMode exists only from API 26, so older devices keep the
                        // default alignment.
                        if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
                            v1.JustificationMode = JustificationMode.InterWord;

                        v1.SetTextSize(ComplexUnitType.Sp, 14);
                        v1.SetTypeface(tf, TypefaceStyle.Normal);
                    }
                    else if (v1.Hint == "head")
                    {
                        v1.SetTextSize(ComplexUnitType.Sp, 18);
                        v1.SetTypeface(tf, TypefaceStyle.Bold);
                    }
                }
            }

            void Feedback()
            {
                // ActionSendto with a mailto URI limits the chooser to apps that handle email.
                Intent intent = new Intent(Intent.ActionSendto);
                intent.SetData(Android.Net.Uri.Parse("mailto: feedback@mail.example"));
                // The subject carries the app's current version from Settings.
                intent.PutExtra(Android.Content.Intent.ExtraSubject, "CubeX " + Settings.Properties.CurrentVersion);
                StartActivity(Intent.CreateChooser(intent, "Assistance - CubeX"));
            }

            /// <summary>
            /// Builds and shows a three-page tutorial dialog for the heading that was tapped. The
            /// click handlers share Ticker and Width through closures.
            /// </summary>
            void Tutor(object sender, EventArgs e)
            {
                // Ticker is the zero-based page index, 0 to 2. Width stays 0 until the posted
                // action below has measured the holder.
                int Ticker = 0;
                int Width = 0;

                Typeface tf = Typeface.CreateFromAsset(Assets, "fonts/Sansation-Regular.ttf");

                View v = null;

                // The sender's Tag selects the layout. Any other tag leaves v null.
                switch ((int)(sender as TextView).Tag)
                {
                    case 1:
                        v = LayoutInflater.Inflate(Resource.Layout.TutorialCTO, null);
                        break;
                    case 2:
                        v = LayoutInflater.Inflate(Resource.Layout.Tutorial, null);
                        break;
                    case 3:
                        v = LayoutInflater.Inflate(Resource.Layout.TutorialReverseServer, null);
                        break;
                }

                AnimWatcher SlideAnimWatcher = new AnimWatcher();

                Android.App.AlertDialog.Builder dialogBuilder = new AlertDialog.Builder(this);
                dialogBuilder.SetView(v);
                AlertDialog build = dialogBuilder.Create();
                // A transparent window background lets the inflated layout's own shape and
                // background show.
                build.Window.SetBackgroundDrawable(new ColorDrawable(Android.Graphics.Color.Transparent));

                TextView Tip = v.FindViewById<TextView>(Resource.Id.N511);
                Tip.SetTextSize(ComplexUnitType.Sp, 16); Tip.SetTypeface(tf, TypefaceStyle.Bold);

                // Tip is reassigned here, so the click handlers update the Quide view's page
                // counter and not N511.
                Tip = v.FindViewById<TextView>(Resource.Id.Quide);
                Tip.SetTextSize(ComplexUnitType.Sp, 13); Tip.SetTypeface(tf, TypefaceStyle.Bold);

                TextView N1 = v.FindViewById<TextView>(Resource.Id.N11);
                N1.SetTextSize(ComplexUnitType.Sp, 15); N1.SetTypeface(tf, TypefaceStyle.Bold);

                TextView SL1 = v.FindViewById<TextView>(Resource.Id.SL1);
                SL1.SetTextSize(ComplexUnitType.Sp, 15); SL1.SetTypeface(tf, TypefaceStyle.Bold);

                TextView SL12 = v.FindViewById<TextView>(Resource.Id.SL12);
                SL12.SetTextSize(ComplexUnitType.Sp, 15); SL12.SetTypeface(tf, TypefaceStyle.Bold);

                TextView Butt1 = v.FindViewById<TextView>(Resource.Id.Fx1);
                Butt1.SetTextSize(ComplexUnitType.Sp, 13); Butt1.SetTypeface(tf, TypefaceStyle.Bold);

                TextView Butt2 = v.FindViewById<TextView>(Resource.Id.Fx2);
                Butt2.SetTextSize(ComplexUnitType.Sp, 13); Butt2.SetTypeface(tf, TypefaceStyle.Bold);

                LinearLayout HolderToAnimate = v.FindViewById<LinearLayout>(Resource.Id.SLCvert);

                // View.Animate returns the view's single property animator, so this listener also
                // watches every later slide started on HolderToAnimate.
                HolderToAnimate.Animate().SetListener(SlideAnimWatcher);

                // Runs after layout so the holder's measured width, one page wide, is known.
                v.FindViewById<LinearLayout>(Resource.Id.SLCvert).Post(new System.Action(() =>
                {
                    Width = HolderToAnimate.Width;

                    // Widens the row to fit three pages. For example, a 300-pixel holder becomes
                    // 900 pixels.
                    HolderToAnimate.LayoutParameters.Width = Width * 3;
                    HolderToAnimate.RequestLayout();
                }));

                Butt2.Click += (a, b) =>
                {

                    // Taps during a slide are ignored, so the offset always stays a whole multiple
                    // of Width.
                    if (SlideAnimWatcher.Animating) return;

                    // From page 0 the row moves by -Width, and from page 1 by another -Width. With
                    // a Width of 300, page 3 sits at -600. On the last page the button reads End,
                    // and the next tap dismisses the dialog.
                    if (Ticker == 0)
                    {
                        Butt1.Visibility = ViewStates.Visible;

                        HolderToAnimate.Animate().XBy(-Width).SetDuration(350).Start();
                        Tip.Text = "2/3";

                        Ticker++; 
                    }
                    else if (Ticker == 1)
                    {
                        HolderToAnimate.Animate().XBy(-Width).SetDuration(350).Start();
                        Butt2.Text = Resources.GetString(Resource.String.End);
                        Tip.Text = "3/3";

                        Ticker++;
                    }
                    else if (Ticker == 2 && !IsFinishing) build.Dismiss();
                };

                Butt1.Click += (a, b) =>
                {
                    if (SlideAnimWatcher.Animating) return;

                    // Going back from the last page restores the button's N54 label and slides the
                    // row right by one page.
                    if (Ticker == 2)
                    {
                        Butt2.Text = Resources.GetString(Resource.String.N54);

                        Tip.Text = "2/3";

                        HolderToAnimate.Animate().XBy(Width).SetDuration(350).Start();

                        Ticker--;
                    }
                    else if (Ticker == 1)
                    {
                        Tip.Text = "1/3";

                        // Hiding the back button on the first page keeps Ticker from going below
                        // 0. The forward handler shows it again.
                        Butt1.Visibility = ViewStates.Gone;
                        HolderToAnimate.Animate().XBy(Width).SetDuration(350).Start();

                        Ticker--;
                    }
                };

                // Showing a dialog over an activity that is finishing can fail, so it is shown
                // only while the activity is live.
                if (!IsFinishing)
                    build.Show();

                // Set whenever any of the three tutorials is opened, whichever heading was tapped.
                Settings.Stats.ScanTutored = true;
                try
                {
                    // A failed save is ignored, and the dialog stays open.
                    Settings.Save();
                }
                catch
                {

                }
            }

            /// <summary>
            /// Lets OnCreate attach a handler to a span through a field instead of a subclass for
            /// each link.
            /// </summary>
            class MyClickableSpan : ClickableSpan
            {
                public Action<View> Click;

                public override void OnClick(View widget)
                {
                    // With no handler attached, a tap does nothing.
                    Click?.Invoke(widget);
                }
            }
        }
    }
}
