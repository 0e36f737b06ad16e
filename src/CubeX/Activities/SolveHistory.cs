/*
 * Shows saved solve records as a table with one row per record, built from the serialised history
 * in Settings.Stats. OnCreate loads the archive. If it holds no records, OnCreate shows an
 * empty-state message. Otherwise it inserts a header whose four column cells call SortHistory.
 * SortHistory reorders the archive's four parallel lists in place through SwapHistory, using
 * ParseDate and ParseTime as sort keys, then rebuilds every row. A long press on a row opens a
 * dialog whose delete button removes that record from all four lists by its date string, saves the
 * reserialised archive and drops the matching row view.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using static CubeX.ButtonAnimator;
using Android.Graphics.Drawables;
using Android.Graphics;
using Android.Media;
using Android.Widget;
using Android.Views;
using Android.Util;
using Android.Content.PM;
using Android.Graphics.Pdf;

namespace CubeX.Activities
{
    /// <summary>
    /// The history field is loaded once in OnCreate and drives sorting, rendering and deletion. Row
    /// order in PlayGround is kept equal to list order, and the delete handler relies on that.
    /// </summary>
    [Activity(Label = "SolveActivity")]
    public class SolveHistory : Activity
    {
        /// <summary>
        /// tf is loaded from Sansation-Regular.ttf and used for headers, names and dialog text.
        /// digi is loaded from Digi.ttf and used for solve times in rows and in the delete dialog.
        /// </summary>
        Typeface tf, digi;
        /// <summary>
        /// Holds only record rows or the empty-state text. The delete handler removes a child by
        /// record index, so no other views may be added here.
        /// </summary>
        LinearLayout PlayGround;
        /// <summary>
        /// Dates, Names, Times and Moves are parallel lists indexed by record. Every reorder or
        /// removal must touch all four at the same index, or rows mix fields from different solves.
        /// </summary>
        SolveHistoryArchive history;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.solvehistory);

            // DrawsSystemBarBackgrounds must be set for SetStatusBarColor to take effect.
            ActionBar.Hide();
            RequestedOrientation = ScreenOrientation.Portrait;
            Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);
            Window.SetStatusBarColor(Color.ParseColor("#101010"));

            // The back arrow's touch listener is given OnBackPressed as its action.
            FindViewById<ImageView>(Resource.Id.smthBack).SetOnTouchListener(new ButtonAnimator(this, () => { OnBackPressed(); }, AnimaionStyles.Spotify));

            PlayGround = FindViewById<LinearLayout>(Resource.Id.PlayGround);

            // Deserialises the stored string into the archive that every later method reads and
            // mutates.
            history = SolveHistoryArchive.GetSolveHistory(Settings.Stats.SerialisedSolveHistory);

            tf = Typeface.CreateFromAsset(Assets, "fonts/Sansation-Regular.ttf");
            digi = Typeface.CreateFromAsset(Assets, "fonts/Digi.ttf");

            var HeaderText = FindViewById<TextView>(Resource.Id.textView6);
            HeaderText.SetTextSize(ComplexUnitType.Sp, 26);
            HeaderText.SetTypeface(tf, TypefaceStyle.Bold);

            // No records: the header and arrows are never created, and only a centred message is
            // shown.
            if (history.Names.Count == 0)
            {
                var sv = FindViewById<ScrollView>(Resource.Id.scrollView);
                // Posting defers the work until after layout, so sv.Height is the measured height
                // rather than 0. The message then fills the visible scroll area.
                sv.Post(() =>
                {
                    TextView textView = new TextView(this);
                    textView.LayoutParameters = new ViewGroup.LayoutParams(Android.Views.ViewGroup.LayoutParams.MatchParent, Android.Views.ViewGroup.LayoutParams.MatchParent);
                    textView.SetTextSize(ComplexUnitType.Sp, 14);
                    textView.SetTypeface(tf, TypefaceStyle.Bold);
                    textView.Gravity = GravityFlags.Center;
                    textView.LayoutParameters.Height = sv.Height;
                    textView.Text = Resources.GetString(Resource.String.DescLongSolveHistory);
                    textView.SetTextColor(Color.Gray);
                    PlayGround.AddView(textView);
                });

                // Returning here leaves the arrow fields unset, so SortHistory must not be called
                // on this path.
                return;
            }

            var arr = LayoutInflater.Inflate(Resource.Layout.records_header, null);

            // Each arrow's ContentDescription stores the order the next click on that column will
            // apply. SortHistory flips it after every sort.
            DateArrow = arr.FindViewById<ImageView>(Resource.Id.DateArrow);
            NameArrow = arr.FindViewById<ImageView>(Resource.Id.NameArrow);
            TimeArrow = arr.FindViewById<ImageView>(Resource.Id.TimeArrow);
            MovesArrow = arr.FindViewById<ImageView>(Resource.Id.MovesArrow);

            // Passes the stored order for this column, so repeated taps alternate between
            // ascending and descending.
            arr.FindViewById<LinearLayout>(Resource.Id.Date).Click += (a, b) =>
            {
                SortHistory("date", DateArrow.ContentDescription);
            };

            arr.FindViewById<LinearLayout>(Resource.Id.Name).Click += (a, b) =>
            {
                SortHistory("name", NameArrow.ContentDescription);
            };

            arr.FindViewById<LinearLayout>(Resource.Id.Time).Click += (a, b) =>
            {
                SortHistory("time", TimeArrow.ContentDescription);
            };

            arr.FindViewById<LinearLayout>(Resource.Id.Moves).Click += (a, b) =>
            {
                SortHistory("moves", MovesArrow.ContentDescription);
            };

            arr.FindViewById<TextView>(Resource.Id.DateText).SetTypeface(tf, TypefaceStyle.Bold);
            arr.FindViewById<TextView>(Resource.Id.NameText).SetTypeface(tf, TypefaceStyle.Bold);
            arr.FindViewById<TextView>(Resource.Id.TimeText).SetTypeface(tf, TypefaceStyle.Bold);
            arr.FindViewById<TextView>(Resource.Id.MovesText).SetTypeface(tf, TypefaceStyle.Bold);

            // Index 1 places the header after historyView's first child. The delete handler
            // removes child 1 when the last record goes, so both indexes must stay in step.
            FindViewById<LinearLayout>(Resource.Id.historyView).AddView(arr, 1);
            // The initial ascending sort by time also sets TimeArrow's description to "desc", so
            // the first tap on Time reverses the order. This happens only when there are two or
            // more records.
            SortHistory("time", "asc");
        }

        ImageView DateArrow, NameArrow, TimeArrow, MovesArrow;

        /// <summary>
        /// SortBy is one of "date", "name", "time" or "moves", and Order is "asc" or "desc". Any
        /// other SortBy or Order leaves the lists unchanged, but the rows are still rebuilt.
        /// </summary>
        void SortHistory(string SortBy, string Order)
        {
            switch (SortBy)
            {
                case "date":
                {
                    // Fades the chosen column's arrow in and the other three out over 150 ms.
                    DateArrow.Animate().Alpha(1f).SetDuration(150).Start();
                    NameArrow.Animate().Alpha(0f).SetDuration(150).Start();
                    TimeArrow.Animate().Alpha(0f).SetDuration(150).Start();
                    MovesArrow.Animate().Alpha(0f).SetDuration(150).Start();

                    // date sorting
                    for (int i = 0; i < history.Dates.Count - 1; i++)
                        for (int j = i + 1; j < history.Dates.Count; j++)
                            if (Order == "desc")
                            {
                                // Exchange sort: each i is compared with every later j and swapped
                                // when out of order. Ascending on dates ordered [3,1,2] gives: i=0
                                // swaps with j=1 to make [1,3,2]; i=1 swaps with j=2 to make
                                // [1,2,3]. Rotation and description are set on every comparison.
                                // With fewer than two records the loop body never runs, so they
                                // stay as they were.
                                DateArrow.Animate().Rotation(180).SetDuration(150).Start();
                                DateArrow.ContentDescription = "asc";
                                var a = ParseDate(history.Dates[i]);
                                var b = ParseDate(history.Dates[j]);
                                // In descending order, a later j that is newer than i moves to
                                // slot i.
                                if (a < b)
                                    SwapHistory(i, j);
                            }
                            else if (Order == "asc")
                            {
                                DateArrow.Animate().Rotation(0).SetDuration(150).Start();
                                DateArrow.ContentDescription = "desc";
                                var a = ParseDate(history.Dates[i]);
                                var b = ParseDate(history.Dates[j]);
                                if (a > b)
                                    SwapHistory(i, j);
                            }
                    break;
                }
                // Same exchange sort as for dates, keyed on names.
                case "name":
                {
                    DateArrow.Animate().Alpha(0f).SetDuration(150).Start();
                    NameArrow.Animate().Alpha(1f).SetDuration(150).Start();
                    TimeArrow.Animate().Alpha(0f).SetDuration(150).Start();
                    MovesArrow.Animate().Alpha(0f).SetDuration(150).Start();

                    // name sorting
                    for (int i = 0; i < history.Names.Count - 1; i++)
                        for (int j = i + 1; j < history.Names.Count; j++)
                            if (Order == "desc")
                            {
                                NameArrow.Animate().Rotation(180).SetDuration(150).Start();
                                NameArrow.ContentDescription = "asc";
                                // string.Compare uses the current culture's ordering. A negative
                                // result means Names[i] sorts before Names[j], so descending order
                                // swaps them.
                                var a = string.Compare(history.Names[i], history.Names[j]);
                                if (a < 0)
                                    SwapHistory(i, j);
                            }
                            else if (Order == "asc")
                            {
                                NameArrow.Animate().Rotation(0).SetDuration(150).Start();
                                NameArrow.ContentDescription = "desc";
                                var a = string.Compare(history.Names[i], history.Names[j]);
                                if (a > 0)
                                    SwapHistory(i, j);
                            }
                    break;
                }
                // Same exchange sort, keyed on ParseTime's integer. Both strings are reparsed on
                // every comparison, giving n(n-1)/2 comparisons for n records.
                case "time":
                {
                    DateArrow.Animate().Alpha(0f).SetDuration(150).Start();
                    NameArrow.Animate().Alpha(0f).SetDuration(150).Start();
                    TimeArrow.Animate().Alpha(1f).SetDuration(150).Start();
                    MovesArrow.Animate().Alpha(0f).SetDuration(150).Start();

                    // time sorting
                    for (int i = 0; i < history.Times.Count - 1; i++)
                        for (int j = i + 1; j < history.Times.Count; j++)
                            if (Order == "desc")
                            {
                                TimeArrow.Animate().Rotation(180).SetDuration(150).Start();
                                TimeArrow.ContentDescription = "asc";
                                // Throws if either time string lacks three " : "-separated numeric
                                // parts.
                                int a = ParseTime(history.Times[i]);
                                int b = ParseTime(history.Times[j]);
                                if (a < b)
                                    SwapHistory(i, j);
                            }
                            else if (Order == "asc")
                            {
                                TimeArrow.Animate().Rotation(0).SetDuration(150).Start();
                                TimeArrow.ContentDescription = "desc";
                                int a = ParseTime(history.Times[i]);
                                int b = ParseTime(history.Times[j]);
                                if (a > b)
                                    SwapHistory(i, j);
                            }
                    break;
                }
                // Moves are compared numerically as stored, with no parsing.
                case "moves":
                {
                    DateArrow.Animate().Alpha(0f).SetDuration(150).Start();
                    NameArrow.Animate().Alpha(0f).SetDuration(150).Start();
                    TimeArrow.Animate().Alpha(0f).SetDuration(150).Start();
                    MovesArrow.Animate().Alpha(1f).SetDuration(150).Start();

                    // moves sorting
                    for (int i = 0; i < history.Moves.Count - 1; i++)
                        for (int j = i + 1; j < history.Moves.Count; j++)
                            if (Order == "desc")
                            {
                                MovesArrow.Animate().Rotation(180).SetDuration(150).Start();
                                MovesArrow.ContentDescription = "asc";
                                var a = history.Moves[i];
                                var b = history.Moves[j];
                                if (a < b)
                                    SwapHistory(i, j);
                            }
                            else if (Order == "asc")
                            {
                                MovesArrow.Animate().Rotation(0).SetDuration(150).Start();
                                MovesArrow.ContentDescription = "desc";
                                var a = history.Moves[i];
                                var b = history.Moves[j];
                                if (a > b)
                                    SwapHistory(i, j);
                            }
                    break;
                }
            }

            // Clears old rows so the rebuild below matches the new list order. Each rebuilt row
            // gets fresh long-click handlers.
            PlayGround.RemoveAllViews();

            for (int i = 0; i < history.Names.Count; i++)
            {
                var row = LayoutInflater.Inflate(Resource.Layout.collection_row, null);
                var layout = row.FindViewById<LinearLayout>(Resource.Id.CollectionRow);
                // The date string is the record's key. The time lookup and the delete both take
                // the first equal entry, so two records with identical date strings cannot be told
                // apart.
                layout.Tag = history.Dates[i];
                // Rows are not rebuilt after a deletion, so indexes shift. The handler therefore
                // locates the record by its date tag rather than by the loop variable i.
                layout.LongClick += (e, v) =>
                {
                    // remove record

                    var stamp = (string)((LinearLayout)e).Tag;

                    var alertLayout = LayoutInflater.Inflate(Resource.Layout.custom_alert, null);

                    var alert = new AlertDialog.Builder(this);

                    alert.SetView(alertLayout);

                    // Builds the dialog without showing it. The same instance is dismissed by both
                    // buttons.
                    var RemoverBuild = alert.Create();

                    // remove background from the alert itselt
                    RemoverBuild.Window.SetBackgroundDrawable(new ColorDrawable(Color.Transparent));

                    // set time of record
                    var time = alertLayout.FindViewById<TextView>(Resource.Id.TimerView);

                    time.SetTextSize(ComplexUnitType.Sp, 25);
                    time.SetTypeface(digi, TypefaceStyle.Bold);

                    // Copies the solve time of the first record whose date matches the pressed row
                    // into the dialog header.
                    for (int k = 0; k < history.Dates.Count; k++)
                        if (history.Dates[k] == stamp)
                        {
                            time.Text = history.Times[k];
                            break;
                        }

                    // set message of alert
                    var msg = alertLayout.FindViewById<TextView>(Resource.Id.ArchieveRecord);
                    msg.SetTextSize(ComplexUnitType.Sp, 14);
                    msg.SetTypeface(tf, TypefaceStyle.Bold);

                    // set Delete button
                    var deleteBtn = alertLayout.FindViewById<TextView>(Resource.Id.Save);
                    // The stamp travels on the button's Tag and is read back in the click handler.
                    deleteBtn.Tag = stamp;

                    deleteBtn.SetTextSize(ComplexUnitType.Sp, 14);
                    deleteBtn.SetTypeface(tf, TypefaceStyle.Bold);
                    deleteBtn.Click += (ee, vv) =>
                                                 {
                                                     // remove current record 
                                                     // by stamp saved in button

                                                     var tag = (string)((TextView)ee).Tag;
                                                     // After the loop, index is the removed record's
                                                     // position, which is also its row's position in
                                                     // PlayGround.
                                                     int index = 0;
                                                     for (; index < history.Dates.Count; index++)
                                                         if (history.Dates[index] == tag)
                                                         {
                                                             // Removing the same index from all four lists keeps
                                                             // them aligned.
                                                             history.Dates.RemoveAt(index);
                                                             history.Moves.RemoveAt(index);
                                                             history.Names.RemoveAt(index);
                                                             history.Times.RemoveAt(index);
                                                             break;
                                                         }

                                                     // serialise
                                                     // then save
                                                     Settings.Stats.SerialisedSolveHistory = history.GetSerialisedString();
                                                     // Exceptions from Save are swallowed, so the
                                                     // in-memory and on-screen deletion go ahead even if
                                                     // persisting fails.
                                                     try
                                                     {
                                                         Settings.Save();
                                                     }
                                                     catch { }

                                                     // Removes the row view at the same index as the
                                                     // removed record.
                                                     PlayGround.RemoveViewAt(index);

                                                     // in case of history is empty
                                                     // show special message
                                                     if (history.Dates.Count == 0)
                                                     {
                                                         var sv = FindViewById<ScrollView>(Resource.Id.scrollView);
                                                         // Removes the header inserted at index 1 in
                                                         // OnCreate. No Post is needed here because the
                                                         // scroll view has already been laid out and
                                                         // sv.Height is known.
                                                         FindViewById<LinearLayout>(Resource.Id.historyView).RemoveViewAt(1);

                                                         TextView textView = new TextView(this);
                                                         textView.LayoutParameters = new ViewGroup.LayoutParams(Android.Views.ViewGroup.LayoutParams.MatchParent, Android.Views.ViewGroup.LayoutParams.MatchParent);
                                                         textView.SetTextSize(ComplexUnitType.Sp, 14);
                                                         textView.SetTypeface(tf, TypefaceStyle.Bold);
                                                         textView.Gravity = GravityFlags.Center;
                                                         textView.LayoutParameters.Height = sv.Height;
                                                         textView.Text = Resources.GetString(Resource.String.DescLongSolveHistory);
                                                         textView.SetTextColor(Color.Gray);
                                                         PlayGround.AddView(textView);
                                                     }

                                                     // Skips Dismiss once the activity is finishing, so
                                                     // the dialog window is not touched after teardown
                                                     // has begun.
                                                     if (!IsFinishing)
                                                         RemoverBuild.Dismiss();
                                                 };

                    // set cancel button
                    var cancel = alertLayout.FindViewById<TextView>(Resource.Id.Back);

                    cancel.SetTextSize(ComplexUnitType.Sp, 14);
                    cancel.SetTypeface(tf, TypefaceStyle.Bold);
                    // Cancel only closes the dialog and leaves the history untouched.
                    cancel.Click += (a, b) =>
                    {
                        if (!IsFinishing)
                            RemoverBuild.Dismiss();
                    };

                    // The dialog is shown only while the activity is not finishing.
                    if (!IsFinishing)
                        RemoverBuild.Show();
                };

                var DateText = row.FindViewById<TextView>(Resource.Id.DateText);
                var NameText = row.FindViewById<TextView>(Resource.Id.NameText);
                var TimeText = row.FindViewById<TextView>(Resource.Id.TimeText);
                var MovesText = row.FindViewById<TextView>(Resource.Id.MovesText);

                // Centres the move count within its column.
                MovesText.Gravity = GravityFlags.Center;

                DateText.SetTypeface(tf, TypefaceStyle.Normal);
                NameText.SetTypeface(tf, TypefaceStyle.Normal);
                TimeText.SetTypeface(digi, TypefaceStyle.Normal);
                MovesText.SetTypeface(tf, TypefaceStyle.Normal);

                // DateTime.Parse uses the current culture and throws FormatException on an
                // unparseable stamp. The date is displayed as day/month/two-digit year.
                DateText.Text = DateTime.Parse(history.Dates[i]).ToString("dd/MM/yy");
                NameText.Text = history.Names[i];
                // Strips spaces for display: "01 : 23 : 456" becomes "01:23:456".
                TimeText.Text = history.Times[i].Replace(" ", "");
                MovesText.Text = history.Moves[i].ToString();

                PlayGround.AddView(row);
            }
        }

        /// <summary>
        /// Turns "M : S : X" into a single integer for ordering: X + S·1000 + M·60000. For "01 : 23
        /// : 456" that is 456 + 23000 + 60000 = 83456. Fewer than three parts throws
        /// IndexOutOfRangeException, and non-numeric parts throw FormatException.
        /// </summary>
        int ParseTime(string timeString)
        {
            var timeArr = timeString.Split(" : ", StringSplitOptions.None);
            return int.Parse(timeArr[2]) + int.Parse(timeArr[1]) * 1000 + int.Parse(timeArr[0]) * 60 * 1000;
        }

        /// <summary>
        /// Uses the current culture's parsing rules, so the stored strings must be in a format that
        /// culture accepts.
        /// </summary>
        DateTime ParseDate(string timeString)
        {
            return DateTime.Parse(timeString);
        }

        /// <summary>
        /// Swaps records i and j across all four lists at once, so each index keeps referring to a
        /// single solve.
        /// </summary>
        void SwapHistory(int i, int j)
        {
            var date = history.Dates[i];
            var name = history.Names[i];
            var time = history.Times[i];
            var move = history.Moves[i];

            history.Dates[i] = history.Dates[j];
            history.Names[i] = history.Names[j];
            history.Times[i] = history.Times[j];
            history.Moves[i] = history.Moves[j];

            history.Dates[j] = date;
            history.Names[j] = name;
            history.Times[j] = time;
            history.Moves[j] = move;
        }
    }
}
