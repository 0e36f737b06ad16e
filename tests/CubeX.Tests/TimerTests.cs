/*
 * UI tests that drive the cube timer app through the test host: pads are pressed by dispatching
 * touch events, the looper is advanced by set amounts of time, and results are read both from
 * on-screen views and from the "dSettingsFile" preferences. TimeASolve is the shared path for a
 * timed solve: it arms and starts the clock, stops it, waits for the saved count to grow, then
 * checks the shown time against the archive. Later tests seed Settings.Stats before opening the
 * stats and history screens, and the last two theories call TimesAndStatsArchive directly.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using AndroidHost;
using CubeX.Activities;
using Newtonsoft.Json;
using Xunit;
using Id = CubeX.Resource.Id;
using S = CubeX.Resource.String;

namespace CubeX.Tests
{
    public class TimerTests : AppTest
    {
        /// <summary>
        /// View ids of the two touch pads; both must be held to arm the clock.
        /// </summary>
        const string Left = "touchHolderLeft", Right = "touchHolderRight";
        const MotionEventActions Down = MotionEventActions.Down, Up = MotionEventActions.Up;

        static string Str(int id) => Application.Context.GetString(id);
        static void Touch(string pad, MotionEventActions action) => View<View>(pad).DispatchTouch(action);
        static string Text(string id) => View<TextView>(id).Text;
        /// <summary>
        /// Joins the three text views with ":" so the result is in the "00:09:87" form that
        /// StringToMillis reads.
        /// </summary>
        static string ShownTime => Text("minsText") + ":" + Text("secsText") + ":" + Text("milsText");
        /// <summary>
        /// Reads straight from the preferences file, so asserts see what was persisted; a missing
        /// key gives null.
        /// </summary>
        static string Saved(string key) => Application.Context.GetSharedPreferences("dSettingsFile", 0).GetString(key, null);
        static TimesAndStatsArchive SavedTimes => TimesAndStatsArchive.GetTimesAndStats(Saved("SerialisedTimesAndStats"));
        /// <summary>
        /// Counts through Settings.Stats rather than the file, and is what WaitFor polls while a
        /// solve is being saved.
        /// </summary>
        static int TimesCount => TimesAndStatsArchive.GetTimesAndStats(Settings.Stats.SerialisedTimesAndStats).TimeStrings.Count;
        /// <summary>
        /// Reads one TextView per child row of a list; a row without that id would make
        /// FindViewById return null and the Text read throw.
        /// </summary>
        static string[] Column(string list, int id)
        {
            var rows = View<LinearLayout>(list);
            return Enumerable.Range(0, rows.ChildCount).Select(i => rows.GetChildAt(i).FindViewById<TextView>(id).Text).ToArray();
        }

        static void OpenTimer()
        {
            Device.Launch();
            Idle();
            Tap("CubeTimer");
        }

        /// <summary>Both pads held past the hold time, then lifted: the clock runs (its ticks keep the queue busy).</summary>
        static void HoldAndRelease()
        {
            Touch(Left, Down);
            Touch(Right, Down);
            // 1100 ms is past the hold time; the first test shows 400 ms is not.
            Device.Looper.RunFor(1100);
            Touch(Left, Up);
            Touch(Right, Up);
        }

        /// <summary>Times a solve of about ms; checks the time shown against the one saved, and returns it.</summary>
        static double TimeASolve(int ms)
        {
            int before = TimesCount;
            HoldAndRelease();
            // Lets the running clock count for about ms before one pad press stops it.
            Device.Looper.RunFor(ms);
            Touch(Left, Down);
            Touch(Left, Up);
            // The save is the signal that the stop has been handled; the count before the solve
            // makes this work for any number of earlier solves.
            WaitFor(() => TimesCount == before + 1);
            Idle();
            var saved = SavedTimes;
            double shown = TimesAndStatsArchive.StringToMillis(ShownTime);
            // A tick under way at the stop may still add its 10 ms to the display.
            Assert.InRange(shown - saved.TimeInMillis.Last(), 0, 10);
            // The saved date must parse and fall within the last minute, so it is stamped at solve
            // time.
            Assert.InRange(DateTime.Parse(saved.Dates.Last()), DateTime.Now.AddMinutes(-1), DateTime.Now);
            return shown;
        }

        [Fact]
        public void CubeTimerTimesSavesAndEditsSolves()
        {
            OpenTimer();
            // One hand asks for both; both lifted before the hold time: nothing starts.
            Touch(Left, Down);
            Idle();
            // With only one pad down, the guide asks for the second hand.
            Assert.Equal(Str(S.guideTextPlaceHands_2), Text("guideText"));
            Touch(Right, Down);
            Device.Looper.RunFor(400);
            Touch(Right, Up);
            Touch(Left, Up);
            Idle();
            // Lifting after 400 ms resets the guide and leaves the clock at zero.
            Assert.Equal((Str(S.guideTextPlaceHands), "00:00:00"), (Text("guideText"), ShownTime));

            double first = TimeASolve(400);
            double savedFirst = SavedTimes.TimeInMillis[0];
            // Penalizing adds 2000 ms to the saved time and sets its penalty flag.
            Tap("penalizeSolve");
            Assert.Equal(Str(S.timerPenalizedLastTime), Device.LastToast);
            Assert.Equal((true, savedFirst + 2000), (SavedTimes.Penalities[0], SavedTimes.TimeInMillis[0]));
            // With one solve the session average is that solve plus the 2 s penalty.
            Assert.Equal(TimesAndStatsArchive.MillisToShortString(first + 2000), Text("Timer_AvgOfSession"));

            double second = TimeASolve(200);
            Tap("rtnToMainView");
            // Average of two solves, e.g. about 2400 and 200 ms give 1300 ms.
            Assert.Equal(TimesAndStatsArchive.MillisToShortString((first + 2000 + second) / 2), Text("Timer_AvgOfSession"));

            TimeASolve(200);
            // Correcting marks the third solve DNF, so the average is only the first two times.
            Tap("correctLastTime");
            Assert.Equal(Str(S.timerCorrectedLastTime), Device.LastToast);
            Assert.Equal(new[] { false, false, true }, SavedTimes.DNFs);
            Assert.Equal(SavedTimes.TimeInMillis.Take(2).Average(), SavedTimes.Average);
            TimeASolve(200);
            // Removing the fourth solve brings the count back to 3; TotalSolves still counts the
            // DNF.
            Tap("removeSolveBtn");
            Assert.Equal(Str(S.timerStatsUpdated), Device.LastToast);
            Assert.Equal((3, 3), (SavedTimes.TimeStrings.Count, SavedTimes.TotalSolves));

            // The scramble: 20 moves, no face twice in a row, and the net shows the cube they make.
            Tap("Timer_NewScramble");
            // Moves are separated by two spaces in the label.
            var moves = Text("algoLabel").Split("  ");
            Assert.Equal(20, moves.Length);
            // Each pair of neighbouring moves must start with different face letters.
            Assert.All(moves.Zip(moves.Skip(1)), p => Assert.NotEqual(p.First[0], p.Second[0]));
            string cube = Apply(Solved, string.Join(" ", moves));
            // Background colours of tiles "_1" to "_54", at indices 0 to 53.
            var tiles = Enumerable.Range(1, 54).Select(i => ((ColorDrawable)View<ImageView>("_" + i).Background).Color).ToArray();
            // Indices 4, 13, 22, 31, 40 and 49 are the middles of the six 9-sticker faces; centres
            // are not moved by face turns, so each fixes the colour of its letter, and
            // ToDictionary throws if two centres share a letter.
            var colourOf = new[] { 4, 13, 22, 31, 40, 49 }.ToDictionary(c => cube[c], c => tiles[c]);
            Assert.Equal(6, colourOf.Values.Distinct().Count());
            // Every sticker must be drawn in the colour of its letter's centre.
            Assert.All(Enumerable.Range(0, 54), i => Assert.Equal(colourOf[cube[i]], tiles[i]));

            // New draws another (seeded by the clock's milliseconds: a rare draw repeats, so try again).
            string old = Text("algoLabel");
            // At most three retries before asserting the scramble changed.
            for (int i = 0; i < 3 && Text("algoLabel") == old; i++) Tap("sGen_New");
            Assert.NotEqual(old, Text("algoLabel"));
            Tap("sGen_Copy");
            var clip = ((ClipboardManager)Application.Context.GetSystemService(Context.ClipboardService)).PrimaryClip;
            // The clipboard gets the moves with single spaces.
            Assert.Equal(Text("algoLabel").Replace("  ", " "), clip.GetItemAt(0).Text);
            Assert.Equal(Str(S.copyMessage), Device.LastToast);
            Tap("sGen_close");
            Assert.Null(Device.TopWindow);

            foreach (var n in new[] { 1, 2, 3 })
                View<View>(Left).DispatchTouchEvent(new MotionEvent(n == 1 ? Down : MotionEventActions.PointerDown, n - 1, new float[n], new float[n]));
            Idle();
            // Three pointers on a pad bring up a warning dialog.
            Assert.Equal("Three fingers detected", Text("bx_title"));
            Tap("mb_Negative");
            Assert.Null(Device.TopWindow);

            Tap("Timer_Stats");
            // Stats opens TimerStats; Back returns to the timer before Help is tried.
            Screen<TimerStats>();
            Device.Back();
            Idle();
            Tap("Timer_Help");
            // Help is opened with "timer" as its Line extra.
            Assert.Equal("timer", Screen<Help>().Intent.GetStringExtra("Line"));
        }

        [Fact]
        public void TheClockStopsAtOneHundredMinutesAndSavesADnf()
        {
            OpenTimer();
            HoldAndRelease();
            // Lets the clock run briefly before its stopwatch is changed.
            Device.Looper.RunFor(100);
            // The solve clock is put forward to 100 minutes (by the time it has built up), so the next tick reaches the limit.
            var clock = typeof(CubeTimer).GetField("SolveClock", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Device.Current);
            // 6000 seconds in Stopwatch ticks is 100 minutes.
            typeof(Stopwatch).GetField("_elapsed", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(clock, 6000 * Stopwatch.Frequency);
            // Reaching the limit saves a solve without any touch.
            WaitFor(() => TimesCount == 1);
            Idle();
            Assert.Equal(Str(S.tlTimerLimitTitle), Text("bx_title"));
            var saved = SavedTimes;
            // The minutes field grows to three digits at the limit.
            Assert.StartsWith("100:00:", saved.TimeStrings[0]);
            // The saved millis agree with the saved string, and the solve is a DNF.
            Assert.Equal((TimesAndStatsArchive.StringToMillis(saved.TimeStrings[0]), true), (saved.TimeInMillis[0], saved.DNFs[0]));
            // The neutral button closes the dialog and reports the time as corrected.
            Tap("mb_Neutral");
            Assert.Equal(Str(S.timerCorrectedLastTime), Device.LastToast);
            Assert.Null(Device.TopWindow);
        }

        [Fact]
        public void TimerStatsListsSortsSummarisesAndDeletes()
        {
            Device.Launch();
            Idle();
            var archive = new TimesAndStatsArchive();
            // Dates are out of order, so date sorting differs from time sorting.
            archive.Dates.AddRange(new[] { new DateTime(2024, 3, 2), new DateTime(2023, 11, 20), new DateTime(2024, 1, 15) }.Select(d => d.ToString()));
            archive.TimeInMillis.AddRange(new[] { 12340d, 9870d, 15000d });
            archive.TimeStrings.AddRange(archive.TimeInMillis.Select(TimesAndStatsArchive.MillisToString));
            // The 9870 ms solve carries a +2 and the 15000 ms one is a DNF.
            archive.Penalities.AddRange(new[] { false, true, false });
            archive.DNFs.AddRange(new[] { false, false, true });
            archive.UpdateStatistics();
            // Seeded before the timer opens, so the stats screen reads these three solves.
            Settings.Stats.SerialisedTimesAndStats = archive.GetSerialisedString();
            Tap("CubeTimer");
            Tap("Timer_Stats");

            string[] Times() => Column("playgroundStats", Id.textViewTime);
            // Expected list strings use " : " separators; byDate is ascending by date: 2023-11-20,
            // 2024-01-15, 2024-03-02.
            IEnumerable<string> byTime = new[] { "00 : 09 : 87", "00 : 12 : 34", "00 : 15 : 00" }, byDate = new[] { "00 : 09 : 87", "00 : 15 : 00", "00 : 12 : 34" };
            Assert.Equal(byTime, Times());
            // The status column follows the rows' time order: +2, OK, DNF.
            Assert.Equal(new[] { "+2", "OK", "DNF" }, Column("playgroundStats", Id.textView4));
            Assert.Equal(new DateTime(2023, 11, 20).ToString("dd/MM/yy"), Column("playgroundStats", Id.textViewDate)[0]);
            // A press that the scrolling parent takes over (Cancel) leaves every button working.
            View<View>("DateSort").DispatchTouch(MotionEventActions.Down);
            View<View>("DateSort").DispatchTouch(MotionEventActions.Cancel);
            // TimeSort reverses the ascending start; DateSort first sorts by date ascending, then
            // reverses.
            foreach (var (header, order) in new[] { ("TimeSort", byTime.Reverse()), ("DateSort", byDate), ("DateSort", byDate.Reverse()) })
            {
                Tap(header);
                Assert.Equal(order, Times());
            }

            // The DNF counts in the total only.
            Tap("imageView2");
            // Best and worst skip the DNF; average and median of 9870 and 12340 are 11105 ms shown
            // cut to "11 : 10"; the population deviation is 1235 ms, shown "01 : 23".
            Assert.Equal(new[] { "3", "00 : 09 : 87", "00 : 12 : 34", "00 : 11 : 10", "00 : 11 : 10", "00 : 01 : 23" },
                new[] { "textView91", "textViewBest", "textViewWorst", "textViewAverage", "textViewMedian", "textViewDeviation" }.Select(Text));
            Tap("imageView70");

            var rows = View<LinearLayout>("playgroundStats");
            // After the last sort the rows run by date descending, so the first row is the 12340
            // ms solve from 2024-03-02.
            rows.GetChildAt(0).FindViewById(Id.backn).PerformLongClick();
            Idle();
            Assert.Equal("00 : 12 : 34", Text("textView81"));
            Tap("textView54");
            // The remaining rows keep the date-descending order.
            Assert.Equal(new[] { "00 : 15 : 00", "00 : 09 : 87" }, Times());
            // With the DNF left out, best and worst are both the 9870 ms solve.
            Assert.Equal((2, 9870d, 9870d), (SavedTimes.TotalSolves, SavedTimes.Best, SavedTimes.Worst));

            // Deletes the first row until it is no longer a solve row, leaving only the hint text.
            while (rows.GetChildAt(0).FindViewById(Id.backn) is View row)
            {
                row.PerformLongClick();
                Idle();
                Tap("textView54");
            }
            Assert.Equal(Str(S.Click_Stats_To_Know_More), ((TextView)rows.GetChildAt(0)).Text);
            Assert.Empty(SavedTimes.TimeStrings);
            Tap("imageView2");
            // Asking for the summary with no solves only shows a toast.
            Assert.Equal(Str(S.Lets_Have_Some_Solves), Device.LastToast);
        }

        [Fact]
        public void SolveHistoryListsSortsAndDeletes()
        {
            Device.Launch();
            Idle();
            var dates = new[] { new DateTime(2024, 3, 2, 10, 0, 0), new DateTime(2024, 1, 5), new DateTime(2023, 2, 10) };
            // History is stored as parallel Names, Dates, Times and Moves arrays.
            Settings.Stats.SerialisedSolveHistory = JsonConvert.SerializeObject(new { Names = new[] { "Checkerboard", "Anaconda", "Cube in cube" },
                Dates = dates.Select(d => d.ToString()), Times = new[] { "01 : 05 : 230", "00 : 42 : 100", "02 : 10 : 050" }, Moves = new[] { 6, 14, 18 } });
            Device.Launch(typeof(SolveHistory));
            Idle();

            string[] Names() => Column("PlayGround", Id.NameText);
            // The screen opens sorted by time ascending: 42 s, 1:05, 2:10.
            Assert.Equal(new[] { "Anaconda", "Checkerboard", "Cube in cube" }, Names());
            // The time column shows the stored strings without their spaces.
            Assert.Equal(new[] { "00:42:100", "01:05:230", "02:10:050" }, Column("PlayGround", Id.TimeText));
            Assert.Equal(dates[1].ToString("dd/MM/yy"), Column("PlayGround", Id.DateText)[0]);
            // Time starts ascending, so its first tap sorts descending; each next tap reverses.
            foreach (var (header, order) in new[] { ("Time", new[] { "Cube in cube", "Checkerboard", "Anaconda" }),
                ("Date", new[] { "Cube in cube", "Anaconda", "Checkerboard" }), ("Name", new[] { "Anaconda", "Checkerboard", "Cube in cube" }),
                ("Moves", new[] { "Checkerboard", "Anaconda", "Cube in cube" }) })
            {
                Tap(header);
                Assert.Equal(order, Names());
                Tap(header);
                // The second tap on each header gives the reverse order.
                Assert.Equal(Enumerable.Reverse(order), Names());
            }

            var rows = View<LinearLayout>("PlayGround");
            // After the loop the list is by Moves descending, so row 1 is Anaconda.
            rows.GetChildAt(1).FindViewById(Id.CollectionRow).PerformLongClick();
            Idle();
            Assert.Equal("00 : 42 : 100", Text("TimerView"));
            Tap("Save");
            Assert.Equal(new[] { "Cube in cube", "Checkerboard" }, Names());
            var saved = JsonConvert.DeserializeAnonymousType(Saved("SerialisedSolveHistory"), new { Moves = new int[0] });
            // The saved Moves follow the order on screen, 18 then 6, not the seeded order.
            Assert.Equal(new[] { 18, 6 }, saved.Moves);

            // With none left (as when the screen opens with none), the hint.
            while (rows.GetChildAt(0).FindViewById(Id.CollectionRow) is View row)
            {
                row.PerformLongClick();
                Idle();
                Tap("Save");
            }
            Assert.Equal(Str(S.DescLongSolveHistory), ((TextView)rows.GetChildAt(0)).Text);
        }

        [Theory]
        // Times, DNF flags; best, worst, average, median and (population) standard deviation of the others.
        [InlineData(new[] { 5000d, 12000d, 8000d, 9000d }, new[] { true, false, false, false }, 8000d, 12000d, 9666.667, 9000d, 1699.673)]
        [InlineData(new[] { 4000d }, new[] { true }, 0d, 0d, 0d, 0d, 0d)]
        public void StatisticsLeaveOutDnfs(double[] times, bool[] dnfs, double best, double worst, double average, double median, double deviation)
        {
            var archive = new TimesAndStatsArchive();
            archive.TimeInMillis.AddRange(times);
            archive.DNFs.AddRange(dnfs);
            archive.UpdateStatistics();
            // TotalSolves counts DNFs as well.
            Assert.Equal((times.Length, best, worst, median), (archive.TotalSolves, archive.Best, archive.Worst, archive.Median));
            Assert.Equal((average, deviation), (Math.Round(archive.Average, 3), Math.Round(archive.StandardDeviation, 3)));
        }

        [Theory]
        [InlineData(9870d, "00:09:87", "9.87")]
        [InlineData(83450d, "01:23:45", "1:23.45")]
        [InlineData(6000000d, "100:00:00", "100:00.00")]
        public void TimesFormatAndReadBack(double millis, string time, string shortTime)
        {
            Assert.Equal(time, TimesAndStatsArchive.MillisToString(millis));
            Assert.Equal(time, TimesAndStatsArchive.MillisToString(millis + 9)); // hundredths are cut, not rounded
            // Reading the string back gives the exact millis because each case is a whole number
            // of hundredths.
            Assert.Equal(millis, TimesAndStatsArchive.StringToMillis(time));
            Assert.Equal(shortTime, TimesAndStatsArchive.MillisToShortString(millis));
        }
    }
}
