/*
 * Shows the solve-time history screen. OnCreate styles the fixed labels, wires the sort buttons
 * and a statistics dialog, then parses the serialised history off the UI thread into stats.
 * SortHistory reorders the parallel lists in stats (times, millis, penalties, dates, DNFs) in
 * place through SwapStats and rebuilds one row per solve in PlayGround, so the child order matches
 * the list indices. Each row's long press opens a delete dialog that removes the entry from all
 * five lists, recomputes and saves the archive, and drops the matching row. Each sort button
 * passes its arrow's ContentDescription as the order, and SortHistory flips that description so
 * the next tap reverses the order.
 */
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using Java.Util;
using System;
using static CubeX.Settings;
using System.Linq;
using System.Threading.Tasks;
using Android.Util;
using CubeX.Activities;

namespace CubeX
{
    [Android.App.Activity(Label = "TimerStats")]
    public class TimerStats : Android.App.Activity
    {
        /// <summary>
        /// tf is loaded from the Sansation font and used for labels, digi from fonts/Digi.ttf for
        /// times; both are loaded once in OnCreate and reused by every dialog and row.
        /// </summary>
        Typeface tf;
        Typeface digi;
        /// <summary>
        /// Null until the background parse in OnCreate finishes; the stats button and SortHistory
        /// return early while it is null.
        /// </summary>
        TimesAndStatsArchive stats;
        /// <summary>
        /// Each arrow's ContentDescription holds the order string, "asc" or "desc", that the next
        /// tap on its sort button passes to SortHistory.
        /// </summary>
        ImageView DateArrow, TimeArrow;
        /// <summary>
        /// PlayGround holds one inflated row per solve, in the same order as the lists in stats;
        /// the delete handler relies on this when it removes a row by index.
        /// </summary>
        LinearLayout PlayGround, DateSort, TimeSort;
        protected override async void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.TimerStats);
            // Create your application here
            ActionBar.Hide();
            RequestedOrientation = Android.Content.PM.ScreenOrientation.Portrait;
            Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);
            Window.SetStatusBarColor(Color.ParseColor("#101010"));

            PlayGround = FindViewById<LinearLayout>(Resource.Id.playgroundStats);
            FindViewById<ImageView>(Resource.Id.backbutton).SetOnTouchListener(new ButtonAnimator(this, ()=> OnBackPressed(), ButtonAnimator.AnimaionStyles.Spotify));

            tf = Typeface.CreateFromAsset(Assets, "fonts/Sansation-Regular.ttf");
            digi = Typeface.CreateFromAsset(Assets, "fonts/Digi.ttf");

            TextView TV = FindViewById<TextView>(Resource.Id.textView3);
            TV.SetTextSize(ComplexUnitType.Dip, 26);
            TV.SetTypeface(tf, TypefaceStyle.Bold);

            TV = FindViewById<TextView>(Resource.Id.textView1);
            TV.SetTextSize(ComplexUnitType.Dip, 12);
            TV.SetTypeface(tf, TypefaceStyle.Bold);

            TV = FindViewById<TextView>(Resource.Id.textView6);
            TV.SetTextSize(ComplexUnitType.Dip, 12);
            TV.SetTypeface(tf, TypefaceStyle.Bold);

            DateArrow = FindViewById<ImageView>(Resource.Id.DateSortArrow);
            TimeArrow = FindViewById<ImageView>(Resource.Id.TimeSortArrow);
            DateSort = FindViewById<LinearLayout>(Resource.Id.DateSort);
            // Both sort handlers read ContentDescription when tapped, not when wired, so each tap
            // uses the value SortHistory wrote last.
            DateSort.SetOnTouchListener(new ButtonAnimator(this,
                ()=> SortHistory("date", DateArrow.ContentDescription), ButtonAnimator.AnimaionStyles.MinUpDown));
            TimeSort = FindViewById<LinearLayout>(Resource.Id.TimeSort);
            TimeSort.SetOnTouchListener(new ButtonAnimator(this,
                () => SortHistory("time", TimeArrow.ContentDescription), ButtonAnimator.AnimaionStyles.MinUpDown));

            ImageView StatsButton = FindViewById<ImageView>(Resource.Id.imageView2);
            StatsButton.LongClick += delegate {
                Toast HelpToast = Toast.MakeText(this, Resources.GetString(Resource.String.SeeStatsHelp), ToastLength.Short);
                // The help toast is placed next to the stats button, offset by -15 and -5.
                LanvinixUtilities.PositionToast(HelpToast, StatsButton, Window, -15, -5);
                HelpToast.Show();
            };
            StatsButton.Click += delegate
            {
                // Taps before the parse completes do nothing, and an empty history gets a toast
                // instead of the dialog.
                if (stats == null) return;
                if (stats.TotalSolves == 0)
                {
                    Toast.MakeText(this, Resources.GetString(Resource.String.Lets_Have_Some_Solves), ToastLength.Short).Show();
                    return;
                }
                View headerView = LayoutInflater.Inflate(Resource.Layout.Statistics, null);
                Android.App.AlertDialog.Builder myDialogAlertView = new Android.App.AlertDialog.Builder(this);
                myDialogAlertView.SetView(headerView);
                Android.App.AlertDialog statsContainerFolds = myDialogAlertView.Create();
                // Back presses and outside taps don't close the dialog, so the close image below
                // is the only way to dismiss it.
                statsContainerFolds.SetCancelable(false);
                statsContainerFolds.Window.SetBackgroundDrawable(new Android.Graphics.Drawables.ColorDrawable(
                    Android.Graphics.Color.Transparent));

                headerView.FindViewById<ImageView>(Resource.Id.imageView70).Click += delegate
                {
                    // Dismiss and Show are skipped while the activity is finishing, because its
                    // window is going away.
                    if (!IsFinishing)
                    {
                        statsContainerFolds.Dismiss();
                    }
                };

                TV = headerView.FindViewById<TextView>(Resource.Id.textView81);
                TV.SetTextSize(ComplexUnitType.Dip, 20);
                TV.SetTypeface(tf, TypefaceStyle.Bold);

                TV = headerView.FindViewById<TextView>(Resource.Id.textView90);
                TV.SetTextSize(ComplexUnitType.Dip, 14);
                TV.SetTypeface(tf, TypefaceStyle.Bold);

                TV = headerView.FindViewById<TextView>(Resource.Id.textView70);
                TV.SetTextSize(ComplexUnitType.Dip, 14);
                TV.SetTypeface(tf, TypefaceStyle.Bold);

                TV = headerView.FindViewById<TextView>(Resource.Id.textView110);
                TV.SetTextSize(ComplexUnitType.Dip, 14);
                TV.SetTypeface(tf, TypefaceStyle.Bold);

                TV = headerView.FindViewById<TextView>(Resource.Id.textView51);
                TV.SetTextSize(ComplexUnitType.Dip, 14);
                TV.SetTypeface(tf, TypefaceStyle.Bold);

                TV = headerView.FindViewById<TextView>(Resource.Id.textView61);
                TV.SetTextSize(ComplexUnitType.Dip, 14);
                TV.SetTypeface(tf, TypefaceStyle.Bold);

                TV = headerView.FindViewById<TextView>(Resource.Id.textView29);
                TV.SetTextSize(ComplexUnitType.Dip, 14);
                TV.SetTypeface(tf, TypefaceStyle.Bold);

                TV = headerView.FindViewById<TextView>(Resource.Id.textView91);
                TV.SetTextSize(ComplexUnitType.Dip, 20);
                TV.SetTypeface(tf, TypefaceStyle.Bold);
                TV.Text = stats.TotalSolves.ToString();


                TV = headerView.FindViewById<TextView>(Resource.Id.textViewBest);
                TV.SetTextSize(ComplexUnitType.Dip, 25);
                TV.SetTypeface(digi, TypefaceStyle.Bold);
                // Spaces are put around each colon to match the row times, so a string like
                // 1:23:450 becomes 1 : 23 : 450.
                TV.Text = TimesAndStatsArchive.MillisToString(stats.Best).Replace(":", " : ");

                TV = headerView.FindViewById<TextView>(Resource.Id.textViewWorst);
                TV.SetTextSize(ComplexUnitType.Dip, 25);
                TV.SetTypeface(digi, TypefaceStyle.Bold);
                TV.Text = TimesAndStatsArchive.MillisToString(stats.Worst).Replace(":", " : ");

                TV = headerView.FindViewById<TextView>(Resource.Id.textViewAverage);
                TV.SetTextSize(ComplexUnitType.Dip, 25);
                TV.SetTypeface(digi, TypefaceStyle.Bold);
                TV.Text = TimesAndStatsArchive.MillisToString(stats.Average).Replace(":", " : ");

                TV = headerView.FindViewById<TextView>(Resource.Id.textViewMedian);
                TV.SetTextSize(ComplexUnitType.Dip, 25);
                TV.SetTypeface(digi, TypefaceStyle.Bold);
                TV.Text = TimesAndStatsArchive.MillisToString(stats.Median).Replace(":", " : ");

                TV = headerView.FindViewById<TextView>(Resource.Id.textViewDeviation);
                TV.SetTextSize(ComplexUnitType.Dip, 25);
                TV.SetTypeface(digi, TypefaceStyle.Bold);
                TV.Text = TimesAndStatsArchive.MillisToString(stats.StandardDeviation).Replace(":", " : ");

                if (!IsFinishing)
                {
                    statsContainerFolds.Show();
                }
            };

            // The stats are parsed off the UI thread, while the handlers above are attached first.
            // Until this completes, stats is null, and the handlers ignore taps until then.
            await Task.Run(() =>
            {
                stats = TimesAndStatsArchive.GetTimesAndStats(Stats.SerialisedTimesAndStats);
            });

            // Runs after the await, with stats filled in, back on the UI thread where the views
            // below may be touched.
            if (stats.TotalSolves == 0)
            {
                // With no solves, child 2 of the lower container is removed. The hint is built
                // inside sv.Post, so sv.Height already holds the laid-out height when it is copied
                // into the hint's height.
                FindViewById<LinearLayout>(Resource.Id.LinearLowerContainerStatsPage).RemoveViewAt(2);
                ScrollView sv = FindViewById<ScrollView>(Resource.Id.scrollView10);
                sv.Post(() =>
                {
                    // Perform any actions you want after the scrollview is initialized
                    TextView noSolves = new TextView(this);
                    noSolves.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
                    noSolves.SetTextSize(ComplexUnitType.Dip, 14);
                    noSolves.SetTypeface(tf, TypefaceStyle.Bold);
                    noSolves.Gravity = GravityFlags.Center;
                    noSolves.LayoutParameters.Height = sv.Height;
                    noSolves.Text = Resources.GetString(Resource.String.Click_Stats_To_Know_More);
                    noSolves.SetTextColor(Color.Gray);

                    PlayGround.AddView(noSolves);
                });
            }
            else {
                // Default view is time ascending; with at least two solves, SortHistory writes
                // "desc" to TimeArrow's description, so the first tap on time sort reverses it.
                SortHistory("time", "asc");
            }
        }

        /// <summary>
        /// Sorts the parallel lists by date or by parsed time with an exchange sort: for each i,
        /// every later j is compared and swapped into i when out of order. Ascending input [3, 1,
        /// 2] becomes [1, 3, 2] after i = 0, then [1, 2, 3] after i = 1. An Order other than "asc"
        /// or "desc" leaves the lists unsorted, and an unknown SortBy skips sorting, but the rows
        /// are still rebuilt.
        /// </summary>
        private void SortHistory(string SortBy,string Order)
        {
            // ex: SortBy = sort by date 
            //     asc Order: sort in log file from earlier to latest, desc: from latest to earlier

            if (stats == null) return;
            // Old rows are cleared because every row is inflated again below.
            PlayGround.RemoveAllViews();
            
            switch (SortBy)
            {
                case "date":

                    // Only the arrow of the active sort is faded in.
                    DateArrow.Animate().Alpha(1).SetDuration(150).Start();
                    TimeArrow.Animate().Alpha(0).SetDuration(150).Start();

                    for (int i = 0; i < stats.Dates.Count - 1; i++)
                    {
                        for (int j = i + 1; j < stats.Dates.Count; j++)
                        {
                            if (Order == "desc")
                            {
                                // The rotation and the flipped description are set inside the
                                // comparison loop, so with fewer than two entries they keep their
                                // old values.
                                DateArrow.Animate().Rotation(180).SetDuration(150).Start();
                                DateArrow.ContentDescription = "asc";

                                // Dates are compared as parsed DateTime values, not as strings.
                                if (ParseDate(stats.Dates[i]) < ParseDate(stats.Dates[j]))
                                {
                                    SwapStats(i,j);
                                }
                            }
                            else if (Order == "asc")
                            {
                                DateArrow.Animate().Rotation(0).SetDuration(150).Start();
                                DateArrow.ContentDescription = "desc";

                                if (ParseDate(stats.Dates[i]) > ParseDate(stats.Dates[j]))
                                {
                                    SwapStats(i, j);
                                }
                            }
                        }
                    }

                    break;
                case "time":

                    // The time sort mirrors the date branch, with the roles of the two arrows
                    // swapped.
                    DateArrow.Animate().Alpha(0).SetDuration(150).Start();
                    TimeArrow.Animate().Alpha(1).SetDuration(150).Start();

                    for (int i = 0; i < stats.TimeStrings.Count - 1; i++)
                    {
                        for (int j = i + 1; j < stats.TimeStrings.Count; j++)
                        {
                            if (Order == "desc")
                            {
                                TimeArrow.Animate().Rotation(180).SetDuration(150).Start();
                                TimeArrow.ContentDescription = "asc";
                                // Times are compared through ParseTime on TimeStrings, not through
                                // TimeInMillis.
                                if (ParseTime(stats.TimeStrings[i]) < ParseTime(stats.TimeStrings[j]))
                                {
                                    SwapStats(i, j);
                                }
                            }
                            else if (Order == "asc") {
                                TimeArrow.Animate().Rotation(0).SetDuration(150).Start();
                                TimeArrow.ContentDescription = "desc";
                                if (ParseTime(stats.TimeStrings[i]) > ParseTime(stats.TimeStrings[j]))
                                {
                                    SwapStats(i, j);
                                }
                            }
                        }
                    }

                    break;
            }
             
            // Rows are built for indices 0 to TotalSolves - 1, so TotalSolves must equal the list
            // lengths; the delete handler decrements it in step with the removals.
            for (int i = 0; i < stats.TotalSolves; i++)
            {
                View history = LayoutInflater.Inflate(Resource.Layout.singlehistory, null);
                LinearLayout row = history.FindViewById<LinearLayout>(Resource.Id.backn);

                // The date string is the row's key: the long-press and delete handlers find the
                // entry by matching it, and take the first match if two dates are equal.
                row.Tag = stats.Dates[i];
                row.LongClick += delegate (object sender, View.LongClickEventArgs args)
                {
                    string date = (string)((LinearLayout)sender).Tag;

                    View customAlertView = LayoutInflater.Inflate(Resource.Layout.WarningHistoryDelete, null);
                    Android.App.AlertDialog.Builder myDialogAlertView = new Android.App.AlertDialog.Builder(this);
                    myDialogAlertView.SetView(customAlertView);
                    Android.App.AlertDialog RemoverBuild = myDialogAlertView.Create();
                    RemoverBuild.Window.SetBackgroundDrawable(new Android.Graphics.Drawables.ColorDrawable(Android.Graphics.Color.Transparent));

                    TextView dialogText = customAlertView.FindViewById<TextView>(Resource.Id.textView81);
                    dialogText.SetTextSize(ComplexUnitType.Dip, 25);
                    dialogText.SetTypeface(digi, TypefaceStyle.Bold);
                    // Shows the time of the first entry whose date matches the row's key.
                    for (int i = 0; i < stats.Dates.Count; i++)
                    {
                        if (stats.Dates[i] == date)
                        {
                            dialogText.Text = stats.TimeStrings[i].Replace(":" ," : ");
                            break;
                        }
                    }

                    dialogText = customAlertView.FindViewById<TextView>(Resource.Id.textView71);
                    dialogText.SetTextSize(ComplexUnitType.Dip, 14);
                    dialogText.SetTypeface(tf, TypefaceStyle.Bold);


                    TextView RemoverTV = customAlertView.FindViewById<TextView>(Resource.Id.textView54);
                    // The key goes on the button's Tag so the click handler can look the entry up
                    // again by date.
                    RemoverTV.Tag = date;
                    RemoverTV.SetTextSize(ComplexUnitType.Dip, 14);
                    RemoverTV.SetTypeface(tf, TypefaceStyle.Bold);
                    RemoverTV.Click += delegate (object ee, EventArgs vv)
                    {
                        /// DELETE FROM
                        string date = (string)((TextView)ee).Tag;
                        int ind = 0;
                        // The same index is removed from all five lists, which keeps them aligned
                        // for SwapStats and for row building.
                        for (; ind < stats.Dates.Count; ind++)
                        {
                            if (stats.Dates[ind] == date)
                            {
                                stats.TimeStrings.RemoveAt(ind);
                                stats.TimeInMillis.RemoveAt(ind);
                                stats.Penalities.RemoveAt(ind);
                                stats.Dates.RemoveAt(ind);
                                stats.DNFs.RemoveAt(ind);
                                break;
                            }
                        }

                        stats.TotalSolves--;

                        // Statistics are recomputed from the shortened lists before serialising,
                        // so the saved archive and the stats dialog reflect the removal.
                        stats.UpdateStatistics();
                        Settings.Stats.SerialisedTimesAndStats = stats.GetSerialisedString();
                        try
                        {
                            // Any exception from Save is swallowed; the in-memory stats and
                            // Stats.SerialisedTimesAndStats are updated either way.
                            Settings.Save();
                        }
                        catch
                        {

                        }

                        // PlayGround children follow list order, so the row of the removed entry
                        // sits at ind.
                        PlayGround.RemoveViewAt(ind);
                        // When the last entry is removed, the same empty-state hint as in OnCreate
                        // is shown, built directly because the ScrollView is already laid out.
                        if (stats.TotalSolves == 0)
                        {
                            ScrollView sv = FindViewById<ScrollView>(Resource.Id.scrollView10);

                            FindViewById<LinearLayout>(Resource.Id.LinearLowerContainerStatsPage).RemoveViewAt(2);
                            TextView noSolves = new TextView(this);
                            noSolves.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
                            noSolves.SetTextSize(ComplexUnitType.Dip, 14);
                            noSolves.SetTypeface(tf, TypefaceStyle.Bold);
                            noSolves.Gravity = GravityFlags.Center;
                            noSolves.LayoutParameters.Height = sv.Height;
                            noSolves.Text = Resources.GetString(Resource.String.Click_Stats_To_Know_More);
                            noSolves.SetTextColor(Color.Gray);

                            PlayGround.AddView(noSolves);

                        }
                        if (!IsFinishing)
                        {
                            RemoverBuild.Dismiss();
                        }
                    };

                    TextView RemoverNT = customAlertView.FindViewById<TextView>(Resource.Id.textView76);
                    RemoverNT.SetTextSize(ComplexUnitType.Dip, 14);
                    RemoverNT.SetTypeface(tf, TypefaceStyle.Bold);
                    RemoverNT.Click += delegate
                    {
                        if (!IsFinishing)
                        {
                            RemoverBuild.Dismiss();
                        }
                    };
                    if (!IsFinishing)
                    {
                        RemoverBuild.Show();
                    }
                };

                TextView ss = history.FindViewById<TextView>(Resource.Id.textViewTime);
                TextView dd = history.FindViewById<TextView>(Resource.Id.textViewDate);
                TextView ff = history.FindViewById<TextView>(Resource.Id.textView4);

                ss.SetTextSize(ComplexUnitType.Dip, 26);
                ss.SetTypeface(digi, TypefaceStyle.Bold);
                // Spaces around each colon match the style of the statistics dialog.
                ss.Text = stats.TimeStrings[i].Replace(":", " : ");


                dd.SetTextSize(ComplexUnitType.Dip, 13);
                dd.SetTypeface(tf, TypefaceStyle.Normal);
                // Dates are parsed and shown as day/month/two-digit year.
                dd.Text = DateTime.Parse(stats.Dates[i]).ToString("dd/MM/yy");

                ff.SetTextSize(ComplexUnitType.Dip, 12);
                ff.SetTypeface(tf, TypefaceStyle.Bold);
                // A penalty is shown before DNF when both are set; rows with neither are shown as
                // Ok at half opacity.
                if (stats.Penalities[i])
                {
                    ff.Text = Resources.GetString(Resource.String.Plus_Two);
                }
                else if (stats.DNFs[i]) {
                    ff.Text = Resources.GetString(Resource.String.Dnf);
                }
                else
                {
                    ff.Text = Resources.GetString(Resource.String.Ok);
                    history.FindViewById<LinearLayout>(Resource.Id.fullfolds).Alpha = 0.5f;
                }

                PlayGround.AddView(history);

            }

        }

        /// <summary>
        /// Splits on ':' and weights the three parts by 60000, 1000 and 1, so "1:23:450" gives
        /// 60000 + 23000 + 450 = 83450. Fewer than three parts throws IndexOutOfRangeException, and
        /// a part that isn't an integer throws FormatException.
        /// </summary>
        private int ParseTime(string timeString) {
            string[] sep = timeString.Split(":", StringSplitOptions.None);
            return (int.Parse(sep[2]) + int.Parse(sep[1]) * 1000 + int.Parse(sep[0]) * 60 * 1000);
        }
        private DateTime ParseDate(string timeString)
        {
            // DateTime.Parse uses the current culture, so stored dates must be in a form it
            // accepts.
            return DateTime.Parse(timeString);
        }

        /// <summary>
        /// Swaps entries i and j in all five parallel lists together, so they stay aligned;
        /// TotalSolves is not touched.
        /// </summary>
        private void SwapStats(int i, int j)
        {
            double tempTimeinMillis = stats.TimeInMillis[i];
            string TimeString = stats.TimeStrings[i];
            bool penality = stats.Penalities[i];
            string date = stats.Dates[i];
            bool dnf = stats.DNFs[i];

            stats.TimeInMillis[i] = stats.TimeInMillis[j];
            stats.TimeStrings[i] = stats.TimeStrings[j];
            stats.Penalities[i] = stats.Penalities[j];
            stats.Dates[i] = stats.Dates[j];
            stats.DNFs[i] = stats.DNFs[j];

            stats.TimeInMillis[j] = tempTimeinMillis;
            stats.TimeStrings[j] = TimeString;
            stats.Penalities[j] = penality;
            stats.Dates[j] = date;
            stats.DNFs[j] = dnf;
        }
    }
}
