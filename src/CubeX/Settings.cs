/*
 * Keeps the app's settings in a private Android shared-preferences file and mirrors them in static
 * fields grouped under three nested structs. Load must run first because it opens the file and
 * creates the single editor that Save reuses. Load asks Verify whether a fixed set of keys exists:
 * if any is missing it writes hard-coded defaults into the statics and saves them at once,
 * otherwise it reads every key back. List settings are stored as comma-joined strings and split on
 * load, and other code changes the statics and calls Save to persist them.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using System.Text;
using Newtonsoft.Json;

namespace CubeX
{
    public static class Settings
    {
        /// <summary>
        /// Null until Load runs, so calling Save or Verify earlier throws a NullReferenceException.
        /// </summary>
        private static ISharedPreferences Prefs;
        private static ISharedPreferencesEditor PrefEditor;

        // Load settings.
        public static void Load()
        {
            Prefs = Application.Context.GetSharedPreferences("dSettingsFile", FileCreationMode.Private);
            // One editor is created per Load and reused by every later Save, so each Save stages
            // all keys on the same editor before applying.
            PrefEditor = Prefs.Edit();
            // Assign default values if this is the first run or the new version because of possible updates.
            if (Verify() == false)
            {
                // Reached when any one of the keys Verify checks is missing, and then every
                // setting is reset, including counts and history that other keys may still have
                // held.
                Stats.SessionCount = 0;
                Stats.SolveCount = 0;
                Stats.Calibrated = false;
                Stats.ScanTutored = false;
                Stats.SolveTutored = false;
                Stats.ManIPTutored = false;
                // Empty JSON objects, identical to the fallbacks used on the read path, so later
                // parsing of history and stats starts from empty arrays and zero figures.
                Stats.SerialisedSolveHistory = "{\"Names\":[],\"Dates\":[],\"Times\":[],\"Moves\":[]}";
                Stats.SerialisedTimesAndStats = "{\"TimeInMillis\":[],\"TimeStrings\":[],\"Penalities\":[],\"Dates\":[],\"DNFs\":[],\"TotalSolves\":0,\"Best\":0.0,\"Worst\":0.0,\"Average\":0.0,\"Median\":0.0,\"StandardDeviation\":0.0}";
                UserPeferences.VCubeZoom = 38;
                UserPeferences.CubeSpeedDuration = 900;
                UserPeferences.UseKociemba = true;
                UserPeferences.SelectedPalette = 0;
                UserPeferences.VCubeSpeedDuration = 200;
                UserPeferences.NoRateFlag = false;
                UserPeferences.NoCalibFlag = false;
                UserPeferences.FaceletView = true;
                UserPeferences.ShowStrip = false;
                UserPeferences.ListAdvSolns = true;
                UserPeferences.FollowCustom = false;
                UserPeferences.CustomSchemeEnabled = false;
                Properties.PaletteCount = 1;
                Properties.PatternCount = 0;
                Properties.NoAd = false;
                // FirstRun is set only here and is neither saved nor loaded, so it is true only
                // during the run that wrote the defaults and stays at false on every later run.
                Properties.FirstRun = true;
                // One blank name keeps the list length equal to PaletteCount of 1; it joins to ""
                // and splitting "" gives back one blank entry, so the round trip keeps a single
                // item.
                Properties.PaletteNames = new List<string> { "" };
                Properties.ValidColors = new List<string> { "#00AA00", "#FF6600", "#0061FF", "#FF0000", "#EEDD00", "#EEEEEE" };
                Properties.SchemeColors = new List<string> { "#00AA00", "#FF6600", "#0061FF", "#FF0000", "#EEDD00", "#EEEEEE" };
                // These empty lists join to "", which would split back into one blank entry, so
                // the read path uses PatternCount rather than the stored text to decide whether
                // they are empty.
                Properties.PatternNames = new List<string> { };
                Properties.PatternCodes = new List<string> { };
                Properties.FaceSelects = new List<string> { };
                // Saving the defaults makes the next Verify pass, and the return skips the read
                // path because the statics are already set.
                Save();
                return;
            }
            // Load all prefs from the file if our file has been initialised.
            Stats.SessionCount = Prefs.GetInt("SessionCount", 0);
            Stats.SolveCount = Prefs.GetInt("SolveCount", 0);
            Stats.Calibrated = Prefs.GetBoolean("Calibrated", false);
            Stats.ScanTutored = Prefs.GetBoolean("ScanTutored", false);
            Stats.SolveTutored = Prefs.GetBoolean("SolveTutored", false);
            Stats.ManIPTutored = Prefs.GetBoolean("ManIPTutored", false);
            // Both serialised strings are stored verbatim; the fallback matches the first-run
            // default in case the key is absent.
            Stats.SerialisedSolveHistory = Prefs.GetString("SerialisedSolveHistory", "{\"Names\":[],\"Dates\":[],\"Times\":[],\"Moves\":[]}");
            Stats.SerialisedTimesAndStats = Prefs.GetString("SerialisedTimesAndStats", "{\"TimeInMillis\":[],\"TimeStrings\":[],\"Penalities\":[],\"Dates\":[],\"DNFs\":[],\"TotalSolves\":0,\"Best\":0.0,\"Worst\":0.0,\"Average\":0.0,\"Median\":0.0,\"StandardDeviation\":0.0}");
            UserPeferences.VCubeZoom = Prefs.GetInt("VCubeZoom", 38);
            UserPeferences.CubeSpeedDuration = Prefs.GetInt("SpeedDuration", 650);
            UserPeferences.UseKociemba = Prefs.GetBoolean("UseKociemba", false);
            UserPeferences.SelectedPalette = Prefs.GetInt("SelectedPalette", 0);
            UserPeferences.VCubeSpeedDuration = Prefs.GetInt("VCubeSpeedDuration", 200);
            UserPeferences.NoRateFlag = Prefs.GetBoolean("NoRateFlag", false);
            UserPeferences.NoCalibFlag = Prefs.GetBoolean("NoCalibFlag", false);
            UserPeferences.FaceletView = Prefs.GetBoolean("FaceletView", true);
            UserPeferences.ShowStrip = Prefs.GetBoolean("ShowStrip", false);
            UserPeferences.ListAdvSolns = Prefs.GetBoolean("ListAdvSolns", true);
            UserPeferences.FollowCustom = Prefs.GetBoolean("FollowCustom", false);
            UserPeferences.CustomSchemeEnabled = Prefs.GetBoolean("CustomSchemeEnabled", false);
            Properties.NoAd = Prefs.GetBoolean("NoAd", false);
            Properties.PaletteCount = Prefs.GetInt("PaletteCount", 1);
            Properties.PatternCount = Prefs.GetInt("PatternCount", 0);
            // Entries are split on every comma, so a colour or palette name holding a comma comes
            // back as two entries; for example the name "A,B" loads as "A" and "B". The fallback
            // joins whatever the list holds at that moment.
            Properties.ValidColors = new List<string>(Prefs.GetString("ValidColors", string.Join(",", Properties.ValidColors)).Split(','));
            Properties.PaletteNames = new List<string>(Prefs.GetString("PaletteNames", string.Join(",", Properties.PaletteNames)).Split(','));
            // SchemeColors is not among the keys Verify requires, so a file written without it
            // passes Verify and gets the six-colour default here.
            if (Prefs.Contains("SchemeColors"))
            {
                Properties.SchemeColors = new List<string>(Prefs.GetString("SchemeColors", string.Join(",", Properties.SchemeColors)).Split(','));
            }
            else
            {
                Properties.SchemeColors = new List<string> { "#00AA00", "#FF6600", "#0061FF", "#FF0000", "#EEDD00", "#EEEEEE" };
            }
            // With a count of 0 the lists are set empty directly; splitting the saved "" would
            // otherwise give one blank name, code and face selection.
            if (Properties.PatternCount != 0)
            {
                Properties.PatternNames = new List<string>(Prefs.GetString("PatternNames", string.Join(",", Properties.PatternNames)).Split(','));
                Properties.PatternCodes = new List<string>(Prefs.GetString("PatternCodes", string.Join(",", Properties.PatternCodes)).Split(','));
                Properties.FaceSelects = new List<string>(Prefs.GetString("FaceSelects", string.Join(",", Properties.FaceSelects)).Split(','));
            }
            else
            {
                Properties.PatternNames = new List<string> { };
                Properties.PatternCodes = new List<string> { };
                Properties.FaceSelects = new List<string> { };
            }
        }

        // Save settings.
        public static void Save()
        {
            // Writes every static under its key, so any new setting must be added here, in both
            // branches of Load and, if it should force defaults, in Verify. CubeSpeedDuration goes
            // under the key "SpeedDuration", which is where Load reads it from.
            PrefEditor.PutInt("SessionCount", Stats.SessionCount);
            PrefEditor.PutInt("SolveCount", Stats.SolveCount);
            PrefEditor.PutBoolean("Calibrated", Stats.Calibrated);
            PrefEditor.PutBoolean("ScanTutored", Stats.ScanTutored);
            PrefEditor.PutBoolean("SolveTutored", Stats.SolveTutored);
            PrefEditor.PutBoolean("ManIPTutored", Stats.ManIPTutored);
            PrefEditor.PutString("SerialisedSolveHistory", Stats.SerialisedSolveHistory);
            PrefEditor.PutString("SerialisedTimesAndStats", Stats.SerialisedTimesAndStats);
            PrefEditor.PutInt("VCubeZoom", UserPeferences.VCubeZoom);
            PrefEditor.PutInt("SpeedDuration", UserPeferences.CubeSpeedDuration);
            PrefEditor.PutBoolean("UseKociemba", UserPeferences.UseKociemba);
            PrefEditor.PutInt("SelectedPalette", UserPeferences.SelectedPalette);
            PrefEditor.PutInt("VCubeSpeedDuration", UserPeferences.VCubeSpeedDuration);
            PrefEditor.PutBoolean("NoRateFlag", UserPeferences.NoRateFlag);
            PrefEditor.PutBoolean("NoCalibFlag", UserPeferences.NoCalibFlag);
            PrefEditor.PutBoolean("FaceletView", UserPeferences.FaceletView);
            PrefEditor.PutBoolean("ShowStrip", UserPeferences.ShowStrip);
            PrefEditor.PutBoolean("ListAdvSolns", UserPeferences.ListAdvSolns);
            PrefEditor.PutBoolean("FollowCustom", UserPeferences.FollowCustom);
            PrefEditor.PutBoolean("CustomSchemeEnabled", UserPeferences.CustomSchemeEnabled);
            PrefEditor.PutBoolean("NoAd", Properties.NoAd);
            PrefEditor.PutInt("PaletteCount", Properties.PaletteCount);
            PrefEditor.PutInt("PatternCount", Properties.PatternCount);
            // Lists are stored comma-joined; an empty list is stored as "".
            PrefEditor.PutString("ValidColors", string.Join(",", Properties.ValidColors));
            PrefEditor.PutString("SchemeColors", string.Join(",", Properties.SchemeColors));
            PrefEditor.PutString("PaletteNames", string.Join(",", Properties.PaletteNames));
            PrefEditor.PutString("PatternNames", string.Join(",", Properties.PatternNames));
            PrefEditor.PutString("PatternCodes", string.Join(",", Properties.PatternCodes));
            PrefEditor.PutString("FaceSelects", string.Join(",", Properties.FaceSelects));
            // Apply updates the in-memory preferences at once and writes the file in the
            // background, returning no success result.
            PrefEditor.Apply();
        }

        // Verify presence of current preferences (this lets us know if there has been a software update which will require initialisation of preferences).
        static bool Verify()
        {
            // Returns false at the first missing key and checks 14 keys in all; keys not listed
            // here, such as VCubeZoom, ShowStrip, SchemeColors and the pattern keys, never trigger
            // a reset and fall back to their per-key defaults in Load.
            if (Prefs.Contains("ManIPTutored") == false)
            {
                return false;
            }
            if (Prefs.Contains("SolveTutored") == false)
            {
                return false;
            }
            if (Prefs.Contains("NoCalibFlag") == false)
            {
                return false;
            }
            if (Prefs.Contains("NoRateFlag") == false)
            {
                return false;
            }
            if (Prefs.Contains("SolveCount") == false)
            {
                return false;
            }
            if (Prefs.Contains("ScanTutored") == false)
            {
                return false;
            }
            if (Prefs.Contains("Calibrated") == false)
            {
                return false;
            }
            if (Prefs.Contains("SessionCount") == false)
            {
                return false;
            }
            if (Prefs.Contains("NoAd") == false)
            {
                return false;
            }
            if (Prefs.Contains("UseKociemba") == false)
            {
                return false;
            }
            if (Prefs.Contains("PaletteCount") == false)
            {
                return false;
            }
            if (Prefs.Contains("SelectedPalette") == false)
            {
                return false;
            }
            if (Prefs.Contains("ValidColors") == false)
            {
                return false;
            }
            if (Prefs.Contains("PaletteNames") == false)
            {
                return false;
            }
            // Reached only when all 14 checked keys exist.
            return true;
        }

        /// <summary>
        /// Only static fields are declared, so the struct serves as a named group and no instance
        /// of it holds data.
        /// </summary>
        public struct Properties
        {
            public static readonly string CurrentVersion = "v3.1.0.9";
            /// <summary>
            /// The lists start empty so that the fallback joins in Load yield "" before any value
            /// has been loaded.
            /// </summary>
            public static List<string> PaletteNames = new List<string> { };
            public static bool NoAd;

            public static List<string> ValidColors = new List<string> { };
            public static int PaletteCount;
            public static List<string> PatternNames = new List<string> { };
            public static List<string> PatternCodes = new List<string> { };
            public static List<string> FaceSelects = new List<string> { };
            /// <summary>
            /// Load trusts this count, not the stored pattern strings, to decide whether the
            /// pattern lists hold entries.
            /// </summary>
            public static int PatternCount;
            public static bool FirstRun;
            public static List<string> SchemeColors = new List<string> { };
        }
        /// <summary>
        /// Counters, tutorial-seen flags and the two serialised JSON strings, all persisted by Save
        /// and restored by Load.
        /// </summary>
        public struct Stats
        {
            public static int SessionCount;
            public static int SolveCount;
            public static bool Calibrated;
            public static bool ScanTutored;
            public static bool SolveTutored;
            public static bool ManIPTutored;
            /// <summary>
            /// Holds JSON text with Names, Dates, Times and Moves arrays; Settings stores it
            /// verbatim and never parses it.
            /// </summary>
            public static string SerialisedSolveHistory;
            public static string SerialisedTimesAndStats;
        }
        /// <summary>
        /// Display, speed and behaviour choices; the integers are stored as given, with no range
        /// checks on load or save.
        /// </summary>
        public struct UserPeferences
        {
            public static int VCubeZoom;
            public static int CubeSpeedDuration;
            public static int SelectedPalette;
            public static int VCubeSpeedDuration;
            public static bool NoRateFlag;
            public static bool FaceletView;
            public static bool NoCalibFlag;
            public static bool UseKociemba;
            public static bool ShowStrip;
            public static bool ListAdvSolns;
            public static bool FollowCustom;
            public static bool CustomSchemeEnabled;
        }

    }
}
