/*
 * Keeps solve records as four lists (names, dates, times, move counts) and round-trips the whole
 * object through JSON with Newtonsoft.Json; GetSolveHistory rebuilds what GetSerialisedString
 * wrote.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

using Newtonsoft.Json;


namespace CubeX.Activities
{
    class SolveHistoryArchive
    {
        public List<String> Names, Dates, Times;
        public List<int> Moves;

        public SolveHistoryArchive()
        {
            // Starting with empty lists means a new archive serialises to empty JSON arrays, not
            // nulls.
            Names = new List<string>();
            Dates = new List<string>();
            Times = new List<string>();
            Moves = new List<int>();
        }

        public String GetSerialisedString()
        {
            return JsonConvert.SerializeObject(this);
        }

        public static SolveHistoryArchive GetSolveHistory(String serailString)
        {
            return JsonConvert.DeserializeObject<SolveHistoryArchive>(serailString);
        }

    }
}
