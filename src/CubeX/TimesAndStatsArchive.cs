using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

using Newtonsoft.Json;

namespace CubeX
{
    /// <summary>
    /// The timer's saved solves and their statistics, kept as JSON in
    /// Settings.Stats.SerialisedTimesAndStats. Entry i of TimeInMillis, TimeStrings, Penalities,
    /// Dates and DNFs together make one solve, so the five lists grow and shrink together.
    /// </summary>
    public class TimesAndStatsArchive
    {
        public List<double> TimeInMillis;
        /// <summary>Each time as "mm:ss:cc" (minutes, seconds, hundredths).</summary>
        public List<string> TimeStrings;
        /// <summary>True where the solve carries a +2; its 2000 ms are already in TimeInMillis.</summary>
        public List<bool> Penalities;
        public List<string> Dates;
        public List<bool> DNFs;
        /// <summary>Number of stored solves, DNFs included.</summary>
        public int TotalSolves;

        /// <summary>
        /// Figures over the solves that are not DNF, in milliseconds; all 0 when there are none.
        /// StandardDeviation is the population one (divided by n).
        /// </summary>
        public double Best, Worst, Average, Median, StandardDeviation;

        public TimesAndStatsArchive()
        {
            TimeInMillis = new List<double>();
            TimeStrings = new List<string>();
            Penalities = new List<bool>();
            Dates = new List<string>();
            DNFs = new List<bool>();
        }

        public string GetSerialisedString()
        {
            return JsonConvert.SerializeObject(this);
        }

        /// <summary>
        /// Parses the text produced by GetSerialisedString back into an archive; an empty text
        /// gives an empty archive.
        /// </summary>
        public static TimesAndStatsArchive GetTimesAndStats(string serialString)
        {
            if (string.IsNullOrWhiteSpace(serialString)) { return new TimesAndStatsArchive(); }
            return JsonConvert.DeserializeObject<TimesAndStatsArchive>(serialString);
        }

        /// <summary>
        /// Recounts TotalSolves and recomputes Best, Worst, Average, Median and StandardDeviation
        /// from TimeInMillis, leaving out the solves marked DNF.
        /// </summary>
        public void UpdateStatistics()
        {
            TotalSolves = TimeInMillis.Count;

            List<double> counted = new List<double>();
            for (int i = 0; i < TimeInMillis.Count; i++)
            {
                if (i < DNFs.Count && DNFs[i]) { continue; }
                counted.Add(TimeInMillis[i]);
            }

            if (counted.Count == 0)
            {
                Best = Worst = Average = Median = StandardDeviation = 0;
                return;
            }

            counted.Sort();
            int n = counted.Count;

            Best = counted[0];
            Worst = counted[n - 1];
            Average = counted.Average();
            Median = (n % 2 == 1) ? counted[n / 2] : (counted[n / 2 - 1] + counted[n / 2]) / 2d;

            double mean = Average;
            StandardDeviation = Math.Sqrt(counted.Sum(t => (t - mean) * (t - mean)) / n);
        }

        /// <summary>
        /// Formats a time as "mm:ss:cc": minutes, seconds and hundredths, two digits each
        /// (minutes may grow to three, as in "100:00:00"). 83456 ms gives "01:23:45"; the
        /// hundredths are cut, not rounded.
        /// </summary>
        public static string MillisToString(double millis)
        {
            SplitMillis(millis, out long mins, out long secs, out long centis);
            return mins.ToString("00") + ":" + secs.ToString("00") + ":" + centis.ToString("00");
        }

        /// <summary>
        /// Reads a "mm:ss:cc" string back into milliseconds: "01:23:45" gives 83450. The part after
        /// the last colon is a decimal fraction of a second, so "01:23:450" reads the same.
        /// </summary>
        public static double StringToMillis(string time)
        {
            string[] parts = time.Trim().Split(':');
            double mins = double.Parse(parts[0], CultureInfo.InvariantCulture);
            double secs = double.Parse(parts[1], CultureInfo.InvariantCulture);
            double fraction = double.Parse("0." + parts[2], CultureInfo.InvariantCulture);
            return Math.Round((mins * 60d + secs + fraction) * 1000d);
        }

        /// <summary>
        /// Short form for the session average: "s.cc" under a minute ("9.87", "12.34"), and
        /// "m:ss.cc" from a minute on ("1:05.20"). The hundredths are cut, not rounded.
        /// </summary>
        public static string MillisToShortString(double millis)
        {
            SplitMillis(millis, out long mins, out long secs, out long centis);
            if (mins > 0) { return mins.ToString() + ":" + secs.ToString("00") + "." + centis.ToString("00"); }
            return secs.ToString() + "." + centis.ToString("00");
        }

        /// <summary>
        /// Whole minutes, seconds and hundredths of a time, rounded to the nearest millisecond
        /// first; negative times count as 0.
        /// </summary>
        static void SplitMillis(double millis, out long mins, out long secs, out long centis)
        {
            long totalCentis = (long)Math.Max(0d, Math.Round(millis)) / 10;
            mins = totalCentis / 6000;
            secs = totalCentis / 100 % 60;
            centis = totalCentis % 100;
        }
    }
}
